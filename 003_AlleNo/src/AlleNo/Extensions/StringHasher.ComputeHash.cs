/*
 * Turns a string into a 32-bit value by folding each UTF-16 char into the hash in order.
 */
namespace AlleNo.Extensions
{
    internal sealed partial class StringHasher
    {
        internal static uint ComputeHash(string str)
        {
            // Null gives 0. An empty string skips the loop and returns the start value instead.
            if (str == null)
            {
                return 0;
            }
            int length = str.Length;
            uint hash = 0x811C9DC5;
            for (int i = 0; i < length; i++)
            {
                hash = hash ^ str[i];
                // The multiply wraps modulo 2^32, because unchecked arithmetic is the default.
                hash = hash * 0x01000193;
            }
            return hash;
        }
    }
}
