/*
 * Builds a combined table of nodes and weights. Newton iteration finds roots of a polynomial given
 * as a Legendre series. Those roots are merged with the Gauss nodes from ArithmeticUtilities2 and
 * sorted. Each sorted position then gets a weight from one of two formulas, alternating by
 * position. GetPPhi evaluates the series and its derivative with a backward Clenshaw recurrence,
 * and GetPPhiD2 gives the degree-n Legendre polynomial and its derivative with the forward
 * three-term recurrence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static partial class ArithmeticHelpers
    {
        /// <summary>
        /// Keyed by point count n. ArithmeticUtilities reads it before falling back to
        /// EigenValueRecursionWithGS, and nothing shown here writes to it.
        /// </summary>
        internal static readonly Dictionary<int, CachedEigenValueSet> EigenValueCache;

        internal static CachedEigenValueSet EigenValueRecursionWithGS(int n, double den)
        {
            // Integer division maps n = 7 and n = 8 to the same order, 3.
            var order = (n - 1) / 2;
            var isOdd = fkgkzm.efaivx(order);
            var gaussStart = isOdd ? 0 : 1;
            var kronrodStart = isOdd ? 1 : 0;
            var subcache = ArithmeticUtilities2.GetOrCreateCurrentWavelengthParams(order);
            var gaussNodes = subcache.Nodes;
            var gaussWeights = subcache.Weights;
            var d = nefcbr(order + 1);
            // Sized to match the loop below: order 3 with the flag set gives (3-1)/2+1 = 2 slots
            // for i = 1, 3, and order 4 with it clear gives 4/2+1 = 3 slots for i = 1, 3, 5.
            var bf = new double[isOdd ? (order - 1) / 2 + 1 : order / 2 + 1];
            for (var i = 1; i <= order + 1; i += 2)
            {
                // At i = order + 1 the angle is exactly pi/2, so every starting guess lies in [0,
                // 1).
                var k = (1 - (1 - 1.0 / order) / (8 * order * order)) *
                        Math.Cos((i - 0.5) * Math.PI / (2.0 * order + 1));
                var count = 1;
                while (true)
                {
                    var p = GetPPhi(d, k);
                    var step = p.p / p.phi;
                    k -= step;
                    count++;
                    // A NaN step also ends the loop, because the comparison is negated. Count is
                    // incremented before the test, so the cap from fkgozg.fmodpn(29) bounds the
                    // number of Newton steps.
                    if (!(Math.Abs(step) > den) || count >= fkgozg.fmodpn(29))
                    {
                        break;
                    }
                }

                // A root at the centre is stored as exactly 0 rather than as a tiny Newton
                // residue.
                if (Math.Abs(k) < fkgkzx.kilsuc)
                {
                    k = 0;
                }
                bf[(i - 1) / 2] = k;
            }

            var combinedBf = new double[gaussNodes.Length + bf.Length];
            gaussNodes.CopyTo(combinedBf, 0);
            bf.CopyTo(combinedBf, gaussNodes.Length);

            // The weight loops below rely on Gauss nodes and computed roots alternating in this
            // sorted order, starting at the parity chosen by the flag.
            var orderedBf = combinedBf.OrderBy(value => value).ToArray();

            var zm = new double[gaussNodes.Length + bf.Length];
            for (var i = gaussStart; i < orderedBf.Length; i += 2)
            {
                var b = orderedBf[i];
                var phiValue = GetPPhi(d, b);
                var derivative = GetPPhiD2(order, b).d2;
                // This is the Gauss weight 2/((1-b^2) P'(b)^2), where P' is the derivative of the
                // degree-order Legendre polynomial; a term using the series value at b is added to
                // it.
                var gaussWeight = 2.0 / ((1.0 - b * b) * derivative * derivative);
                zm[i] = gaussWeight + 2.0 / ((order + 1.0) * derivative * phiValue.p);
            }

            for (var i = kronrodStart; i < orderedBf.Length; i += 2)
            {
                var b = orderedBf[i];
                var phiValue = GetPPhi(d, b);
                var phiD2 = GetPPhiD2(order, b);
                // Each loop divides by polynomial values at b, so a node where one of them is zero
                // gets an infinite or NaN weight.
                zm[i] = 2.0 / ((order + 1.0) * phiD2.p * phiValue.phi);
            }

            return new CachedEigenValueSet(n, orderedBf, zm, order, gaussWeights);
        }

        /// <summary>
        /// For a length-2 series {a, c} the result is p = a + c*l and phi = c. An empty d falls
        /// through to d[0] and throws.
        /// </summary>
        private static (double p, double phi) GetPPhi(double[] d, double l)
        {
            var n = d.Length;
            switch (n)
            {
                case 1:
                    return (p: d[0], phi: 0);
                case 2:
                    return (p: d[0] + (d[1] * l), phi: d[1]);
                default:
                    {
                        var p1 = 0d;
                        var p = 0d;
                        var phi1 = 0d;
                        var phi = 0d;
                        for (var i = n - 1; i >= 1; i--)
                        {
                            var newp = d[i] + ((2.0 * i + 1) / (i + 1.0)) * l * p - ((i + 1.0) / (i + 2.0)) * p1;
                            var newphi = ((2.0 * i + 1) / (i + 1.0)) * (p + (l * phi)) - ((i + 1.0) / (i + 2.0)) * phi1;
                            p1 = p;
                            p = newp;
                            phi1 = phi;
                            phi = newphi;
                        }
                        var resultP = d[0] + p * l - 0.5 * p1;
                        var resultPhi = p + phi * l - 0.5 * phi1;
                        return (resultP, resultPhi);
                    }
            }
        }

        /// <summary>
        /// Despite its name, d2 carries the first derivative, from differentiating the same
        /// recurrence. For n = 2 and b = 0.5 the loop gives P_1 = 0.5, then P_2 = (3*0.25 - 1)/2 =
        /// -0.125 and P'_2 = 1.5. A negative n skips the loop and returns (0, 0).
        /// </summary>
        private static (double p, double d2) GetPPhiD2(int n, double b)
        {
            switch (n)
            {
                case 0:
                    return (1, 0);
                case 1:
                    return (b, 1);
                default:
                    {
                        double d2 = 0, p = 0;
                        var previous = 1d;
                        var beforePrevious = 0d;
                        var previousD2 = 0d;
                        var beforePreviousD2 = 0d;
                        for (var i = 1; i <= n; i++)
                        {
                            p = (2.0 * i - 1) / i * b * previous - (i - 1.0) / i * beforePrevious;
                            d2 = (2.0 * i - 1) / i * (previous + b * previousD2) - (i - 1.0) / i * beforePreviousD2;
                            beforePrevious = previous;
                            previous = p;
                            beforePreviousD2 = previousD2;
                            previousD2 = d2;
                        }
                        return (p, d2);
                    }
            }
        }
    }

    /// <summary>
    /// PointCount is the n the set was built for, and Nodes and Weights are the sorted combined
    /// table. GaussOrder and GaussWeights come from the Gauss rule used to build it.
    /// </summary>
    sealed internal class CachedEigenValueSet
    {

        internal int PointCount { get; }

        internal double[] Nodes { get; }
        internal double[] Weights { get; }

        internal int GaussOrder { get; }
        internal double[] GaussNodes { get; }
        internal double[] GaussWeights { get; }
        internal double IntervalStart { get; }
        internal double IntervalEnd { get; }

        internal CachedEigenValueSet(double intervalStart, double intervalEnd, int pointCount, double[] nodes, double[] weights, int gaussOrder, double[] gaussNodes, double[] gaussWeights)
        {
            IntervalStart = intervalStart;
            Weights = weights;
            IntervalEnd = intervalEnd;
            Nodes = nodes;
            GaussOrder = gaussOrder;
            GaussNodes = gaussNodes;
            GaussWeights = gaussWeights;
            PointCount = pointCount;
        }

        /// <summary>
        /// Sets built this way have IntervalEnd 1.0 and a null GaussNodes.
        /// </summary>
        internal CachedEigenValueSet(int pointCount, double[] nodes, double[] weights, int gaussOrder, double[] gaussWeights)
            : this(fkgozg.fmodpq(82), 1.0, pointCount, nodes, weights, gaussOrder, null, gaussWeights)
        {
        }
    }
}
