/*
 * Converts vnhvdv.yspvfk(777) to a ulong seed, then passes it, the input and the context to
 * vnhuww.tktfyp.
 */
namespace AlleNo.Extensions
{
    internal static class ValidationChainStarter
    {
        public static void Start(string input, vnhvbw context)
        {
            var seed = (ulong)vnhvdv.yspvfk(777);
            vnhuww.tktfyp(seed, input, context);
        }
    }
}
