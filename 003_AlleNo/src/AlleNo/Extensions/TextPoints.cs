/*
 * Converts between strings and byte arrays, either mapping each byte to the char with the same
 * code or going through the ASCII encoding.
 */
using System;
using System.Text;

namespace AlleNo.Extensions
{
    internal abstract class TextPoints
    {
        public static string GetString(byte[] original)
        {
            char[] chars = new char[original.Length];
            for (int i = 0; i < chars.Length; i++)
            {
                chars[i] = Convert.ToChar(original[i]);
            }

            return new String(chars);
        }

        public static byte[] GetByte(string original)
        {
            byte[] characters = new byte[original.Length];
            for (int i = 0; i < characters.Length; i++)
            {
                // Throws OverflowException for any char above 255, so only text in that range
                // round-trips.
                characters[i] = Convert.ToByte(original[i]);
            }

            return characters;
        }

        public static string GetStringASCII(byte[] original)
        {
            // Bytes above 127 decode as '?' here, unlike GetString.
            return Encoding.ASCII.GetString(original, 0, (original.Length));
        }

        public static byte[] GetBytesASCII(string original)
        {
            return Encoding.ASCII.GetBytes(original);
        }
    }
}
