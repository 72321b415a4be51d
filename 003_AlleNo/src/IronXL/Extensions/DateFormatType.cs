/*
 * Decides which characters mark a date format and builds the date formatter. A character qualifies
 * if it equals one fixed character, or if it is a letter no higher than a fixed bound.
 */
namespace IronXL.Extensions
{
    internal sealed class DateFormatType : ExcelFormatType
    {
        public override bool IsFormatChar(char c)
        {
            if (c == hkocwy.eudxrm(42))
            {
                return true;
            }
            // Letters above this bound are rejected, so only letters up to the bound count.
            if (c <= hkocwy.eudxrm(249))
            {
                return char.IsLetter(c);
            }
            return false;
        }
        public override ExcelFormat CreateFormat(string format)
        {
            return new hkobnt(format);
        }
    }
}
