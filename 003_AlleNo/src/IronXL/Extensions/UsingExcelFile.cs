using System;

namespace IronXL.Extensions
{
    internal static class UsingExcelFile
    {
        /// <summary>
        /// Converts a zero-based Excel column index to its title of letters.
        /// Ie. 0 -> "A", 25 -> "Z", 26 -> "AA", etc.
        /// </summary>
        /// <param name="index">the zero-based column index</param>
        /// <returns>column name</returns>
        internal static string GenerateExcelTitle(int index)
        {
            index = index + 1;
            string title = string.Empty;
            while (index > 0)
            {
                int current = (index - 1) % 26;
                index = (index - 1) / 26;
                char ch = Convert.ToChar('A' + current);
                title = ch.ToString() + title;
            }
            return title;
        }

        /// <summary>
        /// Converts an Excel column title to a zero-based Excel column index.
        /// Ie. "AAA" -> 702, "A" -> 0, "B" -> 1, etc.
        /// </summary>
        /// <param name="title">the column title</param>
        /// <returns>the zero-based column index</returns>
        internal static int GenerateCellIndex(string title)
        {
            if (string.IsNullOrEmpty(title))
                throw new ArgumentNullException(nameof(title));
            title = title.ToUpperInvariant();
            int total = 0;

            for (int i = 0; i < title.Length; i++)
            {
                total *= 26;
                total += title[i] - 'A' + 1;
            }
            return total - 1;
        }
    }
}
