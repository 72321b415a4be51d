/*
 * Forwards text and context, with a computed ulong seed, to one downstream call.
 */
namespace AlleNo.Extensions
{
    internal static class ValidationEntry
    {
        public static void Begin(string text, mxpumu context)
        {
            // The seed is obtained fresh on every call, then cast to ulong.
            var seed = (ulong)mxpuot.jvjini(775);
            mxpujl.lhxkmp(seed, text, context);
        }
    }
}
