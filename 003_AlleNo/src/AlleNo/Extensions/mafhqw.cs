using System;

namespace AlleNo.Extensions {
    /// <summary>
    /// Provides Gauss-Legendre points, cached per thread.
    /// </summary>
    internal static partial class mafhqw {
        [ThreadStatic]
        private static mafhqx mnoctr;

        /// <summary>
        /// Gets the nodes and weights of a Gauss-Legendre rule of the specified order.
        /// </summary>
        public static mafhqx fnkbqg(int order) {
            // This uses the same lookup order as the Gauss-Kronrod cache: the thread's last rule,
            // then the shared table, then computation.
            if (mnoctr?.qnanea != order && !mafhqv.kkxrrl.TryGetValue(order, out mnoctr)) {
                mnoctr = mafhqv.ospvtv(order, maflmq.lhgaqd(125));
            }
            return mnoctr;
        }

        /// <summary>
        /// Gets the Gauss-Legendre point of the specified order for the interval from <paramref name="a"/> to <paramref name="b"/>.
        /// </summary>
        /// <param name="a">Lower integration bound.</param>
        /// <param name="b">Upper integration bound.</param>
        /// <param name="order">The order of the Gauss-Legendre rule.</param>
        public static mafhqx fnkbqh(double a, double b, int order) {
            // The rule on [-1, 1] is fetched or computed first, and fnkbqi maps it to the
            // requested interval.
            return fnkbqi(a, b, fnkbqg(order));
        }
    }
}
