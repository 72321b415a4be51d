/*
 * This kind claims no format characters. CreateFormat ignores its argument and returns a new
 * ExcelGeneralFormat each time.
 */
namespace IronXL.Extensions
{
    internal sealed class GeneralFormatType : ExcelFormatType
    {
        public override ExcelFormat CreateFormat(string format)
        {
            return new ExcelGeneralFormat();
        }
        public override bool IsFormatChar(char c)
        {
            return false;
        }
    }
}
