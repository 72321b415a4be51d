/*
 * Twelfth link, forwarding to qmdzeq.lcydgs. The first loop tests value against a threshold and a
 * modulo bound to forward early or settle mix. After the optional XOR, the second loop formats and
 * hashes a remainder. It forwards if the hash text is long enough, and otherwise returns. label
 * and target are passed on unchanged.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qmdzep
    {
        internal static void njwchw(ulong value, string label, qmdzia target)
        {
            int hash = default;
            // Each link reduces again by its own looked-up modulus, so the value handed onward is
            // bounded by this one.
            value %= (ulong)qmdzjx.akunde(883);
            bool? mix = null;
            int state = qmdzhf.rurdag(138);
            while (mix == null)
            {
                state ^= qmdzjx.akunde(769);
                switch (state)
                {
                    case -153:
                        if (value >= (ulong)qmdzjx.akunde(884))
                        {
                            qmdzeq.lcydgs(value, label, target);
                            return;
                        }
                        state = -30;
                        break;
                    case -152:
                        // Below the bound, mix stays null, so the while loop keeps going with the
                        // state from qmdzhw.fqxeby.
                        if (value % (ulong)qmdzjx.akunde(885) >= (ulong)qmdzjx.akunde(7))
                            mix = false;
                        else
                            state = qmdzhw.fqxeby(117);
                        break;
                    case -151:
                        state = -29;
                        break;
                    case -150:
                        mix = true;
                        break;
                    default:
                        state = qmdzhf.rurdag(138);
                        break;
                }
            }
            if (mix == true)
                value ^= (ulong)qmdzjx.akunde(886);
            ulong remainder = value % (ulong)qmdzjx.akunde(180);
            int step = qmdzjc.jwotjh(93);
            while (true)
            {
                step ^= qmdzjx.akunde(1090);
                switch (step)
                {
                    case -140:
                        hash = remainder.ToString(qmdzjw.akundb(31766)).GetHashCode();
                        step = -3;
                        break;
                    case -139:
                        step = qmdzjc.jwotjh(90);
                        break;
                    case -138:
                        // In this method the hash affects the outcome only here: long enough
                        // forwards, shorter moves to another step. value may already be XORed at
                        // this point, unlike at the early forward in the first loop.
                        if ((hash.ToString() + qmdzjw.akundb(31760)).ToArray().Count() >= qmdzjx.akunde(6))
                        {
                            qmdzeq.lcydgs(value, label, target);
                            return;
                        }
                        step = -4;
                        break;
                    case -137:
                        return;
                    default:
                        step = qmdzjc.jwotjh(93);
                        break;
                }
            }
        }
    }
}
