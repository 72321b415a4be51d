/*
 * Wraps a pympng context and routes conversions of pympql values to other members of the partial
 * struct, passing extra option values built by pymsha.mckicj(1).
 */
using AlleNo.Extensions;
namespace AlleNo.Extensions
{
    [pymplu]
    internal partial struct pympni
    {
        private bool bqcgxh(pympql value, pymprt left, pymprt right, pympnp options)
        {
            // Builds a fresh pympni from the current context and delegates to its bqcgwx.
            return new pympni(new pympng(epxhff)).bqcgwx(value, left, right, options);
        }

        public pympng epxhff
        {
            get
            {
                return hxtoxy;
            }
        }

        public pympni(pympng context)
        {
            hxtoxy = context;
        }

        private static pymprj bqcgxi(pympnd kind)
        {
            return pymppt.oskivc(kind);
        }

        private pympql bqcgxj(pympql source, pympql target, bool keepReference)
        {
            // keepReference false passes only target and source.hiwtpc to bqcgwg; true goes to
            // bqcgwm with an extra option argument.
            if ((!keepReference ? 0 : 1) == 0)
                return bqcgwg(target, source.hiwtpc);
            return bqcgwm(target, source.hiwtpc, (pympnp)pymsha.mckicj(1));
        }

        public pympql bqcgxk(pympql source, pympql target, bool keepReference)
        {
            // bqcgyb runs on source first, then target is replaced, and bqcgys receives source
            // with the new target.
            bqcgyb(source, (pympod)pymsha.mckicj(1));
            target = bqcgxj(source, target, keepReference);
            return bqcgys(source, target);
        }

        private void bqcgxm(pympql value, pymprt type, out pympql result)
        {
            bqcgxn(value, type, out result, (pympok)pymsha.mckicj(1));
        }
    }
}
