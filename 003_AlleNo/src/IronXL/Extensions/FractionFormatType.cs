/*
 * Treats '/' as the only fraction-format character, and wraps a matching format string in an
 * hkoboi.
 */
namespace IronXL.Extensions
{
    internal sealed class FractionFormatType : ExcelFormatType
    {
        public override bool IsFormatChar(char c)
        {
            return c == '/';
        }
        public override ExcelFormat CreateFormat(string format)
        {
            return new hkoboi(format);
        }
    }
}
