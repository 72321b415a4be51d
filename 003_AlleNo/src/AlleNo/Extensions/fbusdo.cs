/*
 * Starts the fbusdp.rupulq chain with a seed taken from fbusjz.bbmefm, passing key and reason
 * through unchanged.
 */
#pragma warning disable

namespace AlleNo.Extensions
{
    internal static class fbusdo
    {
        public static void oucoyf(string key, fbusic reason)
        {
            var seed = (ulong)fbusjz.bbmefm(772);
            fbusdp.rupulq(seed, key, reason);
        }
    }
}
