/*
 * Converts between byte arrays and text made of characters from a fixed alphabet by packing a
 * fixed number of bits into each character. The static constructor builds the alphabet, a reverse
 * lookup from character to index, an index mask and the bits-per-character count, so every call
 * relies on that state being ready. Encode streams bits from the bytes through an integer buffer
 * and emits one character per group, with optional trailing fill. Decode cleans the input, then
 * runs the same buffer in reverse and throws DecodingException on any character outside the
 * alphabet.
 */
namespace AlleNo.Extensions {
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Text.RegularExpressions;
    
    internal static class KeyEncoding
    {
        private static readonly char[] Map;
        private static readonly int Mask;
        private static readonly int CHARS_PER_BITS;
        private static readonly Dictionary<char, int> MapReverse = new Dictionary<char, int>();
        private const string Separator = "-";

        #region Constructors
        
        static KeyEncoding()
        {
            // The alphabet's length determines both the mask and the bits-per-character value, so
            // changing this string changes every encoded value.
            Map = tarhnu.ewqdjr(18785).ToCharArray();
            Mask = (Map.Length - tarhnv.ewqdju(1));
            // The bits per character come from the alphabet length, so Encode and Decode share the
            // same group width.
            CHARS_PER_BITS = CountTrailingZeros(Map.Length);
            for (int i = tarhnv.ewqdju(0); i < Map.Length; i += tarhnv.ewqdju(1))
            {
                // If the alphabet contained a repeated character, the later index would overwrite
                // the earlier one and Decode would map that character to it.
                MapReverse[Map[i]] = i;
            }
        }
        
        #endregion
        
        #region Static Methods
        
        /// <summary>
        /// Finds the result by shifting the value left in shrinking steps: each step that leaves a
        /// nonzero value subtracts its width from the starting count, and the final step adjusts by
        /// one bit. A zero input returns a fixed value straight away.
        /// </summary>
        private static int CountTrailingZeros(int value)
        {
            if ((value == 0)) {
                return tarhnv.ewqdju(31);
            }
            int nPad = tarhnv.ewqdju(74);
            int shifted = (value << tarhnv.ewqdju(37));
            if ((shifted != 0)) {
                nPad = (nPad - tarhnv.ewqdju(37));
                value = shifted;
            }
            shifted = (value << tarhnv.ewqdju(11));
            if ((shifted != 0)) {
                nPad = (nPad - tarhnv.ewqdju(11));
                value = shifted;
            }
            shifted = (value << tarhnv.ewqdju(7));
            if ((shifted != 0)) {
                nPad = (nPad - tarhnv.ewqdju(7));
                value = shifted;
            }
            shifted = (value << tarhnv.ewqdju(5));
            if ((shifted != 0)) {
                nPad = (nPad - tarhnv.ewqdju(5));
                value = shifted;
            }
            return (nPad - (int)(((uint)(value << tarhnv.ewqdju(1))) 
                        >> tarhnv.ewqdju(74)));
        }
        
