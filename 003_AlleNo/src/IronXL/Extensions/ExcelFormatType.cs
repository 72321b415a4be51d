/*
 * Defines the kinds of cell format. Each kind says which characters signal it and builds an
 * ExcelFormat for a format string. Five shared instances, one per kind, live in static fields.
 */
namespace IronXL.Extensions
{
    internal abstract class ExcelFormatType
    {
        public static readonly ExcelFormatType General = new GeneralFormatType();
        public static readonly ExcelFormatType Text = new TextFormatType();
        public static readonly ExcelFormatType Date = new DateFormatType();
        public static readonly ExcelFormatType Decimal = new DecimalFormatType();
        public static readonly ExcelFormatType Fraction = new FractionFormatType();
        /// <summary>
        /// Reports whether a character in a format string belongs to this kind.
        /// </summary>
        public abstract bool IsFormatChar(char c);
        public abstract ExcelFormat CreateFormat(string format);
    }
}
