/*
 * Renders a value as the General format does. Values that hkobps.hulfcw rejects are written as
 * text, with booleans uppercased. Numbers choose a format string by magnitude and by whether they
 * have a fractional part. For the first two choices, trailing fraction zeros are trimmed, and so
 * are zeros right after the exponent marker and an optional sign.
 */
namespace IronXL.Extensions
{
    internal sealed class ExcelGeneralFormat : ExcelFormat
    {
        public ExcelGeneralFormat() : base(hkocxb.eudxrw("ʯȱȤпŶ̠ʜ", 63699)) { }
        public override void Format(System.Text.StringBuilder builder, object value)
        {
            if (!hkobps.hulfcw(value))
            {
                if (value is bool)
                {
                    builder.Append(value.ToString().ToUpper());
                }
                else
                {
                    builder.Append(value.ToString());
                }
                return;
            }
            double number;
            // The parse result is ignored, so text that does not parse leaves number at 0 and
            // produces "0".
            double.TryParse(value.ToString(), out number);
            if (number == 0.0)
            {
                builder.Append('0');
                return;
            }
            // Decimal exponent of the magnitude; for example, 12345 gives about 4.09, and 0.001
            // gives -3.
            double num = System.Math.Log10(System.Math.Abs(number));
            string format;
            bool flag = true;
            // Magnitudes outside the two bounds take the first format. Fractional values take the
            // second. Whole numbers take the third, which clears flag and skips all trimming.
            if (num > hkocwy.eudxrp(50) || num < hkocwy.eudxrp(86))
            {
                format = hkocxb.eudxrw("ǆǉɌ", 58350);
            }
            else if ((long)number != number)
            {
                format = hkocxb.eudxrw("ǆǉɌǕǮdž", 61614);
            }
            else
            {
                format = hkocxb.eudxrw("ǆǉɌǒ", 59391);
                flag = false;
            }
            builder.Append(number.ToString(format));
            if (!flag)
            {
                return;
            }
            int num2;
            // Positions are taken in the whole builder, so any text it held before this call
            // shifts them. When the marker is present, trimming starts just before its last
            // occurrence; otherwise it starts at the end.
            if (format.StartsWith(hkocxb.eudxrw("˱Ͱ", 57912)))
            {
                num2 = builder.ToString().LastIndexOf(hkocxb.eudxrw("˱Ͱ", 57912)) - 1;
            }
            else
            {
                num2 = builder.Length - 1;
            }
            // Drops trailing zeros walking backwards, then a lone decimal point, so "1.2500"
            // becomes "1.25" and "3.000" becomes "3".
            while (builder[num2] == '0')
            {
                builder.Remove(num2, 1);
                num2--;
            }
            if (builder[num2] == '.')
            {
                builder.Remove(num2, 1);
                num2--;
            }
            string str = builder.ToString();
            num2 = str.LastIndexOf(hkocxb.eudxrw("˱Ͱ", 57912));
            // Stops if the marker is missing (-1) or sits at position 0.
            if (num2 <= 0)
            {
                return;
            }
            num2++;
            // Skips one sign character after the marker, so that only zeros are removed.
            if (str[num2] == hkocwy.eudxrm(97) || str[num2] == hkocwy.eudxrm(10))
            {
                num2++;
            }
            int count = 0;
            // Counts the zeros that follow; digits "005" become "5".
            while (num2 + count < str.Length && str[num2 + count] == '0')
            {
                count++;
            }
            builder.Remove(num2, count);
        }
        /// <summary>
        /// Editing text is identical to display text.
        /// </summary>
        public override void FormatForEditing(System.Text.StringBuilder builder, object value)
        {
            Format(builder, value);
        }
    }
}
