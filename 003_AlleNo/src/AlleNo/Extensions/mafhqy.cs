namespace AlleNo.Extensions {
    /// <summary>
    /// Gauss-Kronrod nodes and weights together with the embedded Gauss-Legendre rule.
    /// </summary>
    internal sealed class mafhqy {
        private readonly int fxidse;
        private readonly double[] fxidsf;
        private readonly double[] fxidsg;
        /// <summary>
        /// The Gauss order is (order - 1) / 2. The Gauss weights belong to that embedded rule, not
        /// to the Kronrod nodes.
        /// </summary>
        private readonly int fxidsh;
        private readonly double[] fxidsi;
        private readonly double[] fxidsj;
        private readonly double fxidsk;
        private readonly double fxidsl;

        /// <summary>
        /// Gets the quadrature order.
        /// </summary>
        internal int srccwe => fxidse;

        /// <summary>
        /// Gets the quadrature nodes.
        /// </summary>
        internal double[] srccwf => fxidsf;

        /// <summary>
        /// Gets the quadrature weights.
        /// </summary>
        internal double[] srccwg => fxidsg;

        /// <summary>
        /// Gets the order of the embedded Gauss-Legendre rule.
        /// </summary>
        internal int srccwh => fxidsh;

        /// <summary>
        /// Gets the nodes of the embedded Gauss-Legendre rule.
        /// </summary>
        internal double[] srccwi => fxidsi;

        /// <summary>
        /// Gets the weights of the embedded Gauss-Legendre rule.
        /// </summary>
        internal double[] srccwj => fxidsj;

        /// <summary>
        /// Gets the lower bound of the integration interval.
        /// </summary>
        internal double srccwk => fxidsk;

        /// <summary>
        /// Gets the upper bound of the integration interval.
        /// </summary>
        internal double srccwl => fxidsl;

        /// <summary>
        /// Initializes a new instance of the <see cref="mafhqy"/> class.
        /// </summary>
        /// <param name="lowerBound"> Lower bound of the integration interval. </param>
        /// <param name="upperBound"> Upper bound of the integration interval. </param>
        /// <param name="order"> Quadrature order. </param>
        /// <param name="abscissas"> Quadrature nodes. </param>
        /// <param name="weights"> Quadrature weights. </param>
        /// <param name="gaussOrder"> Order of the embedded Gauss-Legendre rule. </param>
        /// <param name="gaussAbscissas"> Nodes of the embedded Gauss-Legendre rule. </param>
        /// <param name="gaussWeights"> Weights of the embedded Gauss-Legendre rule. </param>
        internal mafhqy(double lowerBound, double upperBound, int order, double[] abscissas, double[] weights, int gaussOrder, double[] gaussAbscissas, double[] gaussWeights) {
            // The arrays are stored as given, not copied. Cached instances share them, so they
            // must not be modified.
            fxidsk = lowerBound;
            fxidsf = abscissas;
            fxidsh = gaussOrder;
            fxidsi = gaussAbscissas;
            fxidsg = weights;
            fxidsl = upperBound;
            fxidse = order;
            fxidsj = gaussWeights;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="mafhqy"/> class for the interval [-1, 1].
        /// </summary>
        /// <param name="order"> Quadrature order. </param>
        /// <param name="abscissas"> Quadrature nodes. </param>
        /// <param name="weights"> Quadrature weights. </param>
        /// <param name="gaussOrder"> Order of the embedded Gauss-Legendre rule. </param>
        /// <param name="gaussWeights"> Weights of the embedded Gauss-Legendre rule. </param>
        internal mafhqy(int order, double[] abscissas, double[] weights, int gaussOrder, double[] gaussWeights) : this(-1.0, 1.0, order, abscissas, weights, gaussOrder, null, gaussWeights) {
        }
    }
}
