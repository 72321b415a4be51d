/*
 * Converts between strings and byte arrays using an alphabet loaded by the static constructor, in
 * which each character carries Shift bits and Mask keeps the low bits of an index. tlxldk decodes
 * text by packing character values into an int accumulator and emitting groups as bytes. tlxldl
 * encodes bytes back into alphabet characters. Both rely on Digits, Mask, Shift and CharMap having
 * been built first. CharMap is the reverse of Digits, so a repeated alphabet character maps to its
 * last position.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    internal static class imdkdm
    {
        /// <summary>
        /// Thrown by tlxldk for a character outside the alphabet. Its constructor is internal, so
        /// only this assembly creates it.
        /// </summary>
        public class wucuik : Exception
        {
            internal wucuik(string message) : base(message)
            { }
        }

        static readonly char[] Digits;
        static readonly int Mask;
        static readonly int Shift;
        static readonly System.Collections.Generic.Dictionary<char, int> CharMap = new System.Collections.Generic.Dictionary<char, int>();
        const string Separator = "-";

        /// <summary>
        /// Both Shift and Mask come from the alphabet length, so that length governs the bit widths
        /// used by both conversion directions.
        /// </summary>
        static imdkdm()
        {
            Digits = imdkgv.cmwfsd(21173).ToCharArray();
            Mask = Digits.Length - imdkgw.cmwfsg(1);
            Shift = NumberOfTrailingZeros(Digits.Length);

            for (var i = imdkgw.cmwfsg(0); i < Digits.Length; i += imdkgw.cmwfsg(1))
            {
                CharMap[Digits[i]] = i;
            }
        }

        /// <summary>
        /// Works by successive left shifts. It starts from a fixed total, and each shift that
        /// leaves a nonzero value subtracts its amount and keeps the shifted value. The last step
        /// removes the remaining top bit's share. A zero input returns its own fixed result.
        /// </summary>
        private static int NumberOfTrailingZeros(int value)
        {
            if (value == 0)
            {
                return imdkgw.cmwfsg(17);
            }

            var zeros = imdkgw.cmwfsg(653);
            int newVal;

            newVal = value << imdkgw.cmwfsg(51);
            if (newVal != 0)
            {
                zeros -= imdkgw.cmwfsg(51);
                value = newVal;
            }

            newVal = value << imdkgw.cmwfsg(19);
            if (newVal != 0)
            {
                zeros -= imdkgw.cmwfsg(19);
                value = newVal;
            }
            newVal = value << imdkgw.cmwfsg(7);
            if (newVal != 0)
            {
                zeros -= imdkgw.cmwfsg(7);
                value = newVal;
            }
            newVal = value << imdkgw.cmwfsg(5);
            if (newVal != 0)
            {
                zeros -= imdkgw.cmwfsg(5);
                value = newVal;
            }

            return zeros - (int)((uint)(value << imdkgw.cmwfsg(1)) >> imdkgw.cmwfsg(653));
        }

        public static byte[] tlxldk(string inString)
        {
            // Trims the input, strips a separator string and a regex pattern, then upper-cases it,
            // so lower-case input matches upper-case alphabet entries.
            inString = inString.Trim().Replace(imdkgv.cmwfsd(21103), "");
            inString = Regex.Replace(inString, imdkgv.cmwfsd(21070), "");
            inString = inString.ToUpper();
            if (inString.Length == 0)
                return new byte[imdkgw.cmwfsg(0)];

            var length = inString.Length;

            // Integer division drops leftover bits that do not fill a whole output element, so a
            // trailing partial group produces nothing.
            var outLength = (int)(length * Shift / imdkgw.cmwfsg(19));
            var outBuffer = new byte[outLength];
            var buffer = imdkgw.cmwfsg(0);
            var next = imdkgw.cmwfsg(0);
            var bitsLeft = imdkgw.cmwfsg(0);
            var values = inString.ToCharArray();
            for (var i = imdkgw.cmwfsg(0); i < values.Length; i += imdkgw.cmwfsg(1))
            {
                var c = values[i];
                if (!CharMap.ContainsKey(c))
                {
                    throw new wucuik(imdkgv.cmwfsd(21040) + c);
                }
                // Each character shifts the accumulator left by Shift and ORs in its masked index.
                // Once bitsLeft reaches the output width, the top group is emitted and its count
                // removed. The byte cast discards older bits still held in the int.
                buffer <<= (int)(Shift & imdkgw.cmwfsg(653));
                buffer |= CharMap[c] & Mask;
                bitsLeft += Shift;
                if (bitsLeft >= imdkgw.cmwfsg(19))
                {
                    outBuffer[next++] = (byte)(buffer >> (int)(bitsLeft - imdkgw.cmwfsg(19) & imdkgw.cmwfsg(653)));
                    bitsLeft -= imdkgw.cmwfsg(19);
                }
            }

            return outBuffer;
        }

        public static string tlxldl(byte[] inArray, bool addPadding = false)
        {
            if (inArray.Length == 0)
            {
                return "";
            }

            // Inputs at or above a fixed length are rejected before any encoding work.
            if (inArray.Length >= imdkgw.cmwfsg(1050))
            {
                throw new ArgumentOutOfRangeException(imdkgv.cmwfsd(21422));
            }

            // Ceiling division: the output size is the total bit count divided by Shift, rounded
            // up.
            var outLength = (int)((inArray.Length * imdkgw.cmwfsg(19) + Shift - imdkgw.cmwfsg(1)) / Shift);
            var sb = new StringBuilder(outLength);
            var next = imdkgw.cmwfsg(1);
            var remaining = imdkgw.cmwfsg(19);
            int bitbuffer = inArray[imdkgw.cmwfsg(0)];
            // Runs while unread bits remain in the buffer or bytes remain in the input. Each pass
            // emits one alphabet character.
            while (remaining > imdkgw.cmwfsg(0) || next < inArray.Length)
            {
                if (remaining < Shift)
                {
                    if (next < inArray.Length)
                    {
                        bitbuffer <<= imdkgw.cmwfsg(19);
                        bitbuffer |= inArray[next++] & imdkgw.cmwfsg(673);
                        remaining += imdkgw.cmwfsg(19);
                    }
                    else
                    {
                        // At the end of input, the buffer is shifted left so the final character
                        // is filled out with zero bits up to Shift.
                        var shift = Shift - remaining;
                        bitbuffer <<= (int)(shift & imdkgw.cmwfsg(653));
                        remaining += shift;
                    }
                }
                var temp = (int)(Mask & (bitbuffer >> (int)(remaining - Shift & imdkgw.cmwfsg(653))));
                remaining -= Shift;
                sb.Append(Digits[temp]);
            }

            if (addPadding)
            {
                // Padding brings the length up to the next multiple of the width. When the length
                // is already a multiple, left equals the width and the ternary appends nothing.
                var left = imdkgw.cmwfsg(19) - sb.Length % imdkgw.cmwfsg(19);
                if (left > imdkgw.cmwfsg(0))
                {
                    sb.Append(new string((char)imdkgw.cmwfsg(1051), left == imdkgw.cmwfsg(19) ? imdkgw.cmwfsg(0) : left));
                }
            }

            return sb.ToString();
        }
    }
}
