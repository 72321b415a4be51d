/*
 * Holds one static Matched flag shared across the assembly, false until something sets it.
 */
namespace AlleNo.Extensions
{
    internal static class ValidationChainState
    {
        internal static bool Matched;
    }
}
