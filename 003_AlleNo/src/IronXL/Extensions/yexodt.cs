/*
 * Extension helpers for yexods trees. wwcmcg on a yexodl lazily enumerates its children, and the
 * other methods are as-casts that return null when the node is not the requested subtype.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal static class yexodt
    {
        public static IEnumerable<yexods> wwcmcg(this yexodl list)
        {
            // A null list gives an empty sequence. Links are read as the walk goes, so an item
            // that nfclke appends while the tail is current is still visited.
            for (yexods i = ((list != null) ? list.yeyipl : null); i != null; i = i.yeyipx)
            {
                yield return i;
            }
        }

        /// <summary>
        /// For a yexodl argument, overload resolution picks the enumerator above because yexodl is
        /// the more specific parameter type; this overload applies only to other yexods values.
        /// </summary>
        internal static yexodf wwcmcg(this yexods item)
        {
            return item as yexodf;
        }

        internal static yexodj zsn(this yexods item)
        {
            return item as yexodj;
        }

        internal static yexodk zso(this yexods item)
        {
            return item as yexodk;
        }

        internal static yexocy zsp(this yexods item)
        {
            return item as yexocy;
        }

        internal static yexobh zsq(this yexods item)
        {
            return item as yexobh;
        }

        internal static yexocx zsr(this yexods item)
        {
            return item as yexocx;
        }

        internal static yexobe zss(this yexods item)
        {
            return item as yexobe;
        }

        internal static yexoda zst(this yexods item)
        {
            return item as yexoda;
        }

        internal static yexodd zsu(this yexods item)
        {
            return item as yexodd;
        }

        /// <summary>
        /// Performs the same yexodf cast as the yexods overload of wwcmcg.
        /// </summary>
        internal static yexodf wwcmch(this yexods item)
        {
            return item as yexodf;
        }

        internal static yexodm zsv(this yexods item)
        {
            return item as yexodm;
        }

        internal static yexode zsw(this yexods item)
        {
            return item as yexode;
        }

        internal static yexodn zsx(this yexods item)
        {
            return item as yexodn;
        }

        internal static yexoed zsy(this yexods item)
        {
            return item as yexoed;
        }

        internal static yexocz zsz(this yexods item)
        {
            return item as yexocz;
        }
    }
}
