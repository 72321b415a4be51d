// Stand-in for RA.DATA.Types.HSDate of the RA.IO.Helper library (another program's DLL that can't be had):
// a date written in the Solar Hijri calendar by the tokens YYYY MM DD HH mm ss ffff; all other text stays literal.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace RA.DATA.Types
{
    public class HSDate
    {
        private static readonly PersianCalendar calendar = new PersianCalendar();
        private readonly DateTime date;

        public HSDate(DateTime date)
        {
            this.date = date;
        }

        public static HSDate Now
        {
            get { return new HSDate(DateTime.Now); }
        }

        public string ToString(string format)
        {
            int year = calendar.GetYear(date), month = calendar.GetMonth(date), day = calendar.GetDayOfMonth(date);
            return Regex.Replace(format, "YYYY|MM|DD|HH|mm|ss|ffff", m =>
            {
                switch (m.Value)
                {
                    case "YYYY": return year.ToString("0000");
                    case "MM": return month.ToString("00");
                    case "DD": return day.ToString("00");
                    case "HH": return date.Hour.ToString("00");
                    case "mm": return date.Minute.ToString("00");
                    case "ss": return date.Second.ToString("00");
                    default: return (date.Ticks / 1000 % 10000).ToString("0000");
                }
            });
        }
    }
}
