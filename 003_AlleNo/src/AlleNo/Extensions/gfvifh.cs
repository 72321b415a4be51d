/*
 * Lazily yields the nodes that anpplu.komxwd accepts. Each gfvied node is expanded into its
 * ktxoyz() children, which are tested instead, and every other node is tested as it is.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal sealed class gfvifh : gfvifb
    {
        internal gfvifd anpplu;

        public gfvifh(gfvifd test)
        {
            this.anpplu = test;
        }

        public override IEnumerable<gfvien> ybsjeu(gfvien context, IEnumerable<gfvien> nodes, gfviem state)
        {
            foreach (var item in nodes)
            {
                var container = item as gfvied;
                // A node that is not a gfvied is tested and yielded itself, while a gfvied is
                // never yielded, only its passing children; inputs [X, container holding B and C]
                // yield X, B, C when all pass.
                if (!((container != null)))
                {
                    if (this.anpplu.komxwd(context, item, state))
                    {
                        yield return item;
                    }
                    continue;
                }
                var children = container.ktxoyz();
                foreach (var child in children)
                {
                    if (this.anpplu.komxwd(context, child, state))
                    {
                        yield return child;
                    }
                }
            }
        }
    }
}
