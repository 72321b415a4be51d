/*
 * Fourth link, leading to qmdzei.rpyawu. value is cut down by a modulus, and a first state machine
 * either forwards it unmixed or settles mix. mix then decides an XOR. A second state machine
 * derives a hash from value's remainder and either forwards or ends. label and target are only
 * forwarded.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qmdzeh
    {
        internal static void qfmysp(ulong value, string label, qmdzia target)
        {
            int hash = default;
            value %= (ulong)qmdzjx.akunde(850);
            bool? mix = null;
            int state = qmdzjx.akunde(26);
            while (mix == null)
            {
                // Each pass XORs state with one fixed mask, so a case label matches the stored
                // state XOR the mask, not the stored number. Default resets to the start value,
                // and the next pass applies the mask again.
                state ^= qmdzjx.akunde(1085);
                switch (state)
                {
                    case 151:
                        state = 27;
                        break;
                    case 152:
                        // This compares value after the modulus but before any XOR. Reaching the
                        // call forwards and returns, so the rest of the method never runs.
                        if (value >= (ulong)qmdzjx.akunde(851))
                        {
                            qmdzei.rpyawu(value, label, target);
                            return;
                        }
                        state = qmdzjx.akunde(39);
                        break;
                    case 153:
                        if (value % (ulong)qmdzjx.akunde(852) >= (ulong)qmdzjx.akunde(5))
                            mix = false;
                        else
                            state = 22;
                        break;
                    case 154:
                        mix = true;
                        break;
                    default:
                        state = qmdzjx.akunde(26);
                        break;
                }
            }
            if (mix == true)
                value ^= (ulong)qmdzjx.akunde(853);
            // remainder is taken after the optional XOR, so mixing changes the hash the second
            // loop computes.
            ulong remainder = value % (ulong)qmdzjx.akunde(854);
            int step = qmdzhu.nvhqgi(91);
            while (true)
            {
                step ^= qmdzjx.akunde(845);
                switch (step)
                {
                    case -151:
                        step = -5;
                        break;
                    case -150:
                        if ((hash.ToString() + qmdzjw.akundb(31851)).ToArray().Count() >= qmdzjx.akunde(6))
                        {
                            qmdzei.rpyawu(value, label, target);
                            return;
                        }
                        step = -2;
                        break;
                    case -149:
                        hash = remainder.ToString(qmdzjw.akundb(31856)).GetHashCode();
                        step = -8;
                        break;
                    case -148:
                        return;
                    default:
                        step = qmdzhu.nvhqgi(91);
                        break;
                }
            }
        }
    }
}
