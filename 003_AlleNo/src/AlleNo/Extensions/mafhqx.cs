namespace AlleNo.Extensions {
    /// <summary>
    /// Gauss-Legendre nodes and weights.
    /// </summary>
    internal sealed class mafhqx {
        /// <summary>
        /// The nodes and weights arrays always have the same length, one weight per node.
        /// </summary>
        private readonly double[] wvcsfx;
        private readonly double[] wvcsfy;
        private readonly double wvcsfz;
        private readonly double wvcsga;
        private readonly int wvcsgb;

        /// <summary>
        /// Quadrature nodes.
        /// </summary>
        internal double[] qnandw => wvcsfx;

        /// <summary>
        /// Quadrature weights.
        /// </summary>
        internal double[] qnandx => wvcsfy;

        /// <summary>
        /// Lower bound of the integration interval.
        /// </summary>
        internal double qnandy => wvcsfz;

        /// <summary>
        /// Upper bound of the integration interval.
        /// </summary>
        internal double qnandz => wvcsga;

        /// <summary>
        /// Quadrature order.
        /// </summary>
        internal int qnanea => wvcsgb;

        /// <summary>
        /// Initializes a new instance of the <see cref="mafhqx"/> class.
        /// </summary>
        /// <param name="lowerBound"> Lower bound of the integration interval. </param>
        /// <param name="upperBound"> Upper bound of the integration interval. </param>
        /// <param name="order"> Quadrature order. </param>
        /// <param name="abscissas"> Quadrature nodes. </param>
        /// <param name="weights"> Quadrature weights. </param>
        internal mafhqx(double lowerBound, double upperBound, int order, double[] abscissas, double[] weights) {
            // The arrays are stored as given, not copied. An instance returned from a cache is
            // shared with later callers on the same thread, so its arrays must not be modified.
            wvcsfx = abscissas;
            wvcsfz = lowerBound;
            wvcsfy = weights;
            wvcsga = upperBound;
            wvcsgb = order;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="mafhqx"/> class for the interval [-1, 1].
        /// </summary>
        /// <param name="order"> Quadrature order. </param>
        /// <param name="abscissas"> Quadrature nodes. </param>
        /// <param name="weights"> Quadrature weights. </param>
        internal mafhqx(int order, double[] abscissas, double[] weights) : this(-1.0, 1.0, order, abscissas, weights) {
        }
    }
}
