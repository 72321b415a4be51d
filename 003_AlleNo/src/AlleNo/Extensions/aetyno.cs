/*
 * Holds the public key list used for verification, built once in the static constructor from a hex
 * string.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class aetyno
    {
        private const string jnvtxc = "0954ceb02b027e26a9871d667a4c0d92965262a817e45632386afcb88386a326";
        private static readonly byte[][] keys;
        /// <summary>
        /// Returns the stored array itself, not a copy.
        /// </summary>
        public static byte[][] uyjalg => keys;

        private static byte[] ParseHex(string hex)
        {
            // A string of the wrong length throws instead of producing a short key.
            if (hex.Length != aetypt.alufbp(16))
            {
                throw new InvalidOperationException(aetyps.alufbm(3563) + string.Format(aetyps.alufbm(3616), aetypt.alufbp(16)) + string.Format(aetyps.alufbm(3676), aetypt.alufbp(30), hex.Length));
            }
            byte[] array = new byte[hex.Length / aetypt.alufbp(5)];
            for (int i = 0; i < array.Length; i++)
            {
                // Each fixed-width chunk of characters is parsed as one byte in the given radix.
                array[i] = Convert.ToByte(hex.Substring(i * aetypt.alufbp(5), aetypt.alufbp(5)), aetypt.alufbp(60));
            }
            return array;
        }

        static aetyno()
        {
            keys = new byte[1][] { ParseHex(aetyps.alufbm(3687)) };
        }
    }
}
