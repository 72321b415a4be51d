using System;

namespace AlleNo.Extensions {
    /// <summary>
    /// Provides Gauss-Kronrod points, cached per thread.
    /// </summary>
    internal static class mafhqu {
        [ThreadStatic]
        private static mafhqy vkxugv;

        /// <summary>
        /// Gets the nodes and weights of a Gauss-Kronrod rule of the specified order.
        /// </summary>
        public static mafhqy oiqoac(int order) {
            // A thread reuses its last rule only if the order matches. Otherwise it tries the
            // shared table, and as a last resort it computes the rule. A rule computed here is not
            // added to the table.
            if (vkxugv?.srccwe != order && !mafhqt.fkkstg.TryGetValue(order, out vkxugv)) {
                vkxugv = mafhqt.ymonwg(order, maflmq.lhgaqd(125));
            }
            return vkxugv;
        }
    }
}
