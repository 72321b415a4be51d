/*
 * Creates typed nodes from a kind code. yexoeb.yhabnc holds the shared construction path, and the
 * sealed yexoea wraps it with one method per node type. Each request passes a kind taken from
 * yexryu.qobowp, an anchor and an optional parent. yhabnc may swap the anchor, builds the matching
 * node, stamps it with the kind, and links it to the parent and to the registry given at
 * construction. The yexoea methods then convert the untyped node through yexodt and fill in extra
 * links, such as the series in yeyinw. The anchor swap pair is fixed in the constructor and does
 * not change afterwards.
 */
using System.CodeDom.Compiler;
namespace IronXL.Extensions
{
    /// <summary>
    /// Each method fixes one kind value and one yexodt conversion. The base constructor's
    /// replaceAnchor comes from comparing yexryu.qobowp(0) with zero.
    /// </summary>
    internal sealed class yexoea : yexoeb
    {
        public yexoea(yexodz registry)
            : base(registry, yexryu.qobowp(0) != 0)
        {
        }
        /// <summary>
        /// Builds a yexodk linked under parent, then also passes a yexodp value to wxyvtc, on top
        /// of the kind that yhabnc already set.
        /// </summary>
        public yexodk qtlnxp(yexoaj anchor, yexodk parent)
        {
            yexodk result = yexodt.zso(yhabnc((yexodu)yexryu.qobowp(1), anchor, parent));
            result.wxyvtc((yexodp)yexryu.qobowp(2));
            return result;
        }
        /// <summary>
        /// Builds a yexocy and relies on yhabnc for attaching it to parent and registering it.
        /// </summary>
        public yexocy qtlnxp(yexoaj anchor, yexodl parent, yexodo options)
        {
            yexocy result = yexodt.zsp(yhabnc((yexodu)yexryu.qobowp(3), anchor, parent));
            return result;
        }
        /// <summary>
        /// Unlike the other methods, this one takes the anchor from owner.yeyipv and gives yhabnc a
        /// null parent, so the node is never recorded in the registry. A non-null parent only gets
        /// it through nfclke. owner.ebihwz receives the node even when parent is null.
        /// </summary>
        public yexobe qtlnxp(yexocx owner, yexobf parent)
        {
            yexobe result = yexodt.zss(yhabnc((yexodu)yexryu.qobowp(5), owner.yeyipv, null));
            if (parent != null)
            {
                parent.nfclke(result);
            }
            owner.ebihwz((yexobf)result);
            return result;
        }
        /// <summary>
        /// Creates a yexoda and points its yeyinw at the given series.
        /// </summary>
        public yexoda qtlnxp(yexoaj anchor, yexodl parent, yexobe series, int index)
        {
            yexoda result = yexodt.zst(yhabnc((yexodu)yexryu.qobowp(9), anchor, parent));
            result.yeyinw = series;
            return result;
        }
        public yexodf qtlnxp(yexoaj anchor, yexodl parent, yexobe series)
        {
            yexodf result = yexodt.wwcmch(yhabnc((yexodu)yexryu.qobowp(12), anchor, parent));
            result.yeyinw = series;
            return result;
        }
        /// <summary>
        /// zts and ztt follow the same pattern as the series overload above and differ only in kind
        /// value and yexodt conversion.
        /// </summary>
        public yexodm zts(yexoaj anchor, yexodl parent, yexobe series)
        {
            yexodm result = yexodt.zsv(yhabnc((yexodu)yexryu.qobowp(29), anchor, parent));
            result.yeyinw = series;
            return result;
        }
        public yexocz ztt(yexoaj anchor, yexodl parent, yexobe series)
        {
            yexocz result = yexodt.zsz(yhabnc((yexodu)yexryu.qobowp(26), anchor, parent));
            result.yeyinw = series;
            return result;
        }
    }
    /// <summary>
    /// Holds the registry and the optional anchor pair that every node creation in derived
    /// factories goes through.
    /// </summary>
    internal abstract class yexoeb
    {
        private yexodz registry;
        /// <summary>
        /// Compared by reference in yhabnc, so only this exact instance triggers the swap.
        /// </summary>
        private yexoaj sourceAnchor;
        private yexoaj replacementAnchor;
        /// <summary>
        /// Builds the node for kind, sets its anchor and kind, and when parent is non-null appends
        /// it to parent and then records the pair in the registry, in that order. A kind without a
        /// case throws the exception made by yexnzx.ubsosf, so any new node type needs a case here.
        /// </summary>
        protected yexods yhabnc(yexodu kind, yexoaj anchor, yexodl parent)
        {
            // When the constructor did not resolve the pair, both fields are null. A null anchor
            // then matches and is replaced by null, so it stays unchanged.
            if ((object)anchor == (object)sourceAnchor)
            {
                anchor = replacementAnchor;
            }
            yexods created;
            switch (kind)
            {
                case yexodu.yskkme:
                    created = new yexodk();
                    created.yeyipv = anchor;
                    break;
                case yexodu.yskkmf:
                    created = new yexobh();
                    created.yeyipv = anchor;
                    break;
                case yexodu.yskkmg:
                    created = new yexocy();
                    created.yeyipv = anchor;
                    break;
                case yexodu.yskkmh:
                    created = new yexocx();
                    created.yeyipv = anchor;
                    break;
                case yexodu.yskkmi:
                    created = new yexobe();
                    created.yeyipv = anchor;
                    break;
                case yexodu.yskkmj:
                    created = new yexoed();
                    created.yeyipv = anchor;
                    break;
                case yexodu.yskkmk:
                    created = new yexoda();
                    created.yeyipv = anchor;
                    break;
                case yexodu.yskkml:
                    created = new yexodd();
                    created.yeyipv = anchor;
                    break;
                case yexodu.yskkmm:
                    created = new yexodf();
                    created.yeyipv = anchor;
                    break;
                case yexodu.yskkmn:
                    created = new yexodm();
                    created.yeyipv = anchor;
                    break;
                case yexodu.yskkmo:
                    created = new yexocz();
                    created.yeyipv = anchor;
                    break;
                case yexodu.yskkmp:
                    created = new yexoec();
                    created.yeyipv = anchor;
                    break;
                case yexodu.yskkms:
                    created = new yexodn();
                    created.yeyipv = anchor;
                    break;
                case yexodu.yskkmu:
                    created = new yexodc();
                    created.yeyipv = anchor;
                    break;
                case yexodu.yskkmv:
                    created = new yexobg();
                    created.yeyipv = anchor;
                    break;
                case yexodu.yskkmx:
                    created = new yexoee();
                    created.yeyipv = anchor;
                    break;
                case yexodu.yskkmy:
                    created = new yexodg();
                    created.yeyipv = anchor;
                    break;
                case yexodu.yskkmz:
                    created = new yexodb();
                    created.yeyipv = anchor;
                    break;
                case yexodu.yskkna:
                    created = new yexodl();
                    created.yeyipv = anchor;
                    break;
                case yexodu.yskknb:
                    created = new yexodh();
                    created.yeyipv = anchor;
                    break;
                default:
                    throw yexnzx.ubsosf();
            }
            // Set after the switch so that every branch gets the kind that chose it.
            created.wxyvtc(kind);
            // With a null parent, the node is neither attached nor registered, and the caller must
            // link it itself, as the yexobe overload in yexoea does.
            if (parent != null)
            {
                parent.nfclke(created);
                registry.ltehdj(parent, created);
            }
            return created;
        }
        protected yexoeb(yexodz registry, bool replaceAnchor)
        {
            this.registry = registry;
            if (replaceAnchor)
            {
                // Both anchors are resolved once through yexoai.kuwypm from fixed yexryu.qobowp
                // values. They stay null when replaceAnchor is false.
                sourceAnchor = yexoai.kuwypm((yexoam)yexryu.qobowp(344));
                replacementAnchor = yexoai.kuwypm((yexoam)yexryu.qobowp(288));
            }
        }
    }
}
