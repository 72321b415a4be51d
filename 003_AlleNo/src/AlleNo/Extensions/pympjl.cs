/*
 * Holds a Gauss–Kronrod rule built by utypps. It keeps the merged sorted nodes and weights, the
 * point count pympjh compares, the embedded Gauss order and Gauss weights, and the interval
 * bounds. Arrays are stored by reference.
 */
namespace AlleNo.Extensions
{
	internal sealed class pympjl
	{
		internal int xtohre
		{
			get;
			private set;
		}

		internal double[] xtohrf
		{
			get;
			private set;
		}

		internal double[] xtohrg
		{
			get;
			private set;
		}

		/// <summary>
		/// utypps stores the Gauss order n here.
		/// </summary>
		internal int xtohrh
		{
			get;
			private set;
		}

		internal double[] xtohri
		{
			get;
			private set;
		}

		internal double[] xtohrj
		{
			get;
			private set;
		}

		internal double xtohrk
		{
			get;
			private set;
		}

		internal double xtohrl
		{
			get;
			private set;
		}

		internal pympjl(double lowerBound, double upperBound, int pointCount, double[] nodes, double[] weights, int gaussPointCount, double[] gaussNodes, double[] gaussWeights)
		{
			this.xtohrk = lowerBound;
			this.xtohri = gaussNodes;
			this.xtohrh = gaussPointCount;
			this.xtohrl = upperBound;
			this.xtohrg = weights;
			this.xtohrf = nodes;
			this.xtohre = pointCount;
			this.xtohrj = gaussWeights;
		}

		/// <summary>
		/// Form used by utypps: lower bound from pymsha.mckicm(71), upper bound 1.0, and no Gauss
		/// node array, so xtohri stays null.
		/// </summary>
		internal pympjl(int pointCount, double[] nodes, double[] weights, int gaussPointCount, double[] gaussWeights) : this(pymsha.mckicm(71), 1.0, pointCount, nodes, weights, gaussPointCount, null, gaussWeights)
		{
		}
	}
}
