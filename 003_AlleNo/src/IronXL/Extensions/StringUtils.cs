/*
 * Reflows text into fixed-width lines: Wrap removes every line feed, then cuts the joined text
 * into chunks of at most width characters, separated by line feeds.
 */
using System;
using System.Text;

namespace IronXL.Extensions
{
    /// <summary>
    /// String helper functions
    /// </summary>
    internal static class StringUtils
    {
        #region Wrap
        public static string Wrap(string text, int width)
        {
            if ((text == null))
            {
                throw new ArgumentNullException(text);
            }

            if (((0 <= width)
                        == false))
            {
                throw new ArgumentOutOfRangeException("Len must be greater than 0.");
            }
            // Splitting on line feed and joining with an empty string removes only line feeds, so
            // carriage returns stay in the text.
            string[] lines = text.Split(((char)(10)));
            string[] parts;
            parts = lines;
            string joined = string.Join(string.Empty, parts);
            text = joined;
            // A width of zero returns the joined text unbroken, because the loop step would never
            // advance with a width of zero.
            if ((width == 0))
            {
                return text;
            }
            int length;
            length = text.Length;
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            int index;
            for (
            index = 0; (index < length);
            index = (index + width))
            {
                if ((true == (index
                            != 0)))
                {
                    builder.Append(((char)(10)));
                }
                // The last chunk takes only the remaining characters, so "abcdefg" with width 3
                // gives "abc\ndef\ng".
                if (((index + width)
                            < length))
                {
                    builder.Append(text.Substring(index, width));
                }
                else
                {
                    builder.Append(text.Substring(index, (length - index)));
                }
            }
            return builder.ToString();
        }
        #endregion
    }
}
