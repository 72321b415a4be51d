/*
 * Plain holder that pairs an item with a value, a byte index and a flag, all set by the
 * constructor and kept in public mutable fields.
 */
using qqyqfp;

namespace AlleNo.Extensions
{
    internal sealed class qqypwr
    {
        public qqyqbm xicwhl;

        public qqyqba xicwhm;

        public byte xicwhn;

        public bool xicwho;

        public qqypwr(qqyqbm item, qqyqba value, byte index, bool flag)
        {
            xicwhl = item;
            xicwho = flag;
            xicwhm = value;
            xicwhn = index;
        }
    }
}
