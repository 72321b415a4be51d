/*
 * Ignores the input nodes and state and returns a one-element array holding only the context node,
 * through the shared Instance singleton.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal sealed class gfvifi : gfvifb
    {
        private gfvifi()
        {
        }

        public override IEnumerable<gfvien> ybsjeu(gfvien context, IEnumerable<gfvien> nodes, gfviem state)
        {
            return new gfvien[1] { context };
        }

        public static readonly gfvifi Instance = new gfvifi();
    }
}
