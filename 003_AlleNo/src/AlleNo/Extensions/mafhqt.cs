using System;
using System.Collections.Generic;
using System.Linq;
using static System.Math;

namespace AlleNo.Extensions {
    /// <summary>
    /// Computes Gauss-Kronrod nodes and weights.
    /// </summary>
    internal static partial class mafhqt {
        /// <summary>
        /// Cached Gauss-Kronrod points by order.
        /// </summary>
        internal static readonly Dictionary<int, mafhqy> fkkstg = new Dictionary<int, mafhqy>();

        /// <summary>
        /// Computes the nodes and weights of a Gauss-Kronrod rule of the specified order,
        /// together with the weights of the embedded Gauss-Legendre rule.
        /// </summary>
        internal static mafhqy ymonwg(int order, double epsilon) {
            // A Kronrod rule of order 2n + 1 embeds a Gauss rule of order n. For example, order 15
            // gives gaussOrder 7.
            int gaussOrder = (order - 1) / 2;
            // After sorting, Gauss and Kronrod nodes alternate. The parity test picks which one
            // sits at index 0, and the weight loops step by 2 from there.
            int gaussStart = mafhfa.jctmuf(gaussOrder) ? 0 : 1;
            int kronrodStart = mafhfa.jctmuf(gaussOrder) ? 1 : 0;

            var gaussPoint = mafhqw.fnkbqg(gaussOrder);
            double[] gaussNodes = gaussPoint.qnandw;
            double[] gaussWeights = gaussPoint.qnandx;

            // Coefficients of the Stieltjes polynomial in the Legendre basis.
            var coefficients = ymonwh(gaussOrder + 1);

            // Newton iteration for the roots of the Stieltjes polynomial.
            double[] kronrodNodes = new double[mafhfa.jctmuf(gaussOrder) ? (gaussOrder - 1) / 2 + 1 : gaussOrder / 2 + 1];
            // Only odd j are used, so each Newton run finds one root per symmetric pair plus the
            // middle one. That matches the length of kronrodNodes.
            for (int j = 1; j <= gaussOrder + 1; j += 2) {
                // This is an asymptotic starting guess for the j-th root, close enough for Newton
                // to converge to that root rather than a neighbour.
                var x = (1.0 - (1.0 - 1.0 / gaussOrder) / (8 * gaussOrder * gaussOrder)) * Cos((j - 0.5) * PI / (2.0 * gaussOrder + 1.0));

                double step;
                var steps = 1;
                do {
                    var eval = ymonwi(coefficients, x);
                    step = eval.Item1 / eval.Item2;
                    x -= step;
                    steps++;
                } while (Abs(step) > epsilon && steps < maflmq.lhgaqa(29));

                // A root that is near zero is snapped to exactly 0, so the middle node is
                // symmetric and has no rounding residue.
                if (Abs(x) < mafhfl.weqeap) {
                    x = 0.0;
                }

                kronrodNodes[(j - 1) / 2] = x;
            }

            // Merge the Gauss and Kronrod nodes in ascending order.
            var nodes = new double[gaussNodes.Length + kronrodNodes.Length];
            gaussNodes.CopyTo(nodes, 0);
            kronrodNodes.CopyTo(nodes, gaussNodes.Length);
            // The weight loops depend on this ascending order, which interleaves the Gauss and
            // Kronrod nodes.
            nodes = nodes.OrderBy(v => v).ToArray();

            var weights = new double[gaussNodes.Length + kronrodNodes.Length];

            // Weights at the Gauss nodes.
            for (int i = gaussStart; i < nodes.Length; i += 2) {
                var node = nodes[i];
                var stieltjes = ymonwi(coefficients, node);
                var legendreDerivative = ymonwj(gaussOrder, node).Item2;
                var gaussWeight = 2.0 / ((1.0 - node * node) * legendreDerivative * legendreDerivative);
                // A Gauss node's Kronrod weight is its Gauss weight plus a correction term from
                // the Stieltjes polynomial.
                weights[i] = gaussWeight + 2.0 / ((gaussOrder + 1.0) * legendreDerivative * stieltjes.Item1);
            }

            // Weights at the Kronrod nodes.
            for (int i = kronrodStart; i < nodes.Length; i += 2) {
                var node = nodes[i];
                var stieltjes = ymonwi(coefficients, node);
                var legendre = ymonwj(gaussOrder, node);
                weights[i] = 2.0 / ((gaussOrder + 1.0) * legendre.Item1 * stieltjes.Item2);
            }

            return new mafhqy(order, nodes, weights, gaussOrder, gaussWeights);
        }

        /// <summary>
        /// Evaluates a Legendre series and its derivative at <paramref name="t"/> using the Clenshaw recurrence.
        /// </summary>
        /// <returns> (Value, Derivative) </returns>
        private static (double, double) ymonwi(double[] coefficientArray, double t) {
            // Arrays of length 1 and 2 are handled directly, because the recurrence below needs at
            // least three coefficients.
            if (coefficientArray.Length == 1) {
                return (coefficientArray[0], 0.0);
            }

            if (coefficientArray.Length == 2) {
                return (coefficientArray[0] + coefficientArray[1] * t, coefficientArray[1]);
            }

            var previous = 0.0;
            var next = 0.0;
            var theNextNext = 0.0;
            var twoSteps = 0.0;

            // The backward Clenshaw pass carries the derivative alongside the value, using the
            // same Legendre three-term recurrence.
            for (var size = coefficientArray.Length - 1; size >= 1; size--) {
                var a = coefficientArray[size] + (2.0 * size + 1.0) / (size + 1.0) * t * previous - (size + 1.0) / (size + 2.0) * next;
                var b = (2.0 * size + 1.0) / (size + 1.0) * (previous + t * theNextNext) - (size + 1.0) / (size + 2.0) * twoSteps;
                next = previous;
                previous = a;
                twoSteps = theNextNext;
                theNextNext = b;
            }

            return (coefficientArray[0] + previous * t - 0.5 * next, previous + theNextNext * t - 0.5 * twoSteps);
        }

        /// <summary>
        /// Evaluates the Legendre polynomial of the given order and its derivative at <paramref name="t"/>.
        /// </summary>
        /// <returns> (Value, Derivative) </returns>
        private static (double, double) ymonwj(int order, double t) {
            if (order == 0) {
                return (1.0, 0.0);
            }

            if (order == 1) {
                return (t, 1.0);
            }

            var value = 0.0;
            var derivative = 0.0;
            var previous = 1.0;
            var beforePrevious = 0.0;
            var previousDerivative = 0.0;
            var beforePreviousDerivative = 0.0;

            // Bonnet's recurrence builds P_k from P_(k-1) and P_(k-2). The derivative is
            // differentiated term by term.
            for (var current = 1; current <= order; current++) {
                value = (2.0 * current - 1.0) / current * t * previous - (current - 1.0) / current * beforePrevious;
                derivative = (2.0 * current - 1.0) / current * (previous + t * previousDerivative) - (current - 1.0) / current * beforePreviousDerivative;
                beforePrevious = previous;
                previous = value;
                beforePreviousDerivative = previousDerivative;
                previousDerivative = derivative;
            }

            return (value, derivative);
        }
    }
}
