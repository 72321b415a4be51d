/*
 * Holds a fixed-length array of shorts, sized once when the object is created, together with an
 * Enabled switch that starts false.
 */
namespace AlleNo.Extensions
{
    internal sealed class ShortTable
    {
        internal readonly short[] values = new short[maflmq.lhgaqa(23)];

        private bool enabled;

        internal ShortTable()
        {
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }
    }
}
