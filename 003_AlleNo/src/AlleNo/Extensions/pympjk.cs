/*
 * Holds a Gauss rule: node and weight arrays, the point count the caches compare against, and the
 * interval bounds. Arrays are stored by reference, not copied.
 */
namespace AlleNo.Extensions
{
	internal sealed class pympjk
	{
		internal double[] glrers
		{
			get;
			private set;
		}

		internal double[] glrert
		{
			get;
			private set;
		}

		internal double glreru
		{
			get;
			private set;
		}

		internal double glrerv
		{
			get;
			private set;
		}

		internal int glrerw
		{
			get;
			private set;
		}

		internal pympjk(double lowerBound, double upperBound, int count, double[] nodes, double[] weights)
		{
			this.glrers = nodes;
			this.glreru = lowerBound;
			this.glrerv = upperBound;
			this.glrert = weights;
			this.glrerw = count;
		}

		/// <summary>
		/// Lower bound from pymsha.mckicm(71), upper bound 1.0.
		/// </summary>
		internal pympjk(int count, double[] nodes, double[] weights) : this(pymsha.mckicm(71), 1.0, count, nodes, weights)
		{
		}
	}
}
