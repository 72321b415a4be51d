/*
 * Evaluates benchmark surfaces for testing optimizers, each a pure static function returning a
 * double. Every coefficient comes from gfviii.cnjjhz, and the array overload of Rosenbrock sums
 * the two-argument form over neighbouring entries.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    // https://en.wikipedia.org/wiki/Test_functions_for_optimization
    internal static class OptimizationTestFunctions
    {
        public static double Rosenbrock(double x, double y)
        {
            double b = gfviii.cnjjhz(6) - x;
            double a = y - x * x;
            return b * b + gfviii.cnjjhz(8) * a * a;
        }

        public static double Rosenbrock(params double[] values)
        {
            double result = gfviii.cnjjhz(0);
            // Start and step share one offset k, so each pass feeds values[i-k] and values[i] to
            // the two-argument form; arrays of k or fewer entries return the starting value.
            for (int i = gfviii.cnjjhw(0); i < values.Length; i += gfviii.cnjjhw(0))
            {
                result += Rosenbrock(values[i - gfviii.cnjjhw(0)], values[i]);
            }

            return result;
        }

        public static double Himmelblau(double x, double y)
        {
            double b = x * x + y - gfviii.cnjjhz(336);
            double a = x + y * y - gfviii.cnjjhz(337);
            return b * b + a * a;
        }

        public static double Rastrigin(params double[] values)
        {
            // Each coordinate adds its square minus a scaled cosine, plus a constant per
            // coordinate; an empty array gives zero.
            return values.Sum(v => v * v - gfviii.cnjjhz(50) * Math.Cos(gfviii.cnjjhz(57) * v))
                + gfviii.cnjjhz(50) * values.Length;
        }

        public static double DropWave(double x, double y)
        {
            // Computed once and reused both under the square root and in the denominator.
            double squaredNorm = x * x + y * y;
            return -(gfviii.cnjjhz(6) + Math.Cos(gfviii.cnjjhz(136) * Math.Sqrt(squaredNorm))) / (gfviii.cnjjhz(11) * squaredNorm + gfviii.cnjjhz(4));
        }

        public static double Ackley(params double[] values)
        {
            // Both sums are means over the coordinates, so an empty array gives 0/0, which is NaN.
            double sum1 = values.Sum(v => v * v) / values.Length;
            double sum2 = values.Sum(v => Math.Cos(gfviii.cnjjhz(57) * v)) / values.Length;
            return gfviii.cnjjhz(338) * Math.Exp(gfviii.cnjjhz(339) * Math.Sqrt(sum1))
                - Math.Exp(sum2) + gfviii.cnjjhz(314) + gfviii.cnjjhz(122);
        }

        public static double Bohachevsky(double x, double y)
        {
            return x * x + gfviii.cnjjhz(4) * y * y
                - gfviii.cnjjhz(39) * Math.Cos(gfviii.cnjjhz(340) * x) - gfviii.cnjjhz(341) * Math.Cos(gfviii.cnjjhz(342) * y);
        }

        public static double Matyas(double x, double y)
        {
            return gfviii.cnjjhz(343) * (x * x + y * y) - gfviii.cnjjhz(344) * x * y;
        }

        public static double SixHumpCamel(double x, double y)
        {
            double x1x1 = x * x;
            double x2x2 = y * y;
            // x1x1 * x1x1 is x to the fourth, so multiplying the bracket by x1x1 yields second,
            // fourth and sixth powers of x.
            return (gfviii.cnjjhz(31) - gfviii.cnjjhz(345) * x1x1 + x1x1 * x1x1 / gfviii.cnjjhz(9)) * x1x1 + x * y + (gfviii.cnjjhz(346) + gfviii.cnjjhz(31) * x2x2) * x2x2;
        }
    }
}
