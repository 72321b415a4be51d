/*
 * Computes the fraction of a year between two whole-day serial numbers under one of five day-count
 * bases (0 to 4). Calculate checks the basis, drops any time part, returns 0 for the same day and
 * orders the two days, then calls the matching BasisN method. Bases 0 and 4 turn each serial into
 * a SimpleDate, adjust the day-of-month values and count 30-day months in a 360-day year through
 * Evaluate. Basis 1 divides the elapsed days by 365, 366 or an average year length. Bases 2 and 3
 * divide the raw day difference by 360 or 365.
 */
using System;
using NPOI.SS.Formula.Eval;

namespace IronXL.Extensions
{
    /// Helper functions to calculate the fraction of a year between two date values
    internal sealed class ExcelDateHelper
    {
        private const int MillisecondsPerHour = 3600000;
        private const int MillisecondsPerDay = 86400000;
        private const int DaysInYear = 365;
        private const int DaysInLeapYear = 366;
        /// <summary>
        /// 31 and 30 drive the day adjustments of bases 0 and 4, while 28 and 29 are the February
        /// lengths returned by GetLastDayOfMonth.
        /// </summary>
        private const int LongMonthLength = 31;
        private const int ShortMonthLength = 30;
        private const int ShortFebruaryLength = 28;
        private const int LongFebruaryLength = 29;

        /// <summary>
        /// Returns a non-negative fraction, because the serials are floored to whole days and
        /// ordered before dispatch, so the order of the arguments does not matter.
        /// </summary>
        public static double Calculate(double startDate, double endDate, int basis)
        {
            // Only bases 0 through 4 are accepted, so the default branch of the switch below
            // cannot be reached from this method.
            if (basis < 0 || basis >= 5)
            {
                throw new EvaluationException(yexpmp.ueddvp);
            }
            int end;
            var start = (int)Math.Floor(startDate);
            // The same whole day after flooring, such as 100.2 and 100.9, gives exactly 0 without
            // building any dates.
            if (start == (end = (int)Math.Floor(endDate))) return (0);
            if (start > end)
            {
                //Swap the values so that the date value that is smaller is in 'start'
                var t = start;
                start = end;
                end = t;
            }
            switch (basis)
            {
                case 0: return Basis0(start, end);
                case 1: return Basis1(start, end);
                case 2: return Basis2(start, end);
                case 3: return Basis3(start, end);
                case 4: return Basis4(start, end);
                default:
                    throw new InvalidOperationException(("invalid method code"));
            }
        }

        /// <summary>
        /// Applies the rules in order, and only the first matching rule changes the days: a 31st
        /// start becomes 30, a 31st end becomes 30 only if the start was a 30th or 31st, and
        /// otherwise a start on the last day of February becomes 30.
        /// </summary>
        public static double Basis0(int startDate, int endDate)
        {
            var start = CreateDate(startDate);
            var end = CreateDate(endDate);
            var startDay = start.Day;
            var endDay = end.Day;
            if (startDay == LongMonthLength && endDay == LongMonthLength)
            {
                startDay = ShortMonthLength;
                endDay = ShortMonthLength;
            }
            else if (startDay == LongMonthLength)
            {
                startDay = ShortMonthLength;
            }
            else if (startDay == ShortMonthLength && endDay == LongMonthLength)
            {
                endDay = ShortMonthLength;
            }
            else if (start.Month == SimpleDate.February && IsLastDayOfMonth(start))
            {
                startDay = ShortMonthLength;
                if (end.Month == SimpleDate.February && IsLastDayOfMonth(end))
                {
                    endDay = ShortMonthLength;
                }
            }
            return Evaluate(start, end, startDay, endDay);
        }

        /// <summary>
        /// Measures the actual elapsed days from the tick difference and divides them by a year
        /// length that depends on how far apart the dates are.
        /// </summary>
        public static double Basis1(int startDate, int endDate)
        {
            var start = CreateDate(startDate);
            var end = CreateDate(endDate);
            // For example, 2019-06-01 to 2020-03-01 is less than a year apart, the end year is a
            // leap year and the end month is March, so the divisor is 366.
            var yearLength = IsGreaterThanOneYear(start, end) ? AverageYearLength(start.Year, end.Year) : ShouldCountFeb29(start, end) ? 366d : 365d;
            return DateDiff(start.Ticks, end.Ticks) / yearLength;
        }

        public static double Basis2(int startDate, int endDate)
        {
            // For example, serials 90 apart give 90 / 360 = 0.25.
            return (endDate - startDate) / 360.0;
        }

        public static double Basis3(double startDate, double endDate)
        {
            return (endDate - startDate) / 365.0;
        }

