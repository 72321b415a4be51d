/*
 * Static helpers that reproduce spreadsheet math functions on doubles: rounding, aggregates,
 * ceiling, factorial, modulo, hyperbolic functions and sums over paired arrays. All members are
 * static, and the only shared state is the read-only sentinel fields, which are filled once at
 * type initialization from yexryu. The three rounding methods check their input in the same order:
 * NaN or infinity returns ErrorValue, PassThroughValue comes back unchanged, and SmallestValue
 * gets its own answer before normal rounding. ROUNDUP and ROUNDDOWN round the magnitude and then
 * restore the sign through ROUNDSIGN, and COMBIN divides by FACT.
 */
using System;

namespace IronXL.Extensions
{
    /// <summary>
    /// Math helpers used by the spreadsheet formula functions.
    /// </summary>
    internal sealed class ExcelMath
    {
        /// <summary>
        /// Methods return and compare these fields, so callers should test results against the
        /// fields rather than against literals.
        /// </summary>
        private static readonly double ErrorValue = yexryu.abkd(23);
        private static readonly double PassThroughValue = yexryu.abkd(27);
        private static readonly double SmallestValue = yexryu.abkd(45);
        private static readonly double MaxStartValue = yexryu.abkd(21);
        private static readonly double FactorialOverflowValue = yexryu.abkd(22);
        private static readonly int FactorialLimit = yexryu.qobowp(1187);

        /// <summary>
        /// The private constructor leaves only the static members usable.
        /// </summary>
        private ExcelMath()
        {
        }

        //round to the decimals specified
        public static double ROUND(double val, int decim)
        {
            if (double.IsNaN(val) || double.IsInfinity(val))
            {
                return ErrorValue;
            }
            if (val == PassThroughValue)
            {
                return PassThroughValue;
            }
            if (val == SmallestValue)
            {
                return 0;
            }

            // Rounding goes through decimal, and midpoints move away from zero, so ROUND(2.5,0) is
            // 3 and ROUND(-2.5,0) is -3; a val outside decimal's range throws OverflowException.
            if (decim >= 0)
            {
                return (double)Math.Round((decimal)val, decim, MidpointRounding.AwayFromZero);
            }

            // Negative decim rounds at tens, hundreds and so on: ROUND(1250,-2) gives
            // 1250/100=12.5, which rounds to 13, then times 100 gives 1300.
            int scale = (int)Math.Pow(10, Math.Abs(decim));
            return (double)(Math.Round((decimal)val / scale, MidpointRounding.AwayFromZero) * scale);
        }

        //Excel ROUNDUP function
        public static double ROUNDUP(double val, int decim)
        {
            if (double.IsNaN(val) || double.IsInfinity(val))
            {
                return ErrorValue;
            }
            if (val == PassThroughValue)
            {
                return PassThroughValue;
            }
            if (val == SmallestValue)
            {
                // Builds 10^-decim by repeated division, so decim 3 gives 0.001, and any decim of
                // 0 or less gives 1.0.
                double result = 1.0;
                for (; decim > 0; decim--)
                {
                    result /= 10.0;
                }
                return result;
            }

            if (decim != 0)
            {
                // A magnitude that is already whole at this scale is kept; otherwise adding 0.5
                // pushes it to the next integer. ROUNDUP(3.141,2): 314.1 becomes 315, divided by
                // 100 gives 3.15. ROUNDUP(-1234,-2): 12.34 becomes 13, giving -1300.
                double scale = Math.Pow(10, decim);
                double tmpVal = Math.Abs(val * scale);
                return ROUNDSIGN(val) * ((tmpVal == (long)tmpVal) ? tmpVal / scale : Math.Round(tmpVal + 0.5) / scale);
            }

            double absVal = Math.Abs(val);
            // Whole magnitudes stay; otherwise truncate and add one, so -2.1 becomes -3.
            return ROUNDSIGN(val) * ((absVal == (long)absVal) ? absVal : (long)absVal + 1);
        }

        //Excel ROUNDDOWN function
        public static double ROUNDDOWN(double val, int decim)
        {
            if (double.IsNaN(val) || double.IsInfinity(val))
            {
                return ErrorValue;
            }
            if (val == PassThroughValue)
            {
                return PassThroughValue;
            }
            if (val == SmallestValue)
            {
                return 0;
            }

            if (decim == 0)
            {
                // The long cast truncates toward zero, so -2.7 gives -2.
                return (long)val;
            }

            double scale = Math.Pow(10, decim);
            // Subtracting 0.5 and then rounding away from zero truncates: 314.9 minus 0.5 is
            // 314.4, giving 3.14. An exact 314.0 becomes 313.5, which rounds back to 314, so whole
            // values survive.
            return ROUNDSIGN(val) * Math.Round(Math.Abs(val) * scale - 0.5, MidpointRounding.AwayFromZero) / scale;
        }

        /// <summary>
        /// NaN fails both comparisons and yields 1.
        /// </summary>
        public static short ROUNDSIGN(double val)
        {
            return (short)((val == 0) ? 0 : (val < 0) ? -1 : 1);
        }

        public static double AVERAGE(double[] values)
        {
            double sum = 0;
            for (int i = 0, length = values.Length; i < length; i++)
            {
                sum += values[i];
            }
            // An empty array gives 0/0, which is NaN.
            return sum / values.Length;
        }

        public static double SUM(double[] values)
        {
            double sum = 0;
            for (int i = 0, length = values.Length; i < length; i++)
            {
                sum += values[i];
            }
            return sum;
        }

        public static double SUMSQ(double[] values)
        {
            double sum = 0;
            for (int i = 0, length = values.Length; i < length; i++)
            {
                sum += values[i] * values[i];
            }
            return sum;
        }