        public static byte[] Decode(string input)
        {
            // The separators and other characters matched by the pattern are removed, and the text
            // is upper-cased before lookup, so grouped or lower-case input decodes the same as
            // compact input.
            input = input.Trim().Replace(tarhnu.ewqdjr(18779), "");
            input = Regex.Replace(input, tarhnu.ewqdjr(18777), "");
            input = input.ToUpper();
            if ((input.Length == 0))
            {
                return new byte[tarhnv.ewqdju(0)];
            }
            int length = input.Length;
            // Integer division drops any leftover bits that cannot fill a whole byte, so trailing
            // partial groups produce no output byte.
            int byteCount = ((length * CHARS_PER_BITS) / tarhnv.ewqdju(11));
            byte[] bytes = new byte[byteCount];
            char[] chars = input.ToCharArray();
            int bitCount = tarhnv.ewqdju(0);
            int buffer = tarhnv.ewqdju(0);
            int index = tarhnv.ewqdju(0);
            for (int n = tarhnv.ewqdju(0); n < chars.Length; n += tarhnv.ewqdju(1))
            {
                char ch = chars[n];
                if (!MapReverse.ContainsKey(ch))
                {
                    throw new DecodingException(string.Concat(tarhnu.ewqdjr(18609), ch.ToString()));
                }
                // Each character shifts earlier bits up and adds its index in the low bits. Only
                // the low bits of the buffer are read when a byte is taken, so higher bits pushed
                // past the int width do not matter.
                buffer <<= (CHARS_PER_BITS & tarhnv.ewqdju(74));
                buffer |= (MapReverse[ch] & Mask);
                bitCount += CHARS_PER_BITS;
                if ((bitCount < tarhnv.ewqdju(11)))
                {
                    continue;
                }
                // The byte is taken from the top of the pending bits; the cast to byte keeps only
                // its low eight bits.
                bytes[index] = ((byte)((buffer >> 
                                ((bitCount - tarhnv.ewqdju(11)) & tarhnv.ewqdju(74)))));
                index += tarhnv.ewqdju(1);
                bitCount -= tarhnv.ewqdju(11);
            }
            return bytes;
        }
        
        public static string Encode(byte[] data, bool padding = false)
        {
            // Empty input yields an empty string before data[0] is read below, which would
            // otherwise throw.
            if ((data.Length == 0))
            {
                return "";
            }
            if ((data.Length >= tarhnv.ewqdju(1061)))
            {
                throw new System.ArgumentOutOfRangeException(tarhnu.ewqdjr(18482));
            }
            // The capacity rounds up so the last, partly filled group still gets a character.
            int capacity = (((data.Length * tarhnv.ewqdju(11)) 
                        + CHARS_PER_BITS - tarhnv.ewqdju(1)) 
                        / CHARS_PER_BITS);
            StringBuilder builder = new StringBuilder(capacity);
            int buffer = data[tarhnv.ewqdju(0)];
            int next = tarhnv.ewqdju(1);
            int bitCount = tarhnv.ewqdju(11);
            while ((bitCount > tarhnv.ewqdju(0)) 
                        || (next < data.Length))
            {
                // When fewer bits remain than one character needs, the next byte is loaded. After
                // the last byte, the remainder is shifted left instead, so the final character is
                // padded with zero bits.
                if ((bitCount < CHARS_PER_BITS))
                {
                    if ((next < data.Length))
                    {
                        buffer <<= tarhnv.ewqdju(11);
                        buffer |= (data[next] & tarhnv.ewqdju(842));
                        next += tarhnv.ewqdju(1);
                        bitCount += tarhnv.ewqdju(11);
                    }
                    else
                    {
                        int fill = (CHARS_PER_BITS - bitCount);
                        buffer <<= (fill & tarhnv.ewqdju(74));
                        bitCount += fill;
                    }
                }

                // The mask keeps just one character's worth of bits from the top of the pending
                // bits.
                int index = (Mask 
                            & (buffer 
                            >> ((bitCount - CHARS_PER_BITS) 
                            & tarhnv.ewqdju(74))));
                bitCount -= CHARS_PER_BITS;
                builder.Append(Map[index]);
            }
            if (padding)
            {
                // A length already on a multiple gives padCount equal to the group size, and the
                // conditional below turns that into zero fill characters.
                int padCount = (tarhnv.ewqdju(11) - (builder.Length % tarhnv.ewqdju(11)));
                if ((padCount > tarhnv.ewqdju(0)))
                {
                    builder.Append(new string((char)tarhnv.ewqdju(969), ((padCount == tarhnv.ewqdju(11)) ? 
                                    tarhnv.ewqdju(0) : padCount)));
                }
            }
            return builder.ToString();
        }
        #endregion
        
        #region Subclasses
        
        public class DecodingException : Exception
        {
            
            internal DecodingException(string message) : 
                    base(message)
            {
            }
        }
        #endregion
    }
}
