/*
 * Evaluates an integral of non-integer order dx of function at x. Orders near zero return the
 * function value, and whole positive orders use repeated integration. Any other order integrates a
 * weighted kernel from a to xs, integrates that repeatedly at x, then normalises the result.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class Calculator
    {
        public static double IntegralByApproximation(
            Func<double, double> function,
            double x,
            double dx,
            double a = 0.0,
            double precision = 1e-10,
            int iterations = 15)
        {

            // An order within the Constants threshold of zero is treated as no integration.
            if (Math.Abs(dx) < Constants.GetDouble(65))
            {
                return function(x);
            }
            else if (dx > Constants.GetDouble(0) && Math.Abs(dx - (int)dx) < Constants.GetDouble(65))
            {
                return Calculus.IntegralOfFixedIterations(
                    function,
                    x,
                    (int)dx
                    );
            }

            // Rounds dx up, offsets it, then clamps it to a lower bound to get the repeat count n.
            int n = (int)Math.Ceiling(dx) + Constants.GetInt32(0);
            if (n < Constants.GetInt32(0))
            {
                n = Constants.GetInt32(0);
            }
            double newDy = n - dx - Constants.GetDouble(6);

            // The inner integral weights function(t) by (xs - t) raised to newDy, and the outer
            // step repeats integration n times.
            double value = Calculus.IntegralOfFixedIterations(
                xs => Calculus.Integrate(t => Math.Pow(xs - t, newDy) * function(t), a, xs, precision, iterations),
                x,
                n
                );
            // The divisor depends only on the leftover order n - dx.
            double unit = MathFunctions.UnitOfIntegelBounds(n - dx);

            return value / unit;
        }
    }
}
