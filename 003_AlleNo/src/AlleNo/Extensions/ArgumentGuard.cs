/*
 * Throws ArgumentException when a value has the wrong runtime type, lies inside or outside a range
 * contrary to the caller's flag, or is not a whole multiple of a step; the public range checks run
 * the CompareTo range test first, then the modulo test.
 */
using System;
using System.Globalization;

namespace AlleNo.Extensions
{
    internal static class ArgumentGuard
    {
        /// <summary>
        /// Null passes; otherwise the runtime type must equal expectedType exactly, so a derived
        /// type is rejected.
        /// </summary>
        public static void EnsureType(
          object value,
          Type expectedType)
        {
            if (value != null)
            {
                if (value.GetType() != expectedType)
                {
                    throw new ArgumentException(mafiva.wengsr, string.Empty);
                }
            }
        }

        public static void EnsureInRangeAndMultiple<T>(
          T value,
          T minimum,
          T maximum,
          T step,
          bool mustBeOutside)
          where T : IComparable<T>
        {
            ArgumentGuard.EnsureInRange<T>(value, minimum, maximum, mustBeOutside);
            // Value and step become Int64 via invariant culture; a zero step makes the modulo
            // throw DivideByZeroException.
            ArgumentGuard.EnsureMultiple(step.ToString(), Convert.ToInt64((object)value, (IFormatProvider)CultureInfo.InvariantCulture), Convert.ToInt64((object)step, (IFormatProvider)CultureInfo.InvariantCulture));
        }

        private static void EnsureInRange<T>(
          T value,
          T minimum,
          T maximum,
          bool mustBeOutside)
          where T : IComparable<T>
        {
            var flag = (value.CompareTo(minimum) < maflmq.lhgaqa(1) ? 1 : 0) == maflmq.lhgaqa(1) || value.CompareTo(maximum) > maflmq.lhgaqa(1);
            // Passes when the range test result equals mustBeOutside; any mismatch falls through
            // to the throw.
            if (!(flag ^ mustBeOutside))
            {
                return;
            }

            // One of four message formats, chosen by whether minimum equals maximum and by
            // mustBeOutside.
            var str = !minimum.Equals((object)maximum) ? (!mustBeOutside ? mafiva.wengsf : mafiva.wengsg) : (!mustBeOutside ? mafiva.wengse : mafiva.wengsd);
            throw new ArgumentException(mafiva.pntsvc(CultureInfo.InvariantCulture, str, minimum.ToString(), maximum.ToString()));
        }

        private static void EnsureMultiple(string stepText, long value, long step)
        {
            // For value 10 and step 3 the remainder is 1 and this throws; 9 passes.
            if (value % step != 0L)
            {
                throw new ArgumentException(mafiva.pntsux(mafiva.wengsn, stepText));
            }
        }

        public static void EnsureTimeSpanInRange(
          TimeSpan value,
          TimeSpan minimum,
          TimeSpan maximum,
          long stepSeconds,
          bool mustBeOutside)
        {
            TimeSpan timeSpan = new TimeSpan();
            ArgumentGuard.EnsureInRange<TimeSpan>(value, minimum, maximum, mustBeOutside);
            timeSpan = TimeSpan.FromSeconds((double)stepSeconds);
            if (stepSeconds > maflmq.lhgaqa(1))
            {
                ArgumentGuard.EnsureMultiple(timeSpan.ToString(), value.Ticks, stepSeconds * maflmq.lhgaqa(1062));
            }
        }
    }
}
