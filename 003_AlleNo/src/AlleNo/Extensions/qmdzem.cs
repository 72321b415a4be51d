/*
 * Ninth link, leading to qmdzen.vafwdk, with the same two loops as its neighbours. The first loop
 * works on the reduced value and ends by forwarding or by setting mix. After the optional XOR, the
 * second loop formats value's remainder with a looked-up string and hashes it. The length of that
 * hash's text decides whether to forward.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qmdzem
    {
        internal static void museqw(ulong value, string label, qmdzia target)
        {
            int hash = default;
            value %= (ulong)qmdzjx.akunde(872);
            bool? mix = null;
            int state = qmdzjx.akunde(1054);
            while (mix == null)
            {
                // Because state is XORed before each switch, a case that assigns a literal such as
                // 2 is matched on the next pass as 2 XOR the mask, not as 2.
                state ^= qmdzjx.akunde(1085);
                switch (state)
                {
                    case 142:
                        state = 2;
                        break;
                    case 143:
                        if (value % (ulong)qmdzjx.akunde(874) >= (ulong)qmdzjx.akunde(23))
                            mix = false;
                        else
                            state = qmdzjx.akunde(468);
                        break;
                    case 144:
                        // This early check sees the reduced, unmixed value. When it passes, the
                        // method forwards and returns before mix is used.
                        if (value >= (ulong)qmdzjx.akunde(873))
                        {
                            qmdzen.vafwdk(value, label, target);
                            return;
                        }
                        state = 3;
                        break;
                    case 145:
                        mix = true;
                        break;
                    default:
                        state = qmdzjx.akunde(1054);
                        break;
                }
            }
            if (mix == true)
                value ^= (ulong)qmdzjx.akunde(875);
            ulong remainder = value % (ulong)qmdzjx.akunde(813);
            int step = qmdzhu.nvhqgi(101);
            while (true)
            {
                step ^= qmdzjx.akunde(75);
                switch (step)
                {
                    case -154:
                        if ((hash.ToString() + qmdzjw.akundb(31960)).ToArray().Count() >= qmdzjx.akunde(6))
                        {
                            qmdzen.vafwdk(value, label, target);
                            return;
                        }
                        step = qmdzhw.fqxeby(121);
                        break;
                    case -153:
                        hash = remainder.ToString(qmdzjw.akundb(31777)).GetHashCode();
                        step = -23;
                        break;
                    case -152:
                        step = -25;
                        break;
                    case -151:
                        // Ends the method without forwarding; nothing further happens with value,
                        // label or target.
                        return;
                    default:
                        step = qmdzhu.nvhqgi(101);
                        break;
                }
            }
        }
    }
}
