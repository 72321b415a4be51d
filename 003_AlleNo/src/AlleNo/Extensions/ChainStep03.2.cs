/*
 * Narrows value modulo a looked-up constant and routes it through two XOR-keyed state machines,
 * ending either in a call to ChainStep04.Run with the same text and context or in a looked-up
 * bool. The first machine chooses between forwarding early, scrambling value or leaving it as is.
 * The second formats value into result and tests the length of a hash-based string. Starting
 * states come from several lookup helpers, so those lookups set the order in which cases run.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainStep03
    {
        internal static bool Run(ulong value, string text, epdflf context, out string result)
        {
            result = null;
            int hash = 0;
            value %= (ulong)(long)epdfne.vyicga(687);

            bool scramble = false;
            bool selecting = true;
            int state = IronXL.Converters.NamespaceDoc.xokyfq(90);
            while (selecting)
            {
                state ^= epdfne.vyicga(445);
                switch (state)
                {
                    case -134:
                        // value has already been reduced, so this second modulo tests its residue
                        // against a looked-up threshold; a residue at or above it ends selection
                        // without scrambling.
                        if (value % (ulong)(long)epdfne.vyicga(672) >= (ulong)(long)epdfne.vyicga(6))
                        {
                            selecting = false;
                            break;
                        }
                        state = -12;
                        break;
                    case -133:
                        if (value >= (ulong)(long)epdfne.vyicga(688))
                        {
                            return ChainStep04.Run(value, text, context, out result);
                        }
                        state = -13;
                        break;
                    case -132:
                        state = epdfjs.dcdsnn(89);
                        break;
                    case -131:
                        scramble = true;
                        selecting = false;
                        break;
                    default:
                        state = IronXL.Converters.NamespaceDoc.xokyfq(90);
                        break;
                }
            }

            if (scramble)
            {
                value ^= (ulong)epdfne.vyicga(689);
            }

            // remainder is computed after any scrambling, so it reflects the XORed value whenever
            // scramble was set.
            ulong remainder = value % (ulong)(long)epdfne.vyicga(30);
            int step = epdfne.vyicga(28);
            while (true)
            {
                step ^= epdfne.vyicga(565);
                switch (step)
                {
                    case 144:
                        result = string.Format(epdfnd.vyicfx(47951), (object)value);
                        step = 21;
                        break;
                    case 145:
                        // hash stays 0 until the hashing case runs; if this test comes first, the
                        // text is "0" plus the suffix, one character longer than the suffix alone.
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(47984)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return ChainStep04.Run(value, text, context, out result);
                        }
                        step = 22;
                        break;
                    case 146:
                        step = epdfne.vyicga(17);
                        break;
                    case 147:
                        result.Substring(epdfne.vyicga(0), result.Length - epdfne.vyicga(1));
                        step = 19;
                        break;
                    case 148:
                        hash = remainder.ToString(epdfnd.vyicfx(47991)).GetHashCode();
                        step = 23;
                        break;
                    case 149:
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdfne.vyicga(28);
                        break;
                }
            }
        }
    }
}
