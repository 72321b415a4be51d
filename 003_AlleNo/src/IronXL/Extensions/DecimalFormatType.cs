/*
 * Treats '#', '?' and '0' as the decimal placeholder characters, and wraps a matching format
 * string in an hkobnu.
 */
namespace IronXL.Extensions
{
    internal sealed class DecimalFormatType : ExcelFormatType
    {
        public override bool IsFormatChar(char c)
        {
            return c == '#' || c == '?' || c == '0';
        }
        public override ExcelFormat CreateFormat(string format)
        {
            return new hkobnu(format);
        }
    }
}