        /// <summary>
        /// Unlike basis 0, every 31st is moved to 30 on either side, whatever the other day is, and
        /// February is never adjusted.
        /// </summary>
        public static double Basis4(int startDate, int endDate)
        {
            var start = CreateDate(startDate);
            var end = CreateDate(endDate);
            var startDay = start.Day;
            var endDay = end.Day;
            if (startDay == LongMonthLength) startDay = ShortMonthLength;
            if (endDay == LongMonthLength) endDay = ShortMonthLength;
            return Evaluate(start, end, startDay, endDay);
        }

        private static double Evaluate(SimpleDate start, SimpleDate end, int startDay, int endDay)
        {
            // Treats each month as 30 days, so 2020-01-30 to 2020-03-30 gives (0*360 + 2*30 + 0) /
            // 360 = 0.1667.
            return ((end.Year - start.Year) * 360 + (end.Month - start.Month) * ShortMonthLength + (endDay - startDay)) / 360.0;
        }

        private static bool IsLastDayOfMonth(SimpleDate date)
        {
            // Checking for day 28 or later first skips the month lookup for most days.
            return date.Day >= ShortFebruaryLength && date.Day == GetLastDayOfMonth(date);
        }

        private static int GetLastDayOfMonth(SimpleDate date)
        {
            switch (date.Month)
            {
                // Month 2 ends up here, and so does any value outside 1 to 12.
                default:
                    if (IsLeapYear(date.Year))
                        return (LongFebruaryLength);
                    else
                        return (ShortFebruaryLength);
                case 4:
                case 6:
                case 9:
                case 11:
                    return (ShortMonthLength);
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    return (LongMonthLength);
            }

        }

        /// <summary>
        /// For spans of up to a year, decides whether the year counts as 366 days: yes for a leap
        /// start year if both dates share that year or the start falls in January or February,
        /// otherwise yes for a leap end year if the end is after February or on February 29.
        /// </summary>
        private static bool ShouldCountFeb29(SimpleDate start, SimpleDate end)
        {
            var startLeap = IsLeapYear(start.Year);
            if (startLeap && start.Year == end.Year) return (true);
            var endLeap = IsLeapYear(end.Year);
            if (!startLeap && !endLeap) return (false);
            if (startLeap)
            {
                return start.Month == SimpleDate.January || start.Month == SimpleDate.February;
            }
            switch (end.Month)
            {
                case SimpleDate.January:
                    return (false);
                case SimpleDate.February:
                    return end.Day == LongFebruaryLength;
                default:
                    return (true);
            }
        }

        private static double DateDiff(long start, long end)
        {
            return new TimeSpan(end - start).TotalDays;
        }

        /// <summary>
        /// Averages the lengths of every calendar year from startYear to endYear, both included;
        /// 2019 to 2021 gives (365 + 366 + 365) / 3 = 365.33.
        /// </summary>
        private static double AverageYearLength(int startYear, int endYear)
        {

            var days = 0;
            var year = startYear;
            while (year <= endYear)
            {
                days += DaysInYear;
                if (IsLeapYear(year))
                    days++;
                ++year;
            }
            var divs = endYear - startYear + 1;

            return days / (double)divs;
        }

        /// <summary>
        /// Gregorian rule: 2024 is a leap year, 1900 is not because it divides by 100 and not by
        /// 400, and 2000 is because it divides by 400.
        /// </summary>
        private static bool IsLeapYear(int year)
        {
            if (year % 4 != 0) return (false);
            if (year % 100 != 0) return (true);

            return (year % 400 != 0) ? false : true;
        }

        /// <summary>
        /// An exact one-year gap, such as 2019-03-10 to 2020-03-10, returns false, so that span
        /// uses the 365 or 366 divisor instead of an average.
        /// </summary>
        private static bool IsGreaterThanOneYear(SimpleDate start, SimpleDate end)
        {
            if (start.Year == end.Year) return (false);
            if (start.Year + 1 != end.Year) return (true);
            if (start.Month > end.Month) return (false);
            if (start.Month < end.Month) return (true);
            return start.Day < end.Day;
        }

        /// <summary>
        /// Starts from the current time and passes it by reference to yexoxv.ssmiyv together with
        /// the serial; only the DateTime left in day afterwards is kept.
        /// </summary>
        private static SimpleDate CreateDate(int serial)
        {
            var day = DateTime.Now;
            yexoxv.ssmiyv(ref day, serial, 0, false, false);
            return new SimpleDate(day);
        }

        /// <summary>
        /// A snapshot of the calendar parts and ticks of a DateTime, so the basis methods can
        /// compare the fields directly.
        /// </summary>
        private class SimpleDate
        {
            public const int January = 1;
            public const int February = 2;
            public int Year;
            public int Month;
            public int Day;
            public long Ticks;

            public SimpleDate(DateTime date)
            {
                Year = date.Year;
                Month = date.Month;
                Day = date.Day;
                Ticks = date.Ticks;
            }


        }
    }
}
