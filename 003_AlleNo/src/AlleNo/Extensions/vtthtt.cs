/*
 * Continues from vtthts with the same seed reduction and state machine, passing on to
 * vtthtu.wxyadi. The seed is reduced modulo a fresh lookup on entry. The value forwarded therefore
 * stays below that modulus unless the XOR below raises it.
 */
using IronXL;
using System.Linq;
using System;
using AlleNo.Extensions;
namespace AlleNo.Extensions
{
    internal static class vtthtt
    {
        internal static bool wiahio(ulong seed, string text, vtthwh context)
        {
            string formatted = default(string);
            seed %= (ulong)vtthyg.xmfnpt(989);
            if ((decimal)seed < vtthyg.xmfnpt(990))
            {
                // The mask is applied only for seeds whose remainder under another modulus falls
                // below a lookup. The XOR can lift the seed above the first modulus.
                if (seed % (ulong)vtthyg.xmfnpt(972) < (ulong)vtthyg.xmfnpt(583))
                    seed ^= (ulong)vtthyg.xmfnpt(991);
                var reduced = seed % (ulong)vtthyg.xmfnpt(992);
                int branch = vtthyg.xmfnpt(1);
                int step = 12;
                for (; ; )
                {
                    step ^= vtthyg.xmfnpt(1042);
                    switch (step)
                    {
                        case 91: step = 9; continue;
                        case 92: branch = vtthyg.xmfnpt(1); step = 12; continue;
                        case 93:
                            switch (branch)
                            {
                                case 88:
                                    formatted = reduced.ToString(vtthyf.xmfnpq(29230));
                                    // branch is set from the lookup and then XORed after the
                                    // switch, so the next case depends on both values.
                                    branch = vtthyg.xmfnpt(0);
                                    break;
                                case 89:
                                    if (string.Concat(formatted, vtthyf.xmfnpq(29224)).ToArray().Count() >= vtthyg.xmfnpt(6))
                                        return vtthtu.wxyadi(seed, text, context);
                                    branch = 2;
                                    break;
                                case 90: branch = 3; break;
                                case 91: return vtthyg.xmfnpt(0) != 0;
                                default: step = vtthyg.xmfnpt(16); continue;
                            }
                            branch ^= vtthyg.xmfnpt(1084);
                            break;
                        case 94: branch ^= vtthyg.xmfnpt(1084); break;
                    }
                    step = vtthyg.xmfnpt(55);
                }
            }
            return vtthtu.wxyadi(seed, text, context);
        }
    }
}
