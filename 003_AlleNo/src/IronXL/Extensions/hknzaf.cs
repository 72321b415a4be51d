using System;

using System.Text;

using System.IO;

namespace IronXL.Extensions
{
    /// <summary>
    /// Encodes bytes into printable characters and decodes them back.
    /// </summary>
    internal sealed class hknzaf : hknzai
    {
        private static readonly uint[] powers;

        /// <summary>
        /// Returns a value that indicates whether every character of a string is a valid digit of this encoding.
        /// </summary>
        /// <param name="value">A string to evaluate.</param>
        /// <returns>true if every character of the string is valid.</returns>
        public static bool pjyufr(string value)
        {
            if ((value == null ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 58708), hkocwy.eudxrm(1355)));
            for (int index = hkocwy.eudxrm(1); index < value.Length; index += hkocwy.eudxrm(0))
            {
                if ((IsValidChar(value[index]) ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
                    return hkocwy.eudxrm(1) != 0;
            }
            return hkocwy.eudxrm(0) != 0;
        }

        /// <summary>
        /// Encodes a byte array into a string.
        /// </summary>
        /// <param name="bytes">The bytes to encode.</param>
        /// <returns>The encoded string.</returns>
        public string uiroaz(byte[] bytes)
        {
            if ((bytes == null ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 60390), hkocwy.eudxrm(1356)));
            StringBuilder stringBuilder = new StringBuilder(bytes.Length * hkocwy.eudxrm(2) / hkocwy.eudxrm(5));
            int count = hkocwy.eudxrm(1);
            uint tuple = (uint) hkocwy.eudxrm(1);
            for (int index = hkocwy.eudxrm(1); index < bytes.Length; index += hkocwy.eudxrm(0))
            {
                byte current = bytes[index];
                tuple |= (uint) current << (hkocwy.eudxrm(71) - count * hkocwy.eudxrm(11) & hkocwy.eudxrm(66));
                count += hkocwy.eudxrm(0);
                if (count != hkocwy.eudxrm(5))
                    continue;
                if ((tuple == 0u ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
                    stringBuilder.Append((char) hkocwy.eudxrm(220));
                else
                    AppendChars(stringBuilder, tuple, hkocwy.eudxrm(1));
                count = hkocwy.eudxrm(1);
                tuple = (uint) hkocwy.eudxrm(1);
            }
            if (count > hkocwy.eudxrm(1))
                AppendChars(stringBuilder, tuple, hkocwy.eudxrm(5) - count);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Decodes a string previously encoded with the <see cref="M:IronXL.Extensions.hknzaf.uiroaz(System.Byte[])"/> method back into its original bytes.
        /// </summary>
        /// <param name="text">The string to decode.</param>
        /// <returns>The decoded bytes.</returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="text"/> is null.</exception>
        /// <exception cref="T:System.FormatException">The string is not validly encoded.</exception>
        public byte[] uiroay(string text)
        {
            if ((text == null ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 63242), hkocwy.eudxrm(1357)));
            byte[] array;
            using (MemoryStream memoryStream = new MemoryStream(text.Length * hkocwy.eudxrm(5) / hkocwy.eudxrm(2)))
            {
                int count = hkocwy.eudxrm(1);
                uint tuple = (uint) hkocwy.eudxrm(1);
                for (int index = hkocwy.eudxrm(1); index < text.Length; index += hkocwy.eudxrm(0))
                {
                    char current = text[index];
                    if (current == hkocwy.eudxrm(220) && (count == 0 ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
                    {
                        WriteBytes(memoryStream, tuple, hkocwy.eudxrm(1));
                        continue;
                    }
                    if (current < hkocwy.eudxrm(93) || current > hkocwy.eudxrm(141))
                        throw new FormatException(hknzkg.nwhvvs(hkocxb.eudxrw("", 61940), hkocwy.eudxrm(1358)));
                    try
                    {
                        tuple = checked(tuple + (uint) ((long) powers[count] * (current - hkocwy.eudxrm(93))));
                    }
                    catch (OverflowException ex)
                    {
                        throw new FormatException(hknzkg.nwhvvs(hkocxb.eudxrw("", 60249), hkocwy.eudxrm(1359)), (Exception)ex);
                    }
                    count += hkocwy.eudxrm(0);
                    if (count == hkocwy.eudxrm(2))
                    {
                        WriteBytes(memoryStream, tuple, hkocwy.eudxrm(1));
                        count = hkocwy.eudxrm(1);
                        tuple = (uint) hkocwy.eudxrm(1);
                    }
                }
                if (count == hkocwy.eudxrm(0))
                    throw new FormatException(hknzkg.nwhvvs(hkocxb.eudxrw("", 60336), hkocwy.eudxrm(691)));
                if (count > hkocwy.eudxrm(0))
                {
                    for (int index2 = count; index2 < hkocwy.eudxrm(2); index2 += hkocwy.eudxrm(0))
                    {
                        try
                        {
                            tuple = checked(tuple + unchecked ((uint) hkocwy.eudxrm(151)) * powers[index2]);
                        }
                        catch (OverflowException ex)
                        {
                            throw new FormatException(hknzkg.nwhvvs(hkocxb.eudxrw("", 60556), hkocwy.eudxrm(1360)), (Exception)ex);
                        }
                    }
                    WriteBytes(memoryStream, tuple, hkocwy.eudxrm(2) - count);
                }
                array = memoryStream.ToArray();
            }
            return array;
        }

        /// <summary>
        /// Returns a value that indicates whether a character is a valid digit of this encoding.
        /// </summary>
        /// <param name="character">A character to evaluate.</param>
        /// <returns>true if this character is a valid digit.</returns>
        public bool uiroba(char character)
        {
            return IsValidChar(character);
        }

        /// <summary>
        /// Returns a value that indicates whether a character is a valid digit of this encoding.
        /// </summary>
        /// <param name="character">The character value to evaluate.</param>
        /// <returns><see langword="true"/> if the character is a valid digit; otherwise, <see langword="false"/>.</returns>
        private static bool IsValidChar(char character)
        {
            if (character >= hkocwy.eudxrm(93) && character <= hkocwy.eudxrm(141))
                return hkocwy.eudxrm(0) != 0;
            return character == hkocwy.eudxrm(220);
        }

        /// <summary>
        /// Converts a value to encoded characters and appends them to a <see cref="T:System.Text.StringBuilder"/> instance.
        /// </summary>
        /// <param name="builder">The <see cref="T:System.Text.StringBuilder"/> to append to.</param>
        /// <param name="value">A 32-bit unsigned integer.</param>
        /// <param name="skip">The number of trailing characters to leave out.</param>
        private static void AppendChars(StringBuilder builder, uint value, int skip)
        {
            char[] chArray = new char[hkocwy.eudxrm(2)];
            for (int index = hkocwy.eudxrm(5); index >= hkocwy.eudxrm(1); index -= hkocwy.eudxrm(0))
            {
                chArray[index] = (char) ((int) (value % (uint) hkocwy.eudxrm(154)) + hkocwy.eudxrm(93));
                value /= (uint) hkocwy.eudxrm(154);
            }
            if ((skip != 0 ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
                Array.Resize<char>(ref chArray, hkocwy.eudxrm(2) - skip);
            builder.Append(chArray);
        }

        /// <summary>
        /// Writes the bytes of a value into the specified <see cref="T:System.IO.Stream"/> instance.
        /// </summary>
        /// <param name="stream">The <see cref="T:System.IO.Stream"/> to write to.</param>
        /// <param name="value">A 32-bit unsigned integer.</param>
        /// <param name="skip">The number of trailing bytes to leave out.</param>
        private static void WriteBytes(Stream stream, uint value, int skip)
        {
            stream.WriteByte((byte) (value >> hkocwy.eudxrm(71)));
            if (skip == hkocwy.eudxrm(4))
                return;
            stream.WriteByte((byte) ((int) (value >> hkocwy.eudxrm(35)) & hkocwy.eudxrm(227)));
            if (skip == hkocwy.eudxrm(3))
                return;
            stream.WriteByte((byte) ((int) (value >> hkocwy.eudxrm(11)) & hkocwy.eudxrm(227)));
            if (skip == hkocwy.eudxrm(0))
                return;
            stream.WriteByte((byte) ((int) value & hkocwy.eudxrm(227)));
        }
    }
}
