/*
 * Stores a pair of child nodes for a name-range location, built by one of two constructors that
 * differ only in whether a range node and a reference go to the base, and later lets callers add
 * the Referenced flag.
 */
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Extension of a location in the parsed cell that defines a name range.
    /// </summary>
    internal sealed class qqypzi : qqypzt
    {
        private qqypzr firstNode;
        private qqypzr secondNode;
        private bool marked;

        public qqypzr vaguok
        {
            get
            {
                return firstNode;
            }
            set
            {
                firstNode = value;
            }
        }

        public qqypzr vaguol
        {
            get
            {
                return secondNode;
            }
            set
            {
                secondNode = value;
            }
        }

        public bool vaguom
        {
            set
            {
                marked = value;
            }
        }

        public qqypzi(qqypxm kind, qqyqaz area, qqypzr first, qqypzr second)
            : base(kind, area)
        {
            // Both constructors start the flags at Default, so ynryxq is the way to add Referenced
            // after construction.
            sycmsk = qqypxq.Default;
            vaguok = first;
            vaguol = second;
        }

        /// <summary>
        /// Also hands the range node and reference to the base.
        /// </summary>
        public qqypzi(qqypxm kind, qqyqaz area, qqypzr first, qqypzr second, qqypzr range, qqyqbm reference)
            : base(kind, area, range, reference)
        {
            sycmsk = qqypxq.Default;
            vaguol = second;
            vaguok = first;
        }

        public void ynryxq()
        {
            // ORs the flag in rather than assigning it, so any flags already set are kept.
            sycmsk = sycmsk | qqypxq.Referenced;
        }
    }
}
