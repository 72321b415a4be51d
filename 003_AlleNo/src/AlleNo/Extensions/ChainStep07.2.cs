/*
 * Takes value modulo a looked-up constant, then, through two switch loops, either forwards value,
 * text and context to ChainStep08.Run or returns a looked-up bool. The first loop forwards when
 * value is large enough, stops when its residue meets a threshold, or marks it for XOR scrambling.
 * The second formats value into result, hashes the text of a remainder and may forward on the
 * resulting string length. text and context are not read here.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainStep07
    {
        internal static bool Run(ulong value, string text, epdflf context, out string result)
        {
            result = null;
            int hash = 0;
            value %= (ulong)(long)epdfne.vyicga(705);

            bool scramble = false;
            bool selecting = true;
            int state = epdfne.vyicga(35);
            while (selecting)
            {
                state ^= epdfne.vyicga(775);
                switch (state)
                {
                    case 143:
                        state = epdfne.vyicga(8);
                        break;
                    case 144:
                        if (value >= (ulong)(long)epdfne.vyicga(706))
                        {
                            return ChainStep08.Run(value, text, context, out result);
                        }
                        state = 27;
                        break;
                    case 145:
                        // The residue uses a different looked-up divisor from the first reduction,
                        // so it splits the reduced range again; residues at or above the threshold
                        // skip scrambling.
                        if (value % (ulong)(long)epdfne.vyicga(108) >= (ulong)(long)epdfne.vyicga(20))
                        {
                            selecting = false;
                            break;
                        }
                        state = 24;
                        break;
                    case 146:
                        scramble = true;
                        selecting = false;
                        break;
                    default:
                        state = epdfne.vyicga(35);
                        break;
                }
            }

            if (scramble)
            {
                value ^= (ulong)epdfne.vyicga(707);
            }

            // remainder is taken from the possibly scrambled value with its own divisor, and the
            // hashing case renders it as text.
            ulong remainder = value % (ulong)(long)epdfne.vyicga(634);
            int step = epdfng.vyichc(94);
            while (true)
            {
                // The step loop has no exit other than its return statements, so every way out of
                // this method is a return or a forward.
                step ^= epdfne.vyicga(1101);
                switch (step)
                {
                    case -145:
                        result.Substring(epdfne.vyicga(0), result.Length - epdfne.vyicga(1));
                        step = -1;
                        break;
                    case -144:
                        result = string.Format(epdfnd.vyicfx(48320), (object)value);
                        step = -28;
                        break;
                    case -143:
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48369)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return ChainStep08.Run(value, text, context, out result);
                        }
                        step = -5;
                        break;
                    case -142:
                        step = -7;
                        break;
                    case -141:
                        hash = remainder.ToString(epdfnd.vyicfx(48360)).GetHashCode();
                        step = epdfng.vyichc(91);
                        break;
                    case -140:
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdfng.vyichc(94);
                        break;
                }
            }
        }
    }
}
