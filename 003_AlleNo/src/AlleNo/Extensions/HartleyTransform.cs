using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Discrete Hartley transform on managed code.
    /// </summary>
    internal static class HartleyTransform
    {
        /// <summary>
        /// Direct forward Hartley transform.
        /// </summary>
        public static double[] Forward(double[] data, qqypsh normalization)
        {
            // Forward and Inverse run the same kernel and differ only in scaling, since the
            // Hartley kernel is its own inverse up to a constant factor.
            var result = Transform(data);
            NormalizeForward(normalization, result);
            return result;
        }

        /// <summary>
        /// Direct inverse Hartley transform.
        /// </summary>
        public static double[] Inverse(double[] data, qqypsh normalization)
        {
            var result = Transform(data);
            NormalizeInverse(normalization, result);
            return result;
        }

        /// <summary>
        /// Normalizes result of forward transformation.
        /// </summary>
        /// <param name="normalization">Normalization method.</param>
        /// <param name="data">Result of direct transformation.</param>
        private static void NormalizeForward(qqypsh normalization, double[] data)
        {
            // Each flag is tested as a mask, so an early return needs every bit of that mask set,
            // not just one of them.
            if (((int) normalization & qqytdz.bvtfwh(7)) == qqytdz.bvtfwh(7))
                return;
            if (((int) normalization & qqytdz.bvtfwh(5)) == qqytdz.bvtfwh(5))
                return;
            // Reached only when neither flag is set. The forward pass then scales by the square
            // root of the constant over the length, and the inverse applies the other root.
            var factor = Math.Sqrt(qqytdz.bvtfwk(15) / data.Length);
            for (int i = qqytdz.bvtfwh(1); i < data.Length; i += qqytdz.bvtfwh(0))
            {
                data[i] *= factor;
            }
        }

        /// <summary>
        /// Normalizes result of inverse transformation.
        /// </summary>
        /// <param name="normalization">Normalization method.</param>
        /// <param name="data">Result of direct transformation.</param>
        private static void NormalizeInverse(qqypsh normalization, double[] data)
        {
            if (((int) normalization & qqytdz.bvtfwh(7)) == qqytdz.bvtfwh(7))
                return;
            // Unlike the forward pass, the second flag keeps the full unrooted factor here, so
            // with that flag all scaling lands on the inverse and a round trip still matches.
            var factor = qqytdz.bvtfwk(15) / data.Length;
            if (((int) normalization & qqytdz.bvtfwh(5)) != qqytdz.bvtfwh(5))
            {
                factor = Math.Sqrt(factor);
            }

            for (int i = qqytdz.bvtfwh(1); i < data.Length; i += qqytdz.bvtfwh(0))
            {
                data[i] *= factor;
            }
        }

        /// <summary>
        /// Discrete Hartley transform.
        /// </summary>
        internal static double[] Transform(double[] data)
        {
            var body = new LoopBody();
            body.input = data;
            // Each output index is written only by the Run call that covers it, and input is only
            // read, so disjoint ranges can run in parallel without locking.
            body.output = new double[body.input.Length];
            // An empty input makes this division give an infinite or NaN multiplier rather than
            // throw, but no index is run, so the multiplier is never used.
            body.multiplier = qqytdz.bvtfwk(80) / body.input.Length;
            qqypgz.rypdci(qqytdz.bvtfwh(1), body.input.Length, new Action<int, int>(body.Run));
            return body.output;
        }

        /// <summary>
        /// Helper class for parallelizing loops.
        /// </summary>
        private sealed class LoopBody
        {
            /// <summary>
            /// Normalization factor.
            /// </summary>
            public double multiplier;

            /// <summary>
            /// Input data.
            /// </summary>
            public double[] input;

            /// <summary>
            /// Output data.
            /// </summary>
            public double[] output;

            /// <summary>
            /// Initializes a new instance of the <see cref="LoopBody"/> class.
            /// </summary>
            public LoopBody()
            {
            }

            /// <summary>
            /// Body of loop.
            /// </summary>
            /// <param name="begin">Lower bound.</param>
            /// <param name="end">Upper bound.</param>
            internal void Run(int begin, int end)
            {
                for (int k = begin; k < end; k += qqytdz.bvtfwh(0))
                {
                    var angle = multiplier * k;
                    var sum = qqytdz.bvtfwk(0);
                    for (int n = qqytdz.bvtfwh(1); n < input.Length; n += qqytdz.bvtfwh(0))
                    {
                        sum += input[n] * qqytdz.bvtfwk(346) * Math.Cos(n * angle - qqytdz.bvtfwk(3174));
                    }

                    output[k] = sum;
                }
            }
        }
    }
}
