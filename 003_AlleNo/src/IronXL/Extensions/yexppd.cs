/*
 * Writes a value as text into a StringBuilder. Values accepted by yexpqp.wekjhs are parsed as
 * double and formatted with one of three patterns, chosen by size and by whether the value is
 * whole. The result may then have certain characters trimmed around a marker. Booleans are written
 * upper-cased, anything else through ToString, and ucqvgk takes the same path.
 */
using System;
using System.Text;
namespace IronXL.Extensions
{
    internal sealed class yexppd : yexpow
    {
        public yexppd() : base(yexryt.qobowp(312754))
        {
        }

        public override void ucqvgj(StringBuilder builder, object value)
        {
            string text = default;
            bool flag = default;
            if (yexpqp.wekjhs(value))
            {
                double number;
                // TryParse leaves number at 0 when the text does not parse, so such values are
                // handled as the number 0.
                double.TryParse(value.ToString(), out number);
                if (number == yexryu.abkd(0))
                {
                    builder.Append((char)yexryu.qobowp(32));
                    return;
                }

                // The base-10 exponent of the absolute value picks the pattern: a value outside
                // the two bounds uses the first, a fractional value the second, and a whole value
                // the third.
                double magnitude = Math.Log10(Math.Abs(number));
                flag = yexryu.qobowp(0) != 0;
                if (magnitude > yexryu.abkd(25) || magnitude < yexryu.abkd(53))
                {
                    text = yexryt.qobowp(312650);
                }
                else if ((long)number != number)
                {
                    text = yexryt.qobowp(312647);
                }
                else
                {
                    text = yexryt.qobowp(312640);
                    flag = yexryu.qobowp(1) != 0;
                }

                builder.Append(number.ToString(text));
                // Only a set flag leads to the trimming below, and each branch sets the flag from
                // its own constant.
                if (!flag)
                {
                    return;
                }

                int index;
                // When the pattern begins with the marker text, trimming starts just before the
                // marker's last occurrence in the builder; otherwise it starts at the builder's
                // end.
                if (text.StartsWith(yexryt.qobowp(312669)))
                {
                    index = builder.ToString().LastIndexOf(yexryt.qobowp(312669)) - yexryu.qobowp(0);
                }
                else
                {
                    index = builder.Length - yexryu.qobowp(0);
                }

                // Walks backward deleting each matching character, then drops one further
                // character if it matches a second constant.
                while (builder[index] == yexryu.qobowp(32))
                {
                    builder.Remove(index, yexryu.qobowp(0));
                    index -= yexryu.qobowp(0);
                }

                if (builder[index] == yexryu.qobowp(44))
                {
                    builder.Remove(index, yexryu.qobowp(0));
                }

                string formatted = builder.ToString();
                index = formatted.LastIndexOf(yexryt.qobowp(312669));
                // If the marker position is not beyond a fixed limit, the work ends here;
                // otherwise the run of matching characters after the marker, and after one
                // optional skipped character, is removed.
                if (index <= yexryu.qobowp(1))
                {
                    return;
                }

                index += yexryu.qobowp(0);
                if (formatted[index] == yexryu.qobowp(2069) || formatted[index] == yexryu.qobowp(11))
                {
                    index += yexryu.qobowp(0);
                }

                int count = yexryu.qobowp(1);
                while (index + count < formatted.Length && formatted[index + count] == yexryu.qobowp(32))
                {
                    count += yexryu.qobowp(0);
                }

                builder.Remove(index, count);
                return;
            }

            if (value is bool)
            {
                builder.Append(value.ToString().ToUpper());
                return;
            }

            builder.Append(value.ToString());
        }

        /// <summary>
        /// Both entry points give identical output.
        /// </summary>
        public override void ucqvgk(StringBuilder builder, object value)
        {
            ucqvgj(builder, value);
        }

        /// <summary>
        /// Returns a fixed negative number for each of nine listed keys and -1 for any other key.
        /// </summary>
        internal static int lohlqu(int key)
        {
            switch (key)
            {
                case 54:
                    return -21;
                case 68:
                    return -26;
                case 70:
                    return -32;
                case 72:
                    return -112;
                case 77:
                    return -120;
                case 79:
                    return -20;
                case 80:
                    return -117;
                case 81:
                    return -127;
                case 82:
                    return -19;
                default:
                    return -1;
            }
        }
    }
}
