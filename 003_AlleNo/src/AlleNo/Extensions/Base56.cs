using System;
using System.Collections.Generic;
using System.Text;

namespace AlleNo.Extensions
{
    internal static class Base56
    {
        static readonly char[] abc = "23456789ABCDEFGHJKLMNPQRSTUVWXYZ".ToCharArray();
        static readonly int bitmask;
        static readonly int bits_per_char;
        static readonly Dictionary<char, int> abc_lut = new Dictionary<char, int>();
        const string separator = "-";

        static Base56()
        {
            for (var i = 0; i < abc.Length; i++)
                abc_lut[abc[i]] = i;

            bitmask = abc.Length - 1;
            bits_per_char = CalculateBitCount(abc.Length);
        }

        static int CalculateBitCount(int v)
        {
            if (v == 0)
                return 32;

            var result = 31;

            var tmp = v << 16;
            if (tmp != 0) { result -= 16; v = tmp; }
            tmp = v << 8;
            if (tmp != 0) { result -= 8; v = tmp; }
            tmp = v << 4;
            if (tmp != 0) { result -= 4; v = tmp; }
            tmp = v << 2;
            if (tmp != 0) { result -= 2; v = tmp; }

            return result - (int)((uint)(v << 1) >> 31);
        }

        public class DecodeException : Exception
        {
            internal DecodeException(string message)
                : base(message)
            {
            }
        }

        public static byte[] Decode(string input)
        {
            input = input.Trim();
            input = input.Replace(separator, "");
            input = input.Replace("@", "");
            input = System.Text.RegularExpressions.Regex.Replace(input, @"\s+", "");
            input = input.ToUpper();

            if (input.Length == 0)
                return new byte[0];

            var output_length = input.Length * bits_per_char / 8;
            var output = new byte[output_length];
            var bit_buffer = 0;
            var next_bits = 0;
            var o = 0;

            var chars = input.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                var c = chars[i];
                if (!abc_lut.ContainsKey(c))
                    throw new DecodeException("Unrecognized symbol '" + c);

                // Add the input bits to the bit buffer
                bit_buffer <<= bits_per_char;
                bit_buffer |= (abc_lut[c] & bitmask);
                next_bits += bits_per_char;

                // If we have at least a byte, write it to the output stream
                if (next_bits >= 8)
                {
                    output[o++] = (byte)(bit_buffer >> (next_bits - 8));
                    next_bits -= 8;
                }
            }

            return output;
        }

        public static string Encode(byte[] input, bool offset = false)
        {
            if (input.Length == 0)
                return "";

            if (input.Length >= (1 << 30))
                throw new ArgumentOutOfRangeException("Can only encode inputs up to 1GB in length");

            var output_length = (input.Length * 8 + bits_per_char - 1) / bits_per_char;
            var sb = new StringBuilder(output_length);

            int next_value = input[0];
            var index = 1;
            var next_bits = 8;

            while (next_bits > 0 || (index < input.Length))
            {
                if (next_bits < bits_per_char)
                {
                    if (index < input.Length)
                    {
                        next_value <<= 8;
                        next_value |= input[index++] & 0xff;
                        next_bits += 8;
                    }
                    else
                    {
                        // We have less bits than the bits-per-char, so we need to pad with extra zero bits
                        var extra_bits_required = (bits_per_char - next_bits) % bits_per_char;
                        next_value <<= extra_bits_required;
                        next_bits += extra_bits_required;
                    }
                }

                var masked = bitmask & (next_value >> (next_bits - bits_per_char));
                next_bits -= bits_per_char;

                sb.Append(abc[masked]);
            }

            if (offset)
            {
                var spares = 8 - sb.Length % 8;
                if (spares > 0)
                    sb.Append(new string('@', spares == 8 ? 0 : spares));
            }
            return sb.ToString();
        }
    }
}
