/*
 * Each thread keeps the last set it fetched and looks again only when the requested n differs. On
 * a dictionary miss the set is computed with tolerance fkgozg.fmodpq(88) and kept only in that
 * thread's field. As a result, switching back and forth between two n values that are not in the
 * dictionary recomputes the set each time.
 */
namespace AlleNo.Extensions
{
    internal static class ArithmeticUtilities
    {
        /// <summary>
        /// Each thread has its own copy, and it is null until first use.
        /// </summary>
        [System.ThreadStatic]
        private static CachedEigenValueSet _cachedCurrentEigenValueSet;

        public static CachedEigenValueSet GetOrCreateCachedEigenValueSet(int n)
        {
            if (_cachedCurrentEigenValueSet == null || _cachedCurrentEigenValueSet.PointCount != n)
            {
                // TryGetValue writes straight into the field, leaving it null on a miss until the
                // next line replaces it.
                if (!ArithmeticHelpers.EigenValueCache.TryGetValue(n, out _cachedCurrentEigenValueSet))
                {
                    _cachedCurrentEigenValueSet = ArithmeticHelpers.EigenValueRecursionWithGS(n, fkgozg.fmodpq(88));
                }
            }
            return _cachedCurrentEigenValueSet;
        }
    }

    internal static partial class ArithmeticUtilities2
    {
        [System.ThreadStatic]
        private static ArithmeticHelper2 _cachedCurrentWavelengthParams;

        public static ArithmeticHelper2 GetOrCreateCurrentWavelengthParams(int n)
        {
            if (_cachedCurrentWavelengthParams == null || _cachedCurrentWavelengthParams.Order != n)
            {
                // The same pattern is used as above: a miss leaves the field null until nhglch
                // fills it.
                if (!fkgllh.qwrwek.TryGetValue(n, out _cachedCurrentWavelengthParams))
                {
                    _cachedCurrentWavelengthParams = fkgllh.nhglch(n, fkgozg.fmodpq(88));
                }
            }
            return _cachedCurrentWavelengthParams;
        }

        /// <summary>
        /// opxwnx receives the thread's cached parameters for order n together with both wavelength
        /// arguments.
        /// </summary>
        public static ArithmeticHelper2 OptionallyUpdateAndReturnCurrentWavelengthParams(double wavelength, double wavelengthCutoffThreshold, int n)
        {
            return opxwnx(wavelength, wavelengthCutoffThreshold, GetOrCreateCurrentWavelengthParams(n));
        }
    }

    /// <summary>
    /// GetOrCreateCurrentWavelengthParams compares Order with the requested n to decide whether a
    /// thread's cached instance can be reused.
    /// </summary>
    sealed internal class ArithmeticHelper2
    {
        private readonly double[] nodes;
        private readonly double[] weights;
        private readonly double intervalStart;
        private readonly double intervalEnd;
        private readonly int order;

        internal double[] Nodes => nodes;
        internal double[] Weights => weights;
        internal double IntervalStart => intervalStart;
        internal double IntervalEnd => intervalEnd;
        internal int Order => order;

        internal ArithmeticHelper2(double intervalStart, double intervalEnd, int order, double[] nodes, double[] weights)
        {
            this.nodes = nodes;
            this.weights = weights;
            this.intervalStart = intervalStart;
            this.intervalEnd = intervalEnd;
            this.order = order;
        }

        internal ArithmeticHelper2(int order, double[] nodes, double[] weights) : this(fkgozg.fmodpq(82), 1.0, order, nodes, weights)
        {
        }
    }
}
