/*
 * Checks the seed and passes it on to imbfky.dsjhyy. The reduced seed is compared with a bound to
 * skip the hashing block, or tested modulo a second value to leave the seed alone; scramble is the
 * remaining outcome. The hashing loop can return early and stop the chain.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imbfkx
    {
        internal static void xraisu(ulong seed, string key, imbfpe kind)
        {
            int hash = default;
            // Applied before any branch, so every later test and the forwarded value start from
            // the reduced seed.
            seed %= (ulong)imbfrd.jichoq(810);

            bool skipCheck = false;
            bool scramble = false;
            bool decided = false;
            int state = imbfrd.jichoq(6);
            while (!decided)
            {
                state ^= imbfrd.jichoq(1020);
                switch (state)
                {
                    case 116:
                        // This case only redirects state. It neither tests the seed nor sets a
                        // flag.
                        state = 1;
                        break;
                    case 117:
                        if (seed % (ulong)imbfrd.jichoq(811) >= (ulong)imbfrd.jichoq(5))
                            decided = true;
                        else
                            state = imbfrd.jichoq(5);
                        break;
                    case 118:
                        if (seed >= (ulong)imbfrd.jichoq(622))
                            skipCheck = decided = true;
                        else
                            state = 0;
                        break;
                    case 119:
                        scramble = decided = true;
                        break;
                    default:
                        state = imbfrd.jichoq(6);
                        break;
                }
            }

            if (!skipCheck)
            {
                // The XOR happens before the remainder, so scrambled seeds hash differently and
                // reach imbfky altered.
                if (scramble)
                    seed ^= (ulong)imbfrd.jichoq(812);
                ulong remainder = seed % (ulong)imbfrd.jichoq(813);
                int step = imbfdp.iuugxj(104);
                bool passed = false;
                while (!passed)
                {
                    step ^= imbfrd.jichoq(32);
                    switch (step)
                    {
                        case -108:
                            hash = remainder.ToString(imbfrc.jichon(4109)).GetHashCode();
                            step = imbfdp.iuugxj(90);
                            break;
                        case -107:
                            // hash prints as 1 to 11 characters; for example, "-5" has two. The
                            // suffix adds a fixed count to that.
                            if ((hash.ToString() + imbfrc.jichon(4111)).ToArray().Count() >= imbfrd.jichoq(6))
                                passed = true;
                            else
                                step = -5;
                            break;
                        case -106:
                            step = -6;
                            break;
                        case -105:
                            // Exiting here returns before imbfky is called.
                            return;
                        default:
                            step = imbfdp.iuugxj(104);
                            break;
                    }
                }
            }

            imbfky.dsjhyy(seed, key, kind);
        }
    }
}
