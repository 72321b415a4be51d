using System;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
namespace AlleNo.Extensions
{
    /// <summary> Converts array of bytes to/from base-32 characters.</summary>
     internal static class base32
    {
        #region private variables...
        /// <summary>
        /// inCharCount is 5, the bits per base-32 character, and outCharCount is 8, the bits per
        /// byte.
        /// </summary>
        static readonly char[] base32Chars;
        // number of bits in input chunk.
        static readonly int inCharCount;
        // number of bits in output chunk.
        static readonly int outCharCount;
        // bit-mask for chunks of 5 bits.
        static readonly int fiveBitMask;
        static readonly Dictionary<char, int> base32Table;
        const string base32Padding = "-";
        #endregion
        static base32()
        {
            base32Chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567".ToCharArray();
            // Table length 32 has 5 trailing zeros, giving 5 bits per character; the table length
            // must stay a power of two.
            inCharCount = numberOfTrailingZeros(base32Chars.Length);
            outCharCount = 8;
            // Gives 31 (0b11111), keeping the low 5 bits.
            fiveBitMask = base32Chars.Length - 1;
            base32Table = new Dictionary<char, int>();
            for (int i = 0; i < base32Chars.Length; i++)
            {
                base32Table[base32Chars[i]] = i;
            }
        }
        public class ParseException : Exception
        {
            internal ParseException(string msg) : base(msg) {}
        }

        /// <summary> Counts the zero bits below the lowest set bit of a number.</summary>
        /// <param name="value"></param>
        /// <returns></returns>
        static int numberOfTrailingZeros(int value)
        {
            if (value == 0){
                // Zero has no set bit, so all 32 bits count.
                return 32;
            }

            int shifted;
            // A binary search that halves the width each step. For 32, count ends at 5.
            int count = 31;

            shifted = value << 16;
            if (shifted != 0){
                count -= 16;
                value = shifted;
            }

            shifted = value << 8;
            if (shifted != 0){
                count -= 8;
                value = shifted;
            }

            shifted = value << 4;
            if (shifted != 0){
                count -= 4;
                value = shifted;
            }

            shifted = value << 2;
            if (shifted != 0){
                count -= 2;
                value = shifted;
            }

            return count - (int)((uint)(value << 1) >> 31);
        }

        /// <summary> Convert array of base-32 characters back to bytes.</summary>
        /// <param name="str">Array of base-32 characters.</param>
        /// <returns></returns>
        public static byte[] FromBase32(string str){

            // Strips padding dashes and all whitespace, and upper-cases, so lower-case input
            // decodes too.
            str = str.Trim().Replace(base32Padding, "");
            str = Regex.Replace(str, "\\s", "");

            str = str.ToUpper();

            // quick return if null.
            if(str.Length == 0){
                return new byte[0];
            }

            // number of bytes that will hold the converted base-32 value.
            byte[] result = new byte[(str.Length * inCharCount) / outCharCount];

            // convert to char array first.
            char[] charArr = str.ToCharArray();

            // the next byte.
            int outByte = 0;

            // the number which accumulates the decoded base-32.
            int acc = 0;
            int outCount = 0;

            for (int i = 0; i < charArr.Length; i++){
                char thisChar = charArr[i];

                // convert back to a number.
                if(!base32Table.ContainsKey(thisChar)){
                    throw new ParseException("Invalid base-32 character: " + thisChar);
                }

                // Old bits are never cleared from acc; only the byte written below is masked with
                // 0xFF.
                acc = acc << inCharCount;
                acc = acc | (base32Table[thisChar] & fiveBitMask);
                outCount += inCharCount;

                if (outCount >= outCharCount)
                    {
                        result[outByte++] = (byte)(acc >> (outCount - outCharCount) & 0xFF);
                        outCount -= outCharCount;
                    }        
            }

            return result;
        }

        /// <summary> Convert an array of bytes into a base-32 string.</summary>
        /// <param name="bytes">Bytes to convert.</param>
        /// <param name="padding">If true then append trailing padding '-'.</param>
        /// <returns>An array of base-32 characters.</returns>
        public static string ToBase32(byte[] bytes, bool padding = false){

            // length of the input byte array expressed as an integer.
            var inLength = bytes.Length;
            // quick return if null.
            if(inLength == 0){
                return "";
            }else if(inLength >= 0x1000000){
                // the length of the input array to convert must be less than 0x1000000 bytes.
                throw new ArgumentOutOfRangeException("bytes");
            }

            // work out how long the output array should be.
            // the number of chars to write for each set of 5 bits.
            int outLength = (((inLength * outCharCount) + inCharCount) - 1) / inCharCount;

            var sb = new StringBuilder(outLength);

            // current byte in input array.
            int currByte = bytes[0];

            // current position in input byte array.
            int inPos = 1;

            // number of bits currently loaded in acc.
            int inCount = outCharCount;

            // The loop runs while bits are left in the buffer or bytes are left to read.
            while ((inCount > 0) || (inPos < inLength)){
                // load another chunk of 8 bits when required.
                if(inCount < inCharCount){
                    if(inPos < inLength){
                        currByte = currByte << outCharCount;
                        inCount += outCharCount;
                        currByte = currByte | bytes[inPos++] & 0xFF;
                    }else{
                        // load zeros if at end of array.
                        currByte = currByte << (inCharCount - inCount);
                        inCount = inCharCount;
                    }
                }

                // extract an output chunk...
                int currChar = base32Chars[currByte >> inCount - inCharCount & fiveBitMask];
                sb.Append((char)currChar);

                inCount -= inCharCount;
            }

            // write padding (-) to maintain overall length.
            if (padding)
            {
                // Pads to a multiple of 8 characters. For example, 2 characters get 6 dashes. A
                // length that is already a multiple gives 8, which is turned into 0.
                int drit = (outCharCount - (sb.Length % outCharCount)); // number of padding '-' to added to trailing the base-32 result.
                if(drit > 0){
                    sb.Append(new string((char)0x2D, ((drit == outCharCount) ? 0 : drit)));
                }
            }

            return sb.ToString();
        }
    }
}
