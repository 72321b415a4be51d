/*
 * Picks .NET date and time patterns from a CultureInfo by style number and joins them into one
 * pattern in the culture's reading order.
 */
using IronXL.Extensions;
using System.Globalization;
using System;
using IronXL;
namespace IronXL.Extensions
{
    internal sealed class DateTimePatterns
    {
        /// <summary>
        /// StyleDefault shares the value 2 with StyleShort.
        /// </summary>
        public const int StyleFull = 0;
        public const int StyleReduced = 1;
        public const int StyleShort = 2;
        public const int StyleShortAlternate = 3;
        public const int StyleDefault = 2;
        public static string GetDateTimePattern(int dateStyle, int timeStyle, System.Globalization.CultureInfo culture)
        {
            string datePattern = GetDatePattern(dateStyle, culture);
            string timePattern = GetTimePattern(timeStyle, culture);
            // Right-to-left cultures put the time pattern first.
            if (culture.TextInfo.IsRightToLeft)
            {
                return timePattern + yexryt.qobowp(264578) + datePattern;
            }
            return datePattern + yexryt.qobowp(264578) + timePattern;
        }

        public static string GetDatePattern(int style, System.Globalization.CultureInfo culture)
        {
            System.Globalization.DateTimeFormatInfo format = culture.DateTimeFormat;
            switch (style)
            {
                // Two fixed replacements run in order, so the second also acts on text the first
                // produced.
                case StyleShortAlternate:
                    return format.ShortDatePattern
                        .Replace(yexryt.qobowp(264604), yexryt.qobowp(264603))
                        .Replace(yexryt.qobowp(264596), yexryt.qobowp(264595));
                case StyleShort:
                    return format.ShortDatePattern;
                case StyleReduced:
                    // Trim removes white space left at either end after the replacement.
                    return format.LongDatePattern.Replace(yexryt.qobowp(264620), yexryt.qobowp(264619)).Trim();
                case StyleFull:
                    return format.LongDatePattern;
                // Any other number, such as 7 or -1, gets the short date.
                default:
                    return format.ShortDatePattern;
            }
        }

        public static string GetTimePattern(int style, System.Globalization.CultureInfo culture)
        {
            System.Globalization.DateTimeFormatInfo format = culture.DateTimeFormat;
            // All other styles, StyleShort included, get the long time pattern.
            if (style == StyleShortAlternate)
            {
                return format.ShortTimePattern;
            }
            return format.LongTimePattern;
        }

    }
}
