/*
 * Formats a sheet name for use in reference text. When NeedsDelimiting decides the bare name could
 * be misread, the name is wrapped in single quotes and each embedded quote is doubled. That test
 * rejects an empty name, then flags a leading digit, any character IsSpecialChar reports (some
 * characters throw instead), a name shaped like a cell reference that cdklom accepts through
 * CellReference.yiovcy, and the words constructor and prototype. cdklof allocates its own builder
 * and hands off to cdklog, which can also append into a caller's builder.
 */
using NPOI.SS.Util;
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace IronXL.Extensions
{
    internal sealed class hkobav
    {
        private const string LastColumnName = "IV";

        private const int LastColumnNameLength = 2;

        private static readonly string LastRowText;

        private static readonly int LastRowTextLength;

        private const char Delimiter = '\'';

        private const string CellReferencePattern = "^([A-Za-z]+)([0-9]+)$";

        /// <summary>
        /// Private constructor: every member is static, so no instance is needed.
        /// </summary>
        private hkobav()
        {
        }

        public static string cdklof(string rawSheetName)
        {
            // Sizes the builder from the name length plus an extra amount from hkocwy.eudxrm,
            // leaving room for added quotes.
            StringBuilder sb = new StringBuilder(rawSheetName.Length + hkocwy.eudxrm(3));
            cdklog(sb, rawSheetName);
            return sb.ToString();
        }

        public static void cdklog(StringBuilder builder, string rawSheetName)
        {
            if (NeedsDelimiting(rawSheetName))
            {
                builder.Append('\'');
                AppendEscaped(builder, rawSheetName);
                builder.Append('\'');
                return;
            }
            builder.Append(rawSheetName);
        }

        /// <summary>
        /// Copies the name while doubling each single quote, so Bob's becomes Bob''s and cdklog
        /// emits 'Bob''s'.
        /// </summary>
        private static void AppendEscaped(StringBuilder builder, string rawSheetName)
        {
            int length = rawSheetName.Length;
            int index = 0;
            while (true)
            {
                if (index >= length)
                {
                    return;
                }
                char c = rawSheetName[index];
                if (c == '\'')
                {
                    builder.Append('\'');
                }
                builder.Append(c);
                index++;
            }
        }

        /// <summary>
        /// Order matters: the empty check comes first so later reads of position 0 are valid, and a
        /// character IsSpecialChar rejects makes this method throw rather than return.
        /// </summary>
        private static bool NeedsDelimiting(string rawSheetName)
        {
            int length = rawSheetName.Length;
            if (length < 1)
            {
                throw new Exception("Sheet name must not be empty");
            }
            if (char.IsDigit(rawSheetName[0]))
            {
                return true;
            }
            for (int i = 0; i < length; i++)
            {
                if (IsSpecialChar(rawSheetName[i]))
                {
                    return true;
                }
            }
            // Only names that start with a letter and end with a digit can look like a reference,
            // so the regex is skipped otherwise; for example A1 goes on to cdklon.
            if (char.IsLetter(rawSheetName[0]) && char.IsDigit(rawSheetName[length - 1]))
            {
                if (cdklon(rawSheetName))
                {
                    return true;
                }
            }
            if (IsReservedName(rawSheetName))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares the first character against values from hkocwy.eudxrm before any string
        /// comparison; only constructor or prototype, in any letter case, give true.
        /// </summary>
        private static bool IsReservedName(string rawSheetName)
        {
            char firstChar = rawSheetName[0];
            if (firstChar > hkocwy.eudxrm(151))
            {
                if (firstChar == hkocwy.eudxrm(199))
                {
                    return "constructor".Equals(rawSheetName, StringComparison.OrdinalIgnoreCase);
                }
                if (firstChar == hkocwy.eudxrm(296))
                {
                    return "prototype".Equals(rawSheetName, StringComparison.OrdinalIgnoreCase);
                }
                return false;
            }
            if (firstChar == hkocwy.eudxrm(143))
            {
                return "constructor".Equals(rawSheetName, StringComparison.OrdinalIgnoreCase);
            }
            if (firstChar == hkocwy.eudxrm(151))
            {
                return "prototype".Equals(rawSheetName, StringComparison.OrdinalIgnoreCase);
            }
            return false;
        }

        private static bool IsSpecialChar(char ch)
        {
            if (char.IsLetterOrDigit(ch))
            {
                return false;
            }
            // Non-alphanumeric characters are classed by their offset from a base value: offsets
            // 0, 1 and 4 throw, 2 and 3 need quoting, and for other offsets only two specific
            // characters are allowed bare.
            switch (ch - hkocwy.eudxrm(29))
            {
                case 0:
                case 1:
                case 4:
                    throw new Exception("Names may not contain any \"" + hkobqa.pmrngj(ch) + "\" characters");
                case 2:
                case 3:
                    return true;
                default:
                    if (ch == hkocwy.eudxrm(30) || ch == hkocwy.eudxrm(44))
                    {
                        return false;
                    }
                    return true;
            }
        }

        public static bool cdklom(string columnText, string rowText)
        {
            return CellReference.yiovcy(columnText, rowText, hkoauz.gpaknu);
        }

        public static bool cdklon(string rawSheetName)
        {
            // A fresh Regex is built on each call; a match such as AB12 splits into column text AB
            // and row text 12 for cdklom.
            Regex regex = new Regex("^([A-Za-z]+)([0-9]+)$");
            if (regex.IsMatch(rawSheetName))
            {
                Match match = regex.Matches(rawSheetName)[0];
                string columnText = match.Groups[1].Value;
                string rowText = match.Groups[2].Value;
                return cdklom(columnText, rowText);
            }
            return false;
        }

        static hkobav()
        {
            // Invariant culture keeps the digits of LastRowText independent of the current locale.
            int lastRow = hkocwy.eudxrm(214);
            LastRowText = lastRow.ToString(CultureInfo.InvariantCulture);
            LastRowTextLength = LastRowText.Length;
        }
    }
}
