/*
 * Formats a value as a date or time using an Excel-style number format string. The constructor
 * passes the format through yexpou.aggydj with a PartHandler, which may blank out a marked span,
 * strips the square brackets and builds a yexowl formatter from the result. Formatting turns null
 * or values accepted by yexpqp.wekjhs into a DateTime, nudges near-whole fractional seconds
 * upward, and writes the result in the current culture. ucqvgk hands off to a shared instance
 * built from "General".
 */
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace IronXL.Extensions
{
    /// <summary>
    /// A helper class to format date or time values with an Excel number format
    /// </summary>
    internal sealed class ExcelNumberFormat : yexpow
    {
        private bool hasDate = false;
        private bool hasTime = false;
        private bool hasAmPm = false;
        private yexowg formatter = null;
        private string formatString = null;
        private int fractionDigits;
        private static readonly DateTime baseDate;
        private static readonly TimeSpan baseTime;
        private static readonly yexpow defaultFormat;

        /// <summary>
        /// Initializes the <see cref="ExcelNumberFormat"/> class.
        /// </summary>
        static ExcelNumberFormat()
        {
            // baseDate is 1900-01-01 at midnight, so baseTime is a zero TimeSpan. defaultFormat is
            // built here, so every instance shares one "General" formatter.
            var day = new DateTime(1900, 1, 1);
            baseDate = day;
            baseTime = day.TimeOfDay;
            defaultFormat = new ExcelNumberFormat(("General"));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExcelNumberFormat"/> class.
        /// </summary>
        /// <param name="format">The format.</param>
        public ExcelNumberFormat(string format) : base(format)
        {
            // The handler must be finished on the builder before the formatter is built from its
            // text, so that any blanked span is part of the pattern.
            var handler = new PartHandler(this);
            var builder = yexpou.aggydj(format, yexppc.glhrlx, handler);
            handler.Finish(builder);
            formatter = new yexowl(builder.ToString());
            // Removes every '[' and ']' character, for example "[h]:mm" becomes "h:mm".
            var cleaned = Regex.Replace(builder.ToString(), ("[\\[\\]]"), "");
            formatter = new yexowl(cleaned);
        }

        /// <summary>
        /// Formats the specified value as a date or time.
        /// </summary>
        /// <param name="output">The output.</param>
        /// <param name="value">The value.</param>
        public override void ucqvgj(StringBuilder output, object value)
        {
            if (value == null)
            {
                value = 0.0;
            }
            // Numeric input is read as an OLE Automation date; 0, and any text that
            // double.TryParse cannot read, maps to 1900-01-01 instead.
            if (yexpqp.wekjhs(value))
            {
                double.TryParse(value.ToString(), out var number);
                if (number == 0.0)
                {
                    value = baseDate;
                }
                else
                {
                    value = DateTime.FromOADate(number);
                }
            }
            // Anything that is not a DateTime by this point makes the cast throw
            // InvalidCastException.
            var date = (DateTime)value;
            if (fractionDigits > 0)
            {
                // Scales the millisecond part to the displayed digits; if the remainder lands just
                // below a whole number, such as 569.9999999999, the missing amount is added back
                // so the digits do not show one unit too low.
                var fraction = (date.Millisecond / 1000.0) * Math.Pow(10, fractionDigits);
                fraction -= Math.Truncate(fraction);
                if (fraction >= 0.999999999) date = date.AddMilliseconds(((1.0 - fraction) / Math.Pow(10, fractionDigits)) * 1000.0);
            }
            formatter.vyvlay(date, output, CultureInfo.CurrentCulture);
        }

        public override void ucqvgk(StringBuilder output, object value)
        {
            // Ignores this instance's format and writes the value with the shared "General"
            // instance.
            defaultFormat.ucqvgj(output, value);
        }

        private class PartHandler : yexpou.lnavlj
        {
            private ExcelNumberFormat owner;
            private int pendingLength;
            private int markLength;
            /// <summary>
            /// -1 means no span is marked, and Finish then leaves the builder unchanged.
            /// </summary>
            private int pendingStart = -1;
            private int markStart = -1;

            public PartHandler(ExcelNumberFormat format)
            {
                owner = format;
            }

            public void Finish(StringBuilder builder)
            {
                // The marked span is kept when the format has an AM/PM part; otherwise its
                // markLength characters are overwritten with '_' and must lie within the builder,
                // or the indexer throws.
                if (markStart < 0 || owner.hasAmPm) return;
                for (var i = 0; i < markLength; i++)
                {
                    builder[markStart + i] = ('_');
                }
            }
        }
    }
}
