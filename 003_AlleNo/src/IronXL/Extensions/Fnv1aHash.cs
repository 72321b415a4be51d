/*
 * Computes the 32-bit FNV-1a hash over a string's UTF-16 chars, returning 0 for null.
 */
namespace IronXL.Extensions
{
    /// <exclude />
    internal sealed class Fnv1aHash
    {
        #region static
        /// <exclude />
        internal static uint Compute(string text)
        {
            if (text == null)
            {
                return 0u;
            }
            uint num = 2166136261u;
            for (int i = 0; i < text.Length; i += 1)
            {
                // Each 16-bit char is XORed in whole, not split into bytes.
                num ^= text[i];
                // The multiply wraps modulo 2^32 in the default unchecked context.
                num *= 16777619;
            }
            return num;
        }
        #endregion
    }
}
