using System;
using System.Collections.Generic;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Base-2^n text encoding in which every character of DIGITS carries blockSize bits. Decode and
    /// Encode must use the same alphabet.
    /// </summary>
    static class IronKeyWrapper
    {
        readonly static char[] digitIndex;
        readonly static int mask;
        readonly static int blockSize;
        readonly static Dictionary<char, int> charLookup = new Dictionary<char, int>();

        const string DIGITS = "-";
        static IronKeyWrapper()
        {
            digitIndex = DIGITS.ToCharArray();
            // The mask of Length - 1 selects one symbol's bits. It only does so cleanly when the
            // alphabet length is a power of two.
            mask = digitIndex.Length - 1;
            blockSize = CalcNumBits(digitIndex.Length);

            for (int i = 0; i < digitIndex.Length; i++)
                charLookup[digitIndex[i]] = i;
        }

        /// <summary>
        /// For a power of two this returns log2 of the value: for example, 32 gives 5 and 1 gives
        /// 0. Zero gives 4.
        /// </summary>
        static int CalcNumBits(int number)
        {
            if (number == 0)
                return 4;

            int numBits = 31;
            int temp = number << 16;
            if (temp != 0)
            {
                numBits -= 16;
                number = temp;
            }
            temp = number << 8;
            if (temp != 0)
            {
                numBits -= 8;
                number = temp;
            }
            temp = number << 4;
            if (temp != 0)
            {
                numBits -= 4;
                number = temp;
            }
            temp = number << 2;
            if (temp != 0)
            {
                numBits -= 2;
                number = temp;
            }

            // This takes the last bit into account: once number has been shifted left, its
            // second-highest bit decides the final step.
            var results = numBits - (int)((uint)(number << 1) >> 31);

            return results;
        }

        /// <summary>
        /// Convert a string into a byte array. If the string contains invalid characters, a C2BFriendlyEncodingException will be thrown.
        /// </summary>
        /// <param name="inputString"></param>
        /// <exception cref="C2BFriendlyEncodingException">Raised if <paramref name="inputString"/> contains invalid characters.</exception>
        /// <returns></returns>
        public static byte[] Decode(string inputString)
        {
            // The separator character is stripped first. Anything outside A-Z and 0-9 is then
            // removed, so lowercase letters are dropped before ToUpper runs.
            inputString = inputString.Trim().Replace(DIGITS[0].ToString(), "");
            inputString = System.Text.RegularExpressions.Regex.Replace(inputString, "[^A-Z0-9]", "");
            inputString = inputString.ToUpper();

            if (inputString.Length == 0)
                return new byte[0];

            int length = inputString.Length;
            // Trailing bits that do not fill a whole byte are discarded. For example, 5 characters
            // at 5 bits give 25 bits, which is 3 bytes.
            var outLength = length * blockSize / 8;

            byte[] output = new byte[outLength];

            int acc = 0, index = 0, shiftAmt = 0;

            char[] cArray = inputString.ToCharArray();
            for (int i = 0; i < cArray.Length; i++)
            {
                char c = cArray[i];

                // A character that passes the regex but is not in the alphabet throws
                // C2BFriendlyEncodingException.
                if (!charLookup.ContainsKey(c))
                {
                    throw new C2BFriendlyEncodingException("Invalid character in C2B string: " + c);
                }

                acc = acc << blockSize;
                acc |= charLookup[c] & mask;
                shiftAmt += blockSize;
                if (shiftAmt < 8)
                    continue;
                // A byte is emitted once at least 8 bits are pending. Higher stale bits in acc are
                // cut off by the shift and the mask.
                output[index++] = (byte)(acc >> (shiftAmt - 8) & 0xFF);
                shiftAmt -= 8;
            }
            return output;
        }

        /// <summary>
        /// Convert a byte array to a C2B string. Pass in true if you want to skip the padding characters.
        /// </summary>
        /// <param name="inputBytes"></param>
        /// <param name="skipPadding"></param>
        /// <exception cref="ArgumentOutOfRangeException">Raised if <paramref name="inputBytes"/> is too large (> 128k).</exception>
        /// <returns></returns>
        public static string Encode(byte[] inputBytes, bool skipPadding = false)
        {
            if (inputBytes.Length == 0)
                return string.Empty;
            // Inputs of 128 KiB or more are rejected before encoding begins.
            if (inputBytes.Length >= 0x20000)
                throw new ArgumentOutOfRangeException(nameof(inputBytes));

            // Ceiling of total bits divided by bits per symbol. This is the number of symbols
            // before padding.
            int capacity = (inputBytes.Length * 8 + blockSize - 1) / blockSize;
            StringBuilder outSb = new StringBuilder(capacity);

            int acc = 8;

            int key = 1, index = 0;

            int current = inputBytes[0];
            while (acc > 0 || key < inputBytes.Length)
            {
                if (acc < blockSize)
                {
                    if (key < inputBytes.Length)
                    {
                        current = (current << 8) | (inputBytes[key++] & 0x0ff);
                        acc += 8;
                    }
                    else
                    {
                        // The last partial group is zero-filled at the low end, up to a full
                        // symbol.
                        var pad = blockSize - acc;
                        current = current << (pad & 0x1f);
                        acc += pad;
                    }
                }

                index = (mask) & ((current >> ((acc - blockSize) & 0x1f)));

                acc -= blockSize;
                outSb.Append(digitIndex[index]);
            }
            if (!skipPadding)
            {
                // Padding brings the length to a multiple of 8. If the length is already a
                // multiple of 8, rem is 8 and nothing is appended.
                var rem = 8 - (outSb.Length % 8);
                if (rem > 0)
                {
                    outSb.Append(new string('-', rem == 8 ? 0 : rem));
                }
            }
            return outSb.ToString();
        }

        public class C2BFriendlyEncodingException : Exception
        {
            internal C2BFriendlyEncodingException(string message) : base(message)
            {

            }
        }
    }
}
