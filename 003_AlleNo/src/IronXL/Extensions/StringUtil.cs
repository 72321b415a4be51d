/*
 * Converts between bytes and Ascii85 (base-85) text, using the characters '!' through 'u', plus
 * 'z' for a group of four zero bytes. Encode packs each four bytes big-endian into a uint, and
 * EncodeBlock writes that value as five base-85 digits. Decode builds each uint back from five
 * digits through DECODING_MULTIPLIERS, and DecodeBlock writes its four bytes. A trailing partial
 * group is handled on both sides by trimming output: n leftover bytes give n + 1 characters, and n
 * + 1 characters decode back to n bytes.
 */
namespace IronXL.Extensions
{
    using System;
    using System.IO;
    using System.Text;

    internal sealed class StringUtil : StringUtils
    {
        /// <summary>
        /// Place values of the five base-85 digits in a group, most significant first; the index is
        /// the digit's position within the group.
        /// </summary>
        private static readonly uint[] DECODING_MULTIPLIERS = new uint[] { 85 * 85 * 85 * 85, 85 * 85 * 85, 85 * 85, 85, 1 };

        /// <summary>
        /// Null throws and an empty string is valid. 'z' is accepted at any position here, although
        /// Decode accepts it only at the start of a group.
        /// </summary>
        public static bool IsValidString(string s)
        {
            if (s == null)
            {
                throw new ArgumentNullException(Locales.GetResString("Param_ShouldNotBeNull", new string[] { "s" }));
            }
            for (int num = 0; num < s.Length; num++)
            {
                if (!IsEncodedChar(s[num]))
                {
                    return false;
                }
            }
            return true;
        }

        public string Encode(byte[] subject)
        {
            if (subject == null)
            {
                throw new ArgumentNullException(Locales.GetResString("Param_ShouldNotBeNull", new string[] { "subject" }));
            }
            StringBuilder builder = new StringBuilder((subject.Length * 5) / 4);
            int count = 0;
            uint tuple = 0;
            for (int index = 0; index < subject.Length; index++)
            {
                // Bytes fill the tuple from the high byte down, so the first byte of a group lands
                // in bits 24-31.
                tuple |= (uint) subject[index] << (24 - count * 8);
                count++;
                if (count != 4)
                {
                    continue;
                }
                // Only a full group of four zero bytes becomes a single 'z'; a zero partial group
                // never reaches this check, because it runs only when count hits 4.
                if (tuple == 0)
                {
                    builder.Append('z');
                }
                else
                {
                    EncodeBlock(builder, tuple, 0);
                }
                count = 0;
                tuple = 0;
            }
            if (count > 0)
            {
                // Leftover bytes sit in a zero-padded tuple, and dropping 4 - count digits leaves
                // count + 1 characters. Example: the single byte 0x41 gives tuple 0x41000000 and
                // removed 3, so two characters are emitted.
                EncodeBlock(builder, tuple, 4 - count);
            }
            return builder.ToString();
        }

        public byte[] Decode(string subject)
        {
            if (subject == null)
            {
                throw new ArgumentNullException(Locales.GetResString("Param_ShouldNotBeNull", new string[] { "subject" }));
            }
            using (MemoryStream stream = new MemoryStream((subject.Length * 4) / 5))
            {
                int count = 0;
                uint tuple = 0;
                for (int index = 0; index < subject.Length; index++)
                {
                    char ch = subject[index];
                    if (ch == 'z' && count == 0)
                    {
                        DecodeBlock(stream, tuple, 0);
                        continue;
                    }
                    // Any other character throws FormatException, including whitespace and a 'z'
                    // inside a group.
                    if (ch < '!' || ch > 'u')
                    {
                        throw new FormatException(Locales.GetResString("Format_InvalidString", new string[] { ch + " " }));
                    }
                    try
                    {
                        // The checked context turns a group whose value exceeds the uint range
                        // into a FormatException instead of letting it wrap.
                        tuple = checked(tuple + (uint) (DECODING_MULTIPLIERS[count] * (long) (ch - '!')));
                    }
                    catch (OverflowException exception)
                    {
                        throw new FormatException(Locales.GetResString("Format_InvalidString", new string[] { ch + " " }), exception);
                    }
                    count++;
                    if (count == 5)
                    {
                        DecodeBlock(stream, tuple, 0);
                        count = 0;
                        tuple = 0;
                    }
                }
                // A single trailing character cannot carry a whole byte, so it is rejected.
                if (count == 1)
                {
                    throw new FormatException(Locales.GetResString("Format_InvalidString", new string[] { " " }));
                }
                if (count > 0)
                {
                    // Missing digits are filled with 'u' (84), the highest digit, so the kept
                    // leading bytes match the encoded ones. For example, two characters get three
                    // 'u' digits, and DecodeBlock then keeps one byte.
                    for (int padding = count; padding < 5; padding++)
                    {
                        try
                        {
                            tuple = checked(tuple + 84u * DECODING_MULTIPLIERS[padding]);
                        }
                        catch (OverflowException exception2)
                        {
                            throw new FormatException(Locales.GetResString("Format_InvalidString", new string[] { " " }), exception2);
                        }
                    }
                    DecodeBlock(stream, tuple, 5 - count);
                }
                return stream.ToArray();
            }
        }

        public bool IsValidChar(char c)
        {
            return IsEncodedChar(c);
        }

        private static bool IsEncodedChar(char c)
        {
            if (c >= '!' && c <= 'u')
            {
                return true;
            }
            return (c == 'z');
        }

        private static void EncodeBlock(StringBuilder builder, uint number, int removed)
        {
            char[] c = new char[5];
            for (int index = 4; index >= 0; index--)
            {
                // Digits come out least significant first, so the array is filled from the end.
                c[index] = (char) ((number % 85) + '!');
                number /= 85;
            }
            if (removed != 0)
            {
                // Keeps the leading digits, which carry the high-order bytes.
                Array.Resize(ref c, 5 - removed);
            }
            builder.Append(c);
        }

        private static void DecodeBlock(Stream outputStream, uint number, int removed)
        {
            // removed counts the dropped trailing bytes: 3 writes one byte, and 0 writes all four.
            outputStream.WriteByte((byte) (number >> 24));
            if (removed == 3)
            {
                return;
            }
            outputStream.WriteByte((byte) ((number >> 16) & 0xff));
            if (removed == 2)
            {
                return;
            }
            outputStream.WriteByte((byte) ((number >> 8) & 0xff));
            if (removed == 1)
            {
                return;
            }
            outputStream.WriteByte((byte) (number & 0xff));
        }
    }
}
