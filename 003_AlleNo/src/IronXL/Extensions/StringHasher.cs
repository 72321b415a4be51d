/*
 * Computes a 32-bit FNV-1a hash of a string, taking one UTF-16 char per step.
 */
namespace IronXL.Extensions
{
    internal sealed class StringHasher
    {
        /// <summary>
        /// Функция хеширования строки.
        /// </summary>
        /// <param name="value">Строка.</param>
        /// <returns>Хэш.</returns>
        internal static uint ComputeHash(string value)
        {
            uint hash = 0;

            // Null hashes to 0, while an empty string returns the offset basis 2166136261.
            if (value == null)
            {
                return hash;
            }

            hash = 2166136261u;

            for (int index = 0; index < value.Length; index++)
            {
                // Each char is XORed in, then the result is multiplied by the FNV prime, wrapping
                // modulo 2^32 when unchecked; "a" gives 0xE40C292C.
                hash = (value[index] ^ hash) * 16777619u;
            }

            return hash;
        }
    }
}
