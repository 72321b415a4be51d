/*
 * Builds a Gauss–Kronrod quadrature rule. It takes a Gauss rule of order n = (pointCount−1)/2 and
 * finds the added Kronrod nodes as roots of a Legendre series, using Newton's method. It then
 * merges and sorts both node sets and weights each node by its parity in the sorted order. utyppu
 * sums a Legendre series and its derivative by the Clenshaw recurrence, and utyppv evaluates one
 * Legendre polynomial and its derivative.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace AlleNo.Extensions
{
	internal static partial class pympjg
	{
		/// <summary>
		/// Shared across threads and keyed by point count; pympjh looks a rule up here before
		/// building one.
		/// </summary>
		internal static readonly Dictionary<int, pympjl> arxkur = new Dictionary<int, pympjl>();

		internal static pympjl utypps(int pointCount, double tolerance)
		{
			// Integer division: pointCount 15 and 16 both give n = 7.
			int degree = (pointCount - 1) / 2;
			bool flag = pymowp.ahsmeh(degree);
			// flag decides whether Gauss nodes take the even or the odd positions of the sorted
			// merged array; the Kronrod nodes take the rest.
			int gaussStart = flag ? 0 : 1;
			int kronrodStart = flag ? 1 : 0;
			pympjk gauss = pympjj.pxofcy(degree);
			double[] gaussNodes = gauss.glrers;
			double[] gaussWeights = gauss.glrert;
			double[] coefficients = utyppt(degree + 1);
			double[] kronrodNodes = new double[flag ? (degree - 1) / 2 + 1 : degree / 2 + 1];
			for (int j = 1; j <= degree + 1; j += 2)
			{
				// Starting guess for each root, refined by the Newton loop below.
				double x = (1.0 - (1.0 - 1.0 / degree) / (pymsha.mckicj(12) * degree * degree)) * Math.Cos((j - 0.5) * pymsha.mckicm(25) / (2.0 * degree + 1.0));
				double step;
				int iteration = 1;
				while (true)
				{
					Tuple<double, double> value = utyppu(coefficients, x);
					// Newton step value/derivative. The loop stops once the step is within
					// tolerance or the iteration cap is reached, so a root that does not converge
					// keeps its last estimate.
					step = value.Item1 / value.Item2;
					x -= step;
					if (!(Math.Abs(step) > tolerance))
					{
						break;
					}
					iteration += 1;
					if (iteration >= pymsha.mckicj(32))
					{
						break;
					}
				}
				// Near-zero roots are snapped to exactly zero so a centre node carries no tiny
				// residual.
				if (Math.Abs(x) < pymoxa.ilvkjm)
				{
					x = 0.0;
				}
				kronrodNodes[(j - 1) / 2] = x;
			}
			double[] nodes = new double[gaussNodes.Length + kronrodNodes.Length];
			gaussNodes.CopyTo(nodes, 0);
			kronrodNodes.CopyTo(nodes, gaussNodes.Length);
			// Sorting interleaves the two sets, and both weight loops depend on Gauss and Kronrod
			// nodes alternating.
			nodes = nodes.OrderBy(node => node).ToArray();
			double[] weights = new double[gaussNodes.Length + kronrodNodes.Length];
			for (int k = gaussStart; k < nodes.Length; k += 2)
			{
				double node = nodes[k];
				Tuple<double, double> stieltjes = utyppu(coefficients, node);
				double derivative = utyppv(degree, node).Item2;
				// Gauss node weight: the plain Gauss weight 2/((1−x²)P'ₙ²) plus
				// 2/((n+1)·P'ₙ·E(x)), where E is the series in coefficients.
				double gaussWeight = 2.0 / ((1.0 - node * node) * derivative * derivative);
				weights[k] = gaussWeight + 2.0 / ((degree + 1.0) * derivative * stieltjes.Item1);
			}
			for (int k = kronrodStart; k < nodes.Length; k += 2)
			{
				double node = nodes[k];
				Tuple<double, double> stieltjes = utyppu(coefficients, node);
				Tuple<double, double> legendre = utyppv(degree, node);
				// Kronrod node weight 2/((n+1)·Pₙ(x)·E'(x)).
				weights[k] = 2.0 / ((degree + 1.0) * legendre.Item1 * stieltjes.Item2);
			}
			return new pympjl(pointCount, nodes, weights, degree, gaussWeights);
		}

		/// <summary>
		/// Returns the sum of c_k·P_k(x) and its derivative. Example: [1,2,3] at x=0.5 gives 3 at
		/// k=2, then 2+1.5·0.5·3 = 4.25 at k=1, so the result is 1+4.25·0.5−0.5·3 = 1.625. An empty
		/// array throws at coefficients[0].
		/// </summary>
		internal static Tuple<double, double> utyppu(double[] coefficients, double x)
		{
			if (coefficients.Length == 1)
			{
				return new Tuple<double, double>(coefficients[0], 0.0);
			}
			if (coefficients.Length == 2)
			{
				return new Tuple<double, double>(coefficients[0] + coefficients[1] * x, coefficients[1]);
			}
			double first = 0.0;
			double second = 0.0;
			double firstDerivative = 0.0;
			double secondDerivative = 0.0;
			for (int k = coefficients.Length - 1; k >= 1; k -= 1)
			{
				double alpha = (2.0 * k + 1.0) / (k + 1.0);
				double beta = (k + 1.0) / (k + 2.0);
				double value = coefficients[k] + alpha * x * first - beta * second;
				double derivative = alpha * (first + x * firstDerivative) - beta * secondDerivative;
				second = first;
				first = value;
				secondDerivative = firstDerivative;
				firstDerivative = derivative;
			}
			// The last step uses P₁ = x and the k=0 beta of 1/2.
			double result = coefficients[0] + first * x - 0.5 * second;
			double resultDerivative = first + firstDerivative * x - 0.5 * secondDerivative;
			return new Tuple<double, double>(result, resultDerivative);
		}

		/// <summary>
		/// Returns (Pₙ(x), Pₙ'(x)) from k·P_k = (2k−1)·x·P_{k−1} − (k−1)·P_{k−2}, differentiated
		/// term by term. Degree 2 at x=0.5 gives (−0.125, 1.5). A negative degree skips the loop
		/// and returns (0, 0).
		/// </summary>
		internal static Tuple<double, double> utyppv(int degree, double x)
		{
			if (degree == 0)
			{
				return new Tuple<double, double>(1.0, 0.0);
			}
			if (degree == 1)
			{
				return new Tuple<double, double>(x, 1.0);
			}
			double current = 0.0;
			double previous = 1.0;
			double beforePrevious = 0.0;
			double derivative = 0.0;
			double previousDerivative = 0.0;
			double beforePreviousDerivative = 0.0;
			for (int k = 1; k <= degree; k += 1)
			{
				current = (2.0 * k - 1.0) / k * x * previous - (k - 1.0) / k * beforePrevious;
				derivative = (2.0 * k - 1.0) / k * (previous + x * previousDerivative) - (k - 1.0) / k * beforePreviousDerivative;
				beforePrevious = previous;
				previous = current;
				beforePreviousDerivative = previousDerivative;
				previousDerivative = derivative;
			}
			return new Tuple<double, double>(current, derivative);
		}
	}
}
