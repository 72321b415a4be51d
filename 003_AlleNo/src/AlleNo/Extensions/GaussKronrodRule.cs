/*
 * Holds one Gauss–Kronrod quadrature rule: merged Kronrod nodes with their weights, the embedded
 * Gauss order and weights, optional Gauss nodes, and the interval the nodes refer to.
 */
namespace AlleNo.Extensions
{
	internal sealed class GaussKronrodRule
	{
		private readonly int order;

		private readonly double[] kronrodAbscissas;

		private readonly double[] kronrodWeights;

		private readonly int gaussOrder;

		private readonly double[] gaussAbscissas;

		private readonly double[] gaussWeights;

		private readonly double intervalBegin;

		private readonly double intervalEnd;

		internal int Order => order;

		internal double[] KronrodAbscissas => kronrodAbscissas;

		internal double[] KronrodWeights => kronrodWeights;

		internal int GaussOrder => gaussOrder;

		internal double[] GaussAbscissas => gaussAbscissas;

		internal double[] GaussWeights => gaussWeights;

		internal double IntervalBegin => intervalBegin;

		internal double IntervalEnd => intervalEnd;

		/// <summary>
		/// The arrays are stored by reference without copying, so the caller, this rule and anyone
		/// reading the properties all share the same arrays.
		/// </summary>
		internal GaussKronrodRule(double intervalBegin, double intervalEnd, int order, double[] kronrodAbscissas, double[] kronrodWeights, int gaussOrder, double[] gaussAbscissas, double[] gaussWeights)
		{
			this.order = order;
			this.kronrodAbscissas = kronrodAbscissas;
			this.kronrodWeights = kronrodWeights;
			this.gaussOrder = gaussOrder;
			this.gaussAbscissas = gaussAbscissas;
			this.gaussWeights = gaussWeights;
			this.intervalBegin = intervalBegin;
			this.intervalEnd = intervalEnd;
		}

		/// <summary>
		/// Unit-interval form used by GaussKronrodRuleGenerator.Generate. It fixes the interval to
		/// [-1, 1] and leaves GaussAbscissas null, so generated rules carry Gauss weights but no
		/// Gauss nodes.
		/// </summary>
		internal GaussKronrodRule(int order, double[] kronrodAbscissas, double[] kronrodWeights, int gaussOrder, double[] gaussWeights)
			: this(-1.0, 1.0, order, kronrodAbscissas, kronrodWeights, gaussOrder, null, gaussWeights)
		{
		}
	}
}
