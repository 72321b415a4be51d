/*
 * Wraps an existing esasbr by reading each of its properties once at construction into readonly
 * fields. The exception is rcaabp, which is replaced by a fixed fragment; the source's rcaabp
 * stays available through rcaabm. Later changes to the source are not seen, and rcaabo stays fixed
 * at the source's value, unlike esasaf, whose rcaabo reads the clock on each access.
 */
using System;
using System.Reflection;
using IronXL;
namespace AlleNo.Extensions
{
    internal class esasae : esasbr
    {
        private readonly Assembly assembly;
        private readonly DateTime timestamp;
        private readonly string productName;
        private readonly string variant;
        private readonly string originalProductName;
        private readonly string address;
        private readonly string primaryText;
        private readonly string secondaryText;
        private readonly string tertiaryText;
        private readonly string fourthText;
        private readonly string fifthText;
        private readonly string sixthText;
        private readonly string seventhText;
        public Assembly rcaabn => assembly;
        public DateTime rcaabo => timestamp;
        public string rcaabp => productName;
        public string rcaaby => variant;
        public string rcaabm => originalProductName;
        public string rcaabx => address;
        public string rcaabq => primaryText;
        public string rcaabr => secondaryText;
        public string rcaabs => tertiaryText;
        public string rcaabt => fourthText;
        public string rcaabu => fifthText;
        public string rcaabv => sixthText;
        public string rcaabw => seventhText;
        public esasae(esasbr source)
        {
            assembly = source.rcaabn;
            timestamp = source.rcaabo;
            // A fixed fragment takes the place of the source's rcaabp.
            productName = esasdp.repwcw(6469);
            // Keeps the source's rcaabp under rcaabm, since rcaabp now returns the fixed fragment
            // above.
            originalProductName = source.rcaabp;
            primaryText = source.rcaabq;
            secondaryText = source.rcaabr;
            tertiaryText = source.rcaabs;
            fourthText = source.rcaabt;
            fifthText = source.rcaabu;
            sixthText = source.rcaabv;
            seventhText = source.rcaabw;
            address = source.rcaabx;
            variant = source.rcaaby;
        }
    }
}
