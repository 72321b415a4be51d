/*
 * Runs the tenth link. value is reduced modulo a looked-up constant, then either forwarded with
 * text and context to ChainStep11.Run or finished here with a looked-up bool. A first switch loop
 * may forward, stop or set scramble. A second loop, with a different key, formats value into
 * result, hashes remainder's text and may forward on string length. The starting states of the two
 * loops come from separate lookup helpers.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainStep10
    {
        internal static bool Run(ulong value, string text, epdflf context, out string result)
        {
            result = null;
            int hash = 0;
            value %= (ulong)(long)epdfne.vyicga(717);

            bool scramble = false;
            bool selecting = true;
            int state = epdfne.vyicga(4);
            while (selecting)
            {
                // This key stays fixed for the whole loop, so only states that XOR to labels 136
                // to 139 do any work; every other state resets.
                state ^= epdfne.vyicga(87);
                switch (state)
                {
                    case 136:
                        if (value % (ulong)(long)epdfne.vyicga(719) >= (ulong)(long)epdfne.vyicga(22))
                        {
                            selecting = false;
                            break;
                        }
                        state = epdfne.vyicga(7);
                        break;
                    case 137:
                        if (value >= (ulong)(long)epdfne.vyicga(718))
                        {
                            return ChainStep11.Run(value, text, context, out result);
                        }
                        state = 7;
                        break;
                    case 138:
                        state = 5;
                        break;
                    case 139:
                        scramble = true;
                        selecting = false;
                        break;
                    default:
                        state = epdfne.vyicga(4);
                        break;
                }
            }

            if (scramble)
            {
                value ^= (ulong)epdfne.vyicga(720);
            }

            // remainder uses a divisor different from the one applied to value at entry, so the
            // two reductions can differ even without scrambling.
            ulong remainder = value % (ulong)(long)epdfne.vyicga(721);
            int step = epdeyt.vyleen(116);
            while (true)
            {
                step ^= epdfne.vyicga(478);
                switch (step)
                {
                    case -133:
                        step = epdeyx.rbuorz(137);
                        break;
                    case -132:
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48234)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return ChainStep11.Run(value, text, context, out result);
                        }
                        step = -17;
                        break;
                    case -131:
                        result.Substring(epdfne.vyicga(0), result.Length - epdfne.vyicga(1));
                        // If -240 XOR the key matches no listed label, the default case restarts
                        // the step loop from its initial state.
                        step = -240;
                        break;
                    case -130:
                        hash = remainder.ToString(epdfnd.vyicfx(48225)).GetHashCode();
                        step = -20;
                        break;
                    case -129:
                        result = string.Format(epdfnd.vyicfx(48227), (object)value);
                        step = -19;
                        break;
                    case -128:
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdeyt.vyleen(116);
                        break;
                }
            }
        }
    }
}
