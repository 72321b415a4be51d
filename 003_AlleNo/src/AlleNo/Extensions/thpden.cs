/*
 * Starts the void chain by taking a seed from a looked-up value and passing it, with key and
 * context unchanged, to thpdeo.wtntgc.
 */
using System.Linq.Expressions;

namespace AlleNo.Extensions
{
    internal static class thpden
    {
        public static void oytipv(string key, thpdiz context)
        {
            ulong seed = (ulong)thpdkw.nixbtq(776);
            thpdeo.wtntgc(seed, key, context);
        }
    }
}
