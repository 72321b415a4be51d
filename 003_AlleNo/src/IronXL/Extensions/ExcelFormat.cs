/*
 * Base for cell formatters that keeps the format string it was built from. Subclasses write their
 * output into a StringBuilder. The string overloads each make a fresh builder, call the subclass's
 * writer and return its text. ToString gives back the stored format string unchanged.
 */
using System.Globalization;

namespace IronXL.Extensions
{
    internal abstract class ExcelFormat
    {
        /// <summary>
        /// One culture object shared by every formatter, looked up once when the type is first
        /// used.
        /// </summary>
        public static readonly CultureInfo FormatCulture = CultureInfo.GetCultureInfo(hkocxb.eudxrw("ŀȤɯƭɲȤYǿȿҦźʾhƷѧƳƻȧǳŭҦвȻͳƷйƩѩƱҲǴ", 61430));
        protected string formatString;
        public abstract void Format(System.Text.StringBuilder builder, object value);
        public abstract void FormatForEditing(System.Text.StringBuilder builder, object value);
        public ExcelFormat(string format)
        {
            formatString = format;
        }
        public string Format(object value)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            Format(builder, value);
            return builder.ToString();
        }
        public string FormatForEditing(object value)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            FormatForEditing(builder, value);
            return builder.ToString();
        }
        private static string Quote(string text)
        {
            // Puts the same delimiter on both sides of the text.
            return hkocxb.eudxrw("Ș", 58593) + text + hkocxb.eudxrw("Ș", 58593);
        }
        public override string ToString()
        {
            return formatString;
        }
    }
}
