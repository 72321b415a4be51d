/*
 * Is the second void link, taking seed, text and context from vrdbsc.beacyh and possibly passing
 * them to vrdbse.xrqoyj. A modulus first bounds the seed. A state loop keyed by XOR then decides
 * whether to forward, stop, or XOR another value into seed. A second XOR-keyed loop computes a
 * hash from the seed's remainder and forwards when a string built from it is long enough. It
 * returns with no further action when neither forwarding path is taken.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbsd
    {
        internal static void wupiqo(ulong seed, string text, vrdcao context)
        {
            var hash = 0;
            seed %= (ulong)vrdcck.jwfyce(272);

            var state = vrdcck.jwfyce(6);
            var resolved = false;
            while (!resolved)
            {
                // Each pass applies the same key, so a literal state written by a case becomes the
                // next case label only after this XOR.
                state ^= vrdcck.jwfyce(837);
                switch (state)
                {
                    case 115:
                        state = 5;
                        continue;

                    case 116:
                        if (seed % (ulong)vrdcck.jwfyce(274) >= (ulong)vrdcck.jwfyce(33))
                        {
                            resolved = true;
                            continue;
                        }

                        state = vrdcck.jwfyce(0);
                        continue;

                    case 117:
                        if (seed >= (ulong)vrdcck.jwfyce(273))
                        {
                            vrdbse.xrqoyj(seed, text, context);
                            return;
                        }

                        state = 2;
                        continue;

                    case 118:
                        // Seed is changed only on this path, and the change reaches both the
                        // remainder below and any later forward.
                        seed ^= (ulong)vrdcck.jwfyce(275);
                        resolved = true;
                        continue;

                    default:
                        state = vrdcck.jwfyce(6);
                        continue;
                }
            }

            // The remainder is used solely to produce the hash string.
            var remainder = seed % (ulong)vrdcck.jwfyce(276);
            var step = vrdcck.jwfyce(43);
            while (true)
            {
                step ^= vrdcck.jwfyce(965);
                switch (step)
                {
                    case 124:
                        // The character count comes from ToArray and Count on the concatenated
                        // string, which is its length.
                        if ((hash.ToString() + vrdccj.jwfycb(19794)).ToArray().Count() >= vrdcck.jwfyce(6))
                        {
                            vrdbse.xrqoyj(seed, text, context);
                            return;
                        }

                        step = 5;
                        continue;

                    case 125:
                        hash = remainder.ToString(vrdccj.jwfycb(19797)).GetHashCode();
                        step = 6;
                        continue;

                    case 126:
                        step = 4;
                        continue;

                    case 127:
                        return;

                    default:
                        step = vrdcck.jwfyce(43);
                        continue;
                }
            }
        }
    }
}
