/*
 * Extends hkobau with a last sheet so its text form covers two sheets: ppdewb writes the base
 * text, a separator character, then the last sheet's name, quoted when its fgykqg flag is set.
 */
using System.Text;

namespace IronXL.Extensions
{
    internal sealed class hkobax : hkobau
    {
        public hkobal mmtbdy;

        public hkobax(string name, hkobal firstSheet, hkobal lastSheet)
            : base(name, firstSheet)
        {
            mmtbdy = lastSheet;
        }

        public hkobal eubsyd => cobcik;

        public hkobal eubsye => mmtbdy;

        protected override void ppdewb(StringBuilder builder)
        {
            base.ppdewb(builder);
            builder.Append((char)hkocwy.eudxrm(118));
            if (mmtbdy.fgykqg)
            {
                builder.Append("'").Append(mmtbdy.Name).Append("'");
                return;
            }
            builder.Append(mmtbdy.Name);
        }
    }
}