        public static double PRODUCT(double[] values)
        {
            // A null or empty input returns 0, not the empty product 1.
            double result = 0;
            if (values == null || values.Length == 0)
            {
                return result;
            }

            result = 1.0;
            for (int i = 0, length = values.Length; i < length; i++)
            {
                result *= values[i];
            }
            return result;
        }

        public static double MAX(double[] values)
        {
            // The result never falls below MaxStartValue, and an empty array returns it unchanged.
            double result = MaxStartValue;
            for (int i = 0, length = values.Length; i < length; i++)
            {
                result = Math.Max(result, values[i]);
            }
            return result;
        }

        //Excel CEILING function
        public static double CEILING(double val, double significance)
        {
            // Opposite signs give ErrorValue. CEILING(2.1,0.5): 4.2 becomes 5, and 5 times 0.5
            // gives 2.5. CEILING(-2.1,-0.5) gives -2.5.
            if (val < 0 && significance > 0)
            {
                return ErrorValue;
            }
            if (val > 0 && significance < 0)
            {
                return ErrorValue;
            }

            return (val == 0 || significance == 0) ? 0 : Math.Ceiling(val / significance) * significance;
        }

        public static double FACT(int val)
        {
            double result = 1.0;
            // The limit is checked before the negative case. FACT(0) is 1 and FACT(5) is 120.
            if (val > FactorialLimit)
            {
                return FactorialOverflowValue;
            }
            if (val < 0)
            {
                return ErrorValue;
            }

            for (int i = 1; i <= val; i++)
            {
                result *= i;
            }
            return result;
        }

        public static double MOD(double val, double divisor)
        {
            if (divisor == 0)
            {
                return ErrorValue;
            }

            // With differing signs, the result is shifted to take the divisor's sign. MOD(-7,3):
            // -7%3=-1, plus 3 gives 2, and 2%3 is 2. MOD(7,-3) gives -2.
            if (ROUNDSIGN(val) == ROUNDSIGN(divisor))
            {
                return val % divisor;
            }
            return (val % divisor + divisor) % divisor;
        }

        public static double ACOSH(double val)
        {
            // Computes ln(x+sqrt(x²-1)); for x below 1 the square root is NaN.
            return Math.Log(Math.Sqrt(Math.Pow(val, 2) - 1) + val);
        }

        public static double ASINH(double val)
        {
            return Math.Log(Math.Sqrt(val * val + 1) + val);
        }

        public static double ATANH(double val)
        {
            // At x=1 this divides by zero; for |x|>1 the log argument is negative, which gives
            // NaN.
            return (Math.Log((1 + val) / (1 - val)) / 2);
        }

        public static double COSH(double val)
        {
            double positive = Math.Pow(Math.E, val);
            double negative = Math.Pow(Math.E, -1 * val);
            return ((positive + negative) / 2);
        }

        public static double SINH(double val)
        {
            double positive = Math.Pow(Math.E, val);
            double negative = Math.Pow(Math.E, -1 * val);
            return ((positive - negative) / 2);
        }

        /// <summary>
        /// Each inner array is one operand, and the column count comes from the first array.
        /// [[1,2],[3,4]] gives 1*3+2*4=11. A shorter later array or an empty outer array throws,
        /// and the catch returns ErrorValue; extra entries in longer arrays are ignored.
        /// </summary>
        public static double SUMPRODUCT(double[][] val)
        {
            double num = 0;
            try
            {
                int rows = val.Length;
                // cols
                for (int j = 0, cols = val[0].Length; j < cols; j++)
                {
                    double x = 1.0;
                    // rows
                    for (int k = 0; k < rows; k++)
                    {
                        x *= val[k][j];
                    }
                    num += x;
                }
            }
            catch (IndexOutOfRangeException)
            {
                num = ErrorValue;
            }
            return num;
        }

        public static double SUMX2MY2(double[] val, double[] val1)
        {
            double num = 0;
            try
            {
                for (int i = 0, length = val.Length; i < length; i++)
                {
                    // (a+b)(a-b) equals a²-b². The length comes from val, so a shorter val1 gives
                    // ErrorValue and a longer one is ignored.
                    num += (val[i] + val1[i]) * (val[i] - val1[i]);
                }
            }
            catch (IndexOutOfRangeException)
            {
                num = ErrorValue;
            }
            return num;
        }

        public static double SUMX2PY2(double[] val, double[] val1)
        {
            double num = 0;
            try
            {
                for (int i = 0, length = val.Length; i < length; i++)
                {
                    // Adds a²+b² for each index; lengths are handled as in SUMX2MY2.
                    num += val[i] * val[i] + val1[i] * val1[i];
                }
            }
            catch (IndexOutOfRangeException)
            {
                num = ErrorValue;
            }
            return num;
        }

        public static double SUMXMY2(double[] val, double[] val1)
        {
            double num = 0;
            try
            {
                for (int i = 0, length = val.Length; i < length; i++)
                {
                    // Adds the squared difference for each index, so [3],[1] gives 4.
                    double difference = val[i] - val1[i];
                    num += difference * difference;
                }
            }
            catch (IndexOutOfRangeException)
            {
                num = ErrorValue;
            }
            return num;
        }

        public static double COMBIN(int val, int val1)
        {
            double num = 1.0;

            if (val >= val1 && val >= 0 && val1 >= 0)
            {
                // Multiplies from the larger of k and n-k, plus one, up to n, then divides by the
                // smaller one's factorial. COMBIN(5,2): 4*5=20, then 20/2! gives 10.
                int num2 = Math.Min(val - val1, val1);
                int i = Math.Max(val - val1, val1);
                while (i < val)
                {
                    num *= ++i;
                }
                num /= FACT(num2);
            }
            else
            {
                num = ErrorValue;
            }
            return num;
        }
    }
}
