/*
 * Both methods evaluate a derivative of non-integer order of f at x. Orders below a threshold
 * return f(x), orders near a positive integer go to fkgkzj.jlonci, and other orders differentiate
 * an integral of f weighted by a power of (t - s), then divide by fkglab.ekbftm(n - order).
 */
namespace AlleNo.Extensions
{
    using System;

    internal static partial class fkgkzk
    {
        public static double chiapj(Func<double, double> f, double x, double order, double lowerBound = 0d, double tolerance = 1e-10)
        {
            if (Math.Abs(order) < fkgozg.fmodpq(70))
            {
                return f(x);
            }

            // The (int) cast truncates toward zero, so an order such as 3.0 matches 3 and takes
            // the integer-order path.
            if (order > fkgozg.fmodpq(0) && Math.Abs(order - (int)order) < fkgozg.fmodpq(70))
            {
                return fkgkzj.jlonci(f, x, (int)order);
            }

            // The clamp keeps the outer differentiation order from falling below fmodpn(0) when
            // order is negative.
            var n = (int)Math.Ceiling(order) + fkgozg.fmodpn(0);
            if (n < fkgozg.fmodpn(0))
            {
                n = fkgozg.fmodpn(0);
            }

            var exponent = n - order - fkgozg.fmodpq(15);
            // Every point t that jlonci samples recomputes the whole integral from lowerBound to
            // t.
            var derivative = fkgkzj.jlonci(t => Integrate(s => Math.Pow(t - s, exponent) * f(s), lowerBound, t, tolerance), x, n);
            var gamma = fkglab.ekbftm(n - order);
            return derivative / gamma;
        }

        public static double chiapl(Func<double, double> f, double x, double order, double lowerBound = 0d, double tolerance = 1e-10, int maxLevels = 15)
        {
            if (Math.Abs(order) < fkgozg.fmodpq(70))
            {
                return f(x);
            }

            if (order > fkgozg.fmodpq(0) && Math.Abs(order - (int)order) < fkgozg.fmodpq(70))
            {
                return fkgkzj.jlonci(f, x, (int)order);
            }

            var n = (int)Math.Ceiling(order) + fkgozg.fmodpn(0);
            if (n < fkgozg.fmodpn(0))
            {
                n = fkgozg.fmodpn(0);
            }

            var exponent = n - order - fkgozg.fmodpq(15);
            // This path repeats chiapj, except that maxLevels is also passed to Integrate.
            var derivative = fkgkzj.jlonci(t => Integrate(s => Math.Pow(t - s, exponent) * f(s), lowerBound, t, tolerance, maxLevels), x, n);
            var gamma = fkglab.ekbftm(n - order);
            return derivative / gamma;
        }
    }
}
