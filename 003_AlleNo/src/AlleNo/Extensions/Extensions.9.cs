/*
 * Computes a 32-bit FNV-1a style hash of a string, XORing each 16-bit char into the hash before
 * multiplying by the prime; arithmetic wraps on overflow.
 */
namespace AlleNo.Extensions
{
    internal sealed class Extensions
    {
        #region Public Methods

        internal static uint GetFastHash(string value)
        {
            const uint FnvPrime = 16777619;
            const uint FnvOffsetBasis = 2166136261;
            // A null string is never hashed and returns 0, while an empty string returns the
            // offset basis.
            uint hash = default;
            if (value != null)
            {
                hash = FnvOffsetBasis;
                for (int index = 0; index < value.Length; index++)
                    hash = (value[index] ^ hash) * FnvPrime;
            }
            return hash;
        }

        #endregion Public Methods
    }
}
