/*
 * Builds a Gauss–Kronrod rule on [-1, 1] by extending a Gauss–Legendre rule of order (order - 1) /
 * 2. Newton's method finds the extra Kronrod nodes as roots of a Legendre series whose
 * coefficients come from ecpmtu. The new nodes are merged and sorted with the Gauss nodes so the
 * two sets alternate. Weights then come from closed forms that combine the Legendre polynomial and
 * that series, both evaluated together with their derivatives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static AlleNo.Extensions.qqypgq;

namespace AlleNo.Extensions
{
	internal static partial class GaussKronrodRuleGenerator
	{
		/// <summary>
		/// GaussKronrodRuleCache checks this table before it calls Generate.
		/// </summary>
		internal static readonly Dictionary<int, GaussKronrodRule> PrecomputedRules = new Dictionary<int, GaussKronrodRule>();

		internal static GaussKronrodRule Generate(int order, double tolerance)
		{
			// Example: order 15 gives gaussOrder 7, and order 16 also gives 7 because of integer
			// division.
			int gaussOrder = (order - 1) / 2;
			int gaussStart = qqypgf.rldwvr(gaussOrder) ? 0 : 1;
			int kronrodStart = qqypgf.rldwvr(gaussOrder) ? 1 : 0;
			GaussLegendreRule gaussRule = GaussLegendreRuleCache.GetRule(gaussOrder);
			double[] gaussAbscissas = gaussRule.Abscissas;
			double[] gaussWeights = gaussRule.Weights;
			double[] stieltjesCoefficients = ecpmtu(gaussOrder + 1);
			// Its length must match the loop below. For gaussOrder 7 the loop runs j = 1, 3, 5, 7
			// and fills indices 0 to 3, so the array needs four slots.
			double[] kronrodAbscissas = new double[qqypgf.rldwvr(gaussOrder) ? ((gaussOrder - 1) / 2 + 1) : (gaussOrder / 2 + 1)];
			for (int j = 1; j <= gaussOrder + 1; j += 2)
			{
				// Starting estimate for Newton's method. Only odd j are used, so there is one
				// start per stored node.
				double x = (1.0 - (1.0 - 1.0 / gaussOrder) / (8 * gaussOrder * gaussOrder)) * Math.Cos((j - 0.5) * Math.PI / (2.0 * gaussOrder + 1.0));
				int iteration = 1;
				double step;
				// The loop stops once a Newton step is no larger than tolerance, or when iteration
				// reaches the qqytdz.bvtfwh(25) cap. Because iteration starts at 1, a cap of N
				// allows at most N - 1 steps.
				do
				{
					(double fPolynom, double derivativePolynom) = EvaluateLegendreSeries(stieltjesCoefficients, x);
					step = fPolynom / derivativePolynom;
					x -= step;
					iteration++;
				}
				while (Math.Abs(step) > tolerance && iteration < qqytdz.bvtfwh(25));
				// Snaps a root lying within qtyjap of zero to exactly 0.
				if (Math.Abs(x) < qtyjap)
				{
					x = 0.0;
				}
				kronrodAbscissas[(j - 1) / 2] = x;
			}
			double[] abscissas = new double[gaussAbscissas.Length + kronrodAbscissas.Length];
			gaussAbscissas.CopyTo(abscissas, 0);
			kronrodAbscissas.CopyTo(abscissas, gaussAbscissas.Length);
			// After the ascending sort, Gauss and Kronrod nodes alternate, with Gauss nodes
			// starting at gaussStart and Kronrod nodes at kronrodStart. The two weight loops rely
			// on this layout.
			abscissas = abscissas.OrderBy((double value) => value).ToArray();
			double[] weights = new double[gaussAbscissas.Length + kronrodAbscissas.Length];
			for (int i = gaussStart; i < abscissas.Length; i += 2)
			{
				double x = abscissas[i];
				(double fPolynom, double derivativePolynom) stieltjes = EvaluateLegendreSeries(stieltjesCoefficients, x);
				double legendreDerivative = EvaluateLegendre(gaussOrder, x).derivativePolynom;
				// The classic Gauss–Legendre weight 2 / ((1 - x²) P'ₙ(x)²). The Kronrod weight at
				// a Gauss node adds a correction to it that uses P'ₙ and the series value.
				double gaussWeight = 2.0 / ((1.0 - x * x) * legendreDerivative * legendreDerivative);
				weights[i] = gaussWeight + 2.0 / ((gaussOrder + 1.0) * legendreDerivative * stieltjes.fPolynom);
			}
			for (int i = kronrodStart; i < abscissas.Length; i += 2)
			{
				double x = abscissas[i];
				(double fPolynom, double derivativePolynom) stieltjes = EvaluateLegendreSeries(stieltjesCoefficients, x);
				(double fPolynom, double derivativePolynom) legendre = EvaluateLegendre(gaussOrder, x);
				// At a new Kronrod node the series is zero, so the weight uses Pₙ(x) and the
				// series derivative instead.
				weights[i] = 2.0 / ((gaussOrder + 1.0) * legendre.fPolynom * stieltjes.derivativePolynom);
			}
			// Stored through the unit-interval constructor, so GaussAbscissas stays null.
			return new GaussKronrodRule(order, abscissas, weights, gaussOrder, gaussWeights);
		}

		/// <summary>
		/// Computes Σ coefficients[k]·P_k(x) and its derivative by Clenshaw's backward recurrence,
		/// without building each P_k. Arrays of length 1 or 2 are returned directly.
		/// </summary>
		private static (double fPolynom, double derivativePolynom) EvaluateLegendreSeries(double[] coefficients, double x)
		{
			if (coefficients.Length == 1)
			{
				return (fPolynom: coefficients[0], derivativePolynom: 0.0);
			}
			if (coefficients.Length == 2)
			{
				return (fPolynom: coefficients[0] + coefficients[1] * x, derivativePolynom: coefficients[1]);
			}
			double current = 0.0;
			double previous = 0.0;
			double currentDerivative = 0.0;
			double previousDerivative = 0.0;
			// current and previous play the roles of b_{k+1} and b_{k+2}. The derivative
			// recurrence is the x-derivative of the same update.
			for (int k = coefficients.Length - 1; k >= 1; k--)
			{
				double next = coefficients[k] + (2.0 * k + 1.0) / (k + 1.0) * x * current - (k + 1.0) / (k + 2.0) * previous;
				double nextDerivative = (2.0 * k + 1.0) / (k + 1.0) * (current + x * currentDerivative) - (k + 1.0) / (k + 2.0) * previousDerivative;
				previous = current;
				current = next;
				previousDerivative = currentDerivative;
				currentDerivative = nextDerivative;
			}
			// Final step for k = 0, where the Legendre recurrence coefficient is -1/2.
			double fPolynom = coefficients[0] + current * x - 0.5 * previous;
			double derivativePolynom = current + currentDerivative * x - 0.5 * previousDerivative;
			return (fPolynom: fPolynom, derivativePolynom: derivativePolynom);
		}

		/// <summary>
		/// Returns Pₙ(x) and P'ₙ(x) from the three-term recurrence, with the derivative obtained by
		/// the product rule. Example: degree 2 at x = 0.5 gives -0.125 and 1.5, which matches (3x²
		/// - 1)/2 and 3x.
		/// </summary>
		private static (double fPolynom, double derivativePolynom) EvaluateLegendre(int degree, double x)
		{
			if (degree == 0)
			{
				return (fPolynom: 1.0, derivativePolynom: 0.0);
			}
			if (degree == 1)
			{
				return (fPolynom: x, derivativePolynom: 1.0);
			}
			double value = 0.0;
			double previous = 1.0;
			double beforePrevious = 0.0;
			double derivative = 0.0;
			double previousDerivative = 0.0;
			double beforePreviousDerivative = 0.0;
			for (int k = 1; k <= degree; k++)
			{
				value = (2.0 * k - 1.0) / k * x * previous - (k - 1.0) / k * beforePrevious;
				derivative = (2.0 * k - 1.0) / k * (previous + x * previousDerivative) - (k - 1.0) / k * beforePreviousDerivative;
				beforePrevious = previous;
				previous = value;
				beforePreviousDerivative = previousDerivative;
				previousDerivative = derivative;
			}
			return (fPolynom: value, derivativePolynom: derivative);
		}
	}
}
