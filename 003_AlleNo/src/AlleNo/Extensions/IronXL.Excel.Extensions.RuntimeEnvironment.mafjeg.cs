/*
 * Forwards both mafjdz interface calls to static mafiwz methods, passing the arguments through
 * unchanged.
 */
namespace AlleNo.Extensions
{
    sealed class mafjeg : mafjdz
    {
        private mafjeg()
        {
        }

        void mafjdz.ujspdz(mafjea target, bool value)
        {
            mafiwz.josvsf(target, value);
        }

        void mafjdz.ujspea()
        {
            mafiwz.josvsi();
        }
    }
}
