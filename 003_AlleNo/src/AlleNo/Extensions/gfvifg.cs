/*
 * Lazily yields the direct children of every input node that anpplu.komxwd accepts with the given
 * context and state, and never yields the input nodes themselves.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal sealed class gfvifg : gfvifb
    {
        internal gfvifd anpplu;

        public gfvifg(gfvifd test)
        {
            this.anpplu = test;
        }

        public override IEnumerable<gfvien> ybsjeu(gfvien context, IEnumerable<gfvien> nodes, gfviem state)
        {
            foreach (var item in nodes)
            {
                // Each input node must be an IEnumerable<gfvien>, or this cast throws.
                foreach (var child in (IEnumerable<gfvien>)item)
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
