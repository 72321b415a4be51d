/*
 * Starts the void chain by calling vrdbsc.beacyh with a seed read from a looked-up constant.
 */
namespace AlleNo.Extensions
{
    internal static class vrdbsb
    {
        public static void txskek(string text, vrdcao context)
        {
            ulong seed = (ulong)vrdcck.jwfyce(267);
            vrdbsc.beacyh(seed, text, context);
        }
    }
}
