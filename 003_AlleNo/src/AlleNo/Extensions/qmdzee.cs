/*
 * Reduces a 64-bit value through a series of lookups from qmdzjx.akunde, then either hands it to
 * qmdzef.mawkmh or stops. Two switch-driven loops run in order. The first decides whether value is
 * XOR-mixed. The second hashes a remainder of value and decides whether to forward. label and
 * target are never read here and only travel on to the next method.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qmdzee
    {
        /// <summary>
        /// value is a local copy, so the caller's ulong is unchanged. The next method receives the
        /// reduced and possibly mixed number.
        /// </summary>
        internal static void rsjopj(ulong value, string label, qmdzia target)
        {
            int hash = default;
            // After this line value is below the looked-up modulus, so the early threshold test
            // can only pass if that threshold is smaller. A zero modulus would throw
            // DivideByZeroException.
            value %= (ulong)qmdzjx.akunde(836);
            bool? mix = null;
            int state = qmdzjx.akunde(468);
            while (mix == null)
            {
                // state is XORed with the same mask on each pass, so the switch sees the stored
                // value XOR the mask. Unmatched values fall to default, which restores the start
                // state.
                state ^= qmdzjx.akunde(1093);
                switch (state)
                {
                    case 142:
                        if (value >= (ulong)qmdzjx.akunde(837))
                        {
                            // This forward passes value before any XOR mixing, and the return
                            // skips the second loop entirely.
                            qmdzef.mawkmh(value, label, target);
                            return;
                        }
                        state = 28;
                        break;
                    case 143:
                        if (value % (ulong)qmdzjx.akunde(838) >= (ulong)qmdzjx.akunde(5))
                            mix = false;
                        else
                            state = 2;
                        break;
                    case 144:
                        state = 3;
                        break;
                    case 145:
                        mix = true;
                        break;
                    default:
                        state = qmdzjx.akunde(468);
                        break;
                }
            }
            if (mix == true)
                value ^= (ulong)qmdzjx.akunde(839);
            ulong remainder = value % (ulong)qmdzjx.akunde(840);
            int step = qmdzjx.akunde(468);
            while (true)
            {
                step ^= qmdzjx.akunde(645);
                switch (step)
                {
                    case 139:
                        hash = remainder.ToString(qmdzjw.akundb(31794)).GetHashCode();
                        step = qmdzjx.akunde(486);
                        break;
                    case 140:
                        step = 26;
                        break;
                    case 141:
                        if ((hash.ToString() + qmdzjw.akundb(31804)).ToArray().Count() >= qmdzjx.akunde(6))
                        {
                            qmdzef.mawkmh(value, label, target);
                            return;
                        }
                        step = 24;
                        break;
                    case 142:
                        return;
                    default:
                        step = qmdzjx.akunde(468);
                        break;
                }
            }
        }
    }
}
