/*
 * Lazily enumerates yexogb elements reachable from a node and returns them as yexogo through
 * yghfbw. Helpers either walk the zud() chain collecting each link's jebuob().roapeu children, or
 * flatten a yexogp to each child plus that child's direct children.
 */
namespace IronXL.Extensions
{
    using System.Collections.Generic;

    internal static class ElementTreeExtensions
    {
        /// <summary>
        /// Goes one level only: the item itself, then its direct children, never grandchildren.
        /// </summary>
        private static IEnumerable<yexogb> Flatten(this yexogb item)
        {
            yield return item;
            foreach (yexogb child in item.jebuob().roapeu)
                yield return child;
        }

        /// <summary>
        /// For children A and B, where A has child A1, yields A, A1, B.
        /// </summary>
        private static IEnumerable<yexogb> Flatten(this yexogp container)
        {
            foreach (yexogb child in container.roapeu)
            {
                foreach (yexogb descendant in child.Flatten())
                    yield return descendant;
            }
        }

        /// <summary>
        /// Includes start itself and stops at the first null returned by zud().
        /// </summary>
        private static IEnumerable<yexogb> Chain(this yexogb start)
        {
            for (yexogb current = start; current != null; current = current.zud())
                yield return current;
        }

        private static IEnumerable<yexogb> ChainChildren(this yexogb start)
        {
            foreach (yexogb link in start.Chain())
            {
                foreach (yexogb child in link.jebuob().roapeu)
                    yield return child;
            }
        }

        /// <summary>
        /// Yields nothing when neither pgfgpc nor pgfgpn holds; the foreach casts each element to
        /// yexogo.
        /// </summary>
        public static IEnumerable<yexogo> yghfbw(this yexogo node)
        {
            if (node.pgfgpc())
            {
                foreach (yexogo item in node.pgfgov().ChainChildren())
                    yield return item;
            }
            else if (node.pgfgpn())
            {
                // Chain children come before the flattened zvd() elements.
                foreach (yexogo item in node.pgfgpb().zvb().ChainChildren())
                    yield return item;
                foreach (yexogo item in node.pgfgpb().zvd().Flatten())
                    yield return item;
            }
        }
    }
}
