/*
 * Builds an extended quadrature rule for a given order by adding new nodes to an existing Gauss
 * rule of size half. mbcfcb takes the Gauss nodes from gfvhva, finds the roots of a series
 * (coefficients from mbcfcc) by Newton's method, merges both node sets in sorted order and gives
 * each kind of node its own weight formula. mbcfcd evaluates that series and its derivative by a
 * backward recurrence, and mbcfce evaluates a three-term recurrence polynomial and its derivative.
 * The result packs order, nodes, weights, half and the Gauss weights into a gfvhvc.
 */
namespace AlleNo.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

internal static partial class gfvhux
{
    /// <summary>
    /// Lookup of ready-made rules keyed by order; gfvhuy checks it before it calls mbcfcb.
    /// </summary>
    internal static readonly Dictionary<int, gfvhvc> ntjynr;
    internal static gfvhvc mbcfcb(int order, double tolerance)
    {
        // half sets the size of the Gauss rule; its parity decides which positions in the sorted
        // node list (first or second) get which weight formula, and how many roots are needed.
        int half = (order - gfviii.cnjjhw(0)) / gfviii.cnjjhw(4);
        bool odd = gfvhig.ugoivb(half);
        int first = odd ? gfviii.cnjjhw(1) : gfviii.cnjjhw(0);
        int second = odd ? gfviii.cnjjhw(0) : gfviii.cnjjhw(1);
        gfvhvb gauss = gfvhva.jqbbek(half);
        double[] gaussNodes = gauss.eyygrg;
        double[] gaussWeights = gauss.eyygrh;
        double[] coefficients = mbcfcc(half + gfviii.cnjjhw(0));
        // The root count depends on whether half is odd, so this array is sized by the same test.
        double[] roots = new double[odd ? (half - gfviii.cnjjhw(0)) / gfviii.cnjjhw(4) + gfviii.cnjjhw(0) : half / gfviii.cnjjhw(4) + gfviii.cnjjhw(0)];
        for (int index = gfviii.cnjjhw(0); index <= half + gfviii.cnjjhw(0); index += gfviii.cnjjhw(4))
        {
            // The starting guess comes from a cosine-based formula in index and half. The loop
            // then takes Newton steps (value over derivative from mbcfcd) until a step is within
            // tolerance or the iteration cap is hit, so a root that has not converged is still
            // used.
            double root = (gfviii.cnjjhz(6) - (gfviii.cnjjhz(6) - gfviii.cnjjhz(6) / half) / (gfviii.cnjjhw(12) * half * half)) * Math.Cos((index - gfviii.cnjjhz(11)) * gfviii.cnjjhz(26) / (gfviii.cnjjhz(4) * half + gfviii.cnjjhz(6)));
            double step = gfviii.cnjjhz(0);
            int iterations = gfviii.cnjjhw(0);
            do
            {
                Tuple<double, double> value = mbcfcd(coefficients, root);
                step = value.Item1 / value.Item2;
                root -= step;
                iterations += gfviii.cnjjhw(0);
            }
            while (Math.Abs(step) > tolerance && iterations < gfviii.cnjjhw(32));
            // Roots smaller in magnitude than gfvhir.tlglpo are set to an exact constant, which
            // removes rounding noise near the centre.
            if (Math.Abs(root) < gfvhir.tlglpo)
            {
                root = gfviii.cnjjhz(0);
            }
            roots[(index - gfviii.cnjjhw(0)) / gfviii.cnjjhw(4)] = root;
        }
        double[] nodes = new double[gaussNodes.Length + roots.Length];
        // Gauss nodes fill the front and the new roots follow; sorting afterwards interleaves
        // them, and the two weight loops below rely on the kinds alternating by position in that
        // order.
        gaussNodes.CopyTo(nodes, gfviii.cnjjhw(1));
        roots.CopyTo(nodes, gaussNodes.Length);
        nodes = nodes.OrderBy(node => node).ToArray();
        double[] weights = new double[gaussNodes.Length + roots.Length];
        // Positions from first onward in steps take a weight built from the Gauss polynomial's
        // derivative (mbcfce) and the series value (mbcfcd) at that node.
        for (int position = first; position < nodes.Length; position += gfviii.cnjjhw(4))
        {
            double node = nodes[position];
            Tuple<double, double> extension = mbcfcd(coefficients, node);
            double derivative = mbcfce(half, node).Item2;
            double gaussPart = gfviii.cnjjhz(4) / ((gfviii.cnjjhz(6) - node * node) * derivative * derivative);
            weights[position] = gaussPart + gfviii.cnjjhz(4) / ((half + gfviii.cnjjhz(6)) * derivative * extension.Item1);
        }
        // The other positions take a weight from the polynomial value and the series derivative
        // instead.
        for (int position = second; position < nodes.Length; position += gfviii.cnjjhw(4))
        {
            double node = nodes[position];
            Tuple<double, double> polynomial = mbcfce(half, node);
            Tuple<double, double> extension = mbcfcd(coefficients, node);
            weights[position] = gfviii.cnjjhz(4) / ((half + gfviii.cnjjhz(6)) * polynomial.Item1 * extension.Item2);
        }
        return new gfvhvc(order, nodes, weights, half, gaussWeights);
    }
    /// <summary>
    /// Returns (value, derivative) of the coefficient series at x. Very short arrays are answered
    /// directly. Longer ones run a backward recurrence from the last coefficient down, keeping the
    /// two previous values and derivatives. The derivative step applies the product rule to the x *
    /// value1 term, and a last step combines them with the leading coefficient.
    /// </summary>
    internal static Tuple<double, double> mbcfcd(double[] coefficients, double x)
    {
        if (coefficients.Length == gfviii.cnjjhw(0))
        {
            return new Tuple<double, double>(coefficients[gfviii.cnjjhw(1)], gfviii.cnjjhz(0));
        }
        if (coefficients.Length == gfviii.cnjjhw(4))
        {
            return new Tuple<double, double>(coefficients[gfviii.cnjjhw(1)] + coefficients[gfviii.cnjjhw(0)] * x, coefficients[gfviii.cnjjhw(0)]);
        }
        double current = gfviii.cnjjhz(0);
        double value1 = gfviii.cnjjhz(0);
        double value2 = gfviii.cnjjhz(0);
        double derivative1 = gfviii.cnjjhz(0);
        double derivative2 = gfviii.cnjjhz(0);
        int index = coefficients.Length - gfviii.cnjjhw(0);
        while (index >= gfviii.cnjjhw(0))
        {
            current = coefficients[index] + (gfviii.cnjjhz(4) * index + gfviii.cnjjhz(6)) / (index + gfviii.cnjjhz(6)) * x * value1 - (index + gfviii.cnjjhz(6)) / (index + gfviii.cnjjhz(4)) * value2;
            double derivative = (gfviii.cnjjhz(4) * index + gfviii.cnjjhz(6)) / (index + gfviii.cnjjhz(6)) * (value1 + x * derivative1) - (index + gfviii.cnjjhz(6)) / (index + gfviii.cnjjhz(4)) * derivative2;
            value2 = value1;
            value1 = current;
            derivative2 = derivative1;
            derivative1 = derivative;
            index -= gfviii.cnjjhw(0);
        }
        double resultValue = coefficients[gfviii.cnjjhw(1)] + value1 * x - gfviii.cnjjhz(11) * value2;
        double resultDerivative = value1 + derivative1 * x - gfviii.cnjjhz(11) * derivative2;
        return new Tuple<double, double>(resultValue, resultDerivative);
    }
    /// <summary>
    /// Returns (value, derivative) at degree by running a three-term recurrence forward from the
    /// low-degree starting values, carrying the derivative alongside by the product rule. The two
    /// smallest degrees are returned directly.
    /// </summary>
    internal static Tuple<double, double> mbcfce(int degree, double x)
    {
        if (degree == 0)
        {
            return new Tuple<double, double>(gfviii.cnjjhz(6), gfviii.cnjjhz(0));
        }
        if (degree == gfviii.cnjjhw(0))
        {
            return new Tuple<double, double>(x, gfviii.cnjjhz(6));
        }
        double current = gfviii.cnjjhz(0);
        double value1 = gfviii.cnjjhz(6);
        double value2 = gfviii.cnjjhz(0);
        double derivative = gfviii.cnjjhz(0);
        double derivative1 = gfviii.cnjjhz(0);
        double derivative2 = gfviii.cnjjhz(0);
        int index = gfviii.cnjjhw(0);
        while (index <= degree)
        {
            current = (gfviii.cnjjhz(4) * index - gfviii.cnjjhz(6)) / index * x * value1 - (index - gfviii.cnjjhz(6)) / index * value2;
            derivative = (gfviii.cnjjhz(4) * index - gfviii.cnjjhz(6)) / index * (value1 + x * derivative1) - (index - gfviii.cnjjhz(6)) / index * derivative2;
            value2 = value1;
            value1 = current;
            derivative2 = derivative1;
            derivative1 = derivative;
            index += gfviii.cnjjhw(0);
        }
        // Both values come from the last pass, where index equals degree.
        return new Tuple<double, double>(current, derivative);
    }
}
