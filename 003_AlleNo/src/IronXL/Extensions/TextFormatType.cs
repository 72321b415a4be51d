/*
 * This kind claims no format characters, and wraps a format string in an hkoboh when asked.
 */
namespace IronXL.Extensions
{
    internal sealed class TextFormatType : ExcelFormatType
    {
        public override ExcelFormat CreateFormat(string format)
        {
            return new hkoboh(format);
        }
        public override bool IsFormatChar(char c)
        {
            return false;
        }
    }
}
