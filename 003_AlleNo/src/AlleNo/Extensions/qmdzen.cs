/*
 * Tenth link, forwarding to qmdzeo.wtrqxk. Its own lookups supply the modulus, threshold, mix test
 * and XOR constant. It reduces value and decides mixing in one state loop, then optionally XORs. A
 * second loop forwards or returns based on a hash computed from a remainder of value.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qmdzen
    {
        internal static void vafwdk(ulong value, string label, qmdzia target)
        {
            int hash = default;
            // Narrowing value here means a threshold lookup larger than the modulus could never be
            // reached by the early forward.
            value %= (ulong)qmdzjx.akunde(876);
            bool? mix = null;
            int state = qmdzhw.fqxeby(121);
            while (mix == null)
            {
                state ^= qmdzjx.akunde(75);
                switch (state)
                {
                    case -152:
                        // The test is >=, so a remainder equal to the bound counts as reaching it
                        // and mix becomes false.
                        if (value % (ulong)qmdzjx.akunde(878) >= (ulong)qmdzjx.akunde(11))
                            mix = false;
                        else
                            state = -28;
                        break;
                    case -151:
                        if (value >= (ulong)qmdzjx.akunde(877))
                        {
                            qmdzeo.wtrqxk(value, label, target);
                            return;
                        }
                        state = -25;
                        break;
                    case -150:
                        state = -27;
                        break;
                    case -149:
                        mix = true;
                        break;
                    default:
                        state = qmdzhw.fqxeby(121);
                        break;
                }
            }
            if (mix == true)
                value ^= (ulong)qmdzjx.akunde(879);
            ulong remainder = value % (ulong)qmdzjx.akunde(706);
            int step = qmdzhu.nvhqgi(110);
            while (true)
            {
                step ^= qmdzjx.akunde(1095);
                switch (step)
                {
                    case -152:
                        // GetHashCode can return a negative int. Its string then begins with a
                        // minus sign, making it one character longer than the digits alone.
                        hash = remainder.ToString(qmdzjw.akundb(31786)).GetHashCode();
                        step = -14;
                        break;
                    case -151:
                        if ((hash.ToString() + qmdzjw.akundb(31796)).ToArray().Count() >= qmdzjx.akunde(6))
                        {
                            qmdzeo.wtrqxk(value, label, target);
                            return;
                        }
                        step = -16;
                        break;
                    case -150:
                        step = qmdzhu.nvhqgi(114);
                        break;
                    case -149:
                        return;
                    default:
                        step = qmdzhu.nvhqgi(110);
                        break;
                }
            }
        }
    }
}
