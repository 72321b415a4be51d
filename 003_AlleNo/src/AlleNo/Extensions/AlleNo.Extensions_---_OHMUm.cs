/*
 * Continues the chain after aetylf by reducing the seed with new lookups, optionally stepping
 * through a state loop, and then calling aetylh.afhrhj. The state loop sets formatted from the
 * remainder, tests the length of formatted plus a suffix, and either marks itself passed or moves
 * state on. The result of this method is either the lookup comparison in state -87 or whatever the
 * rest of the chain returns. The seed, text and context all continue unchanged except for the
 * seed's reduction and XOR.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    static class aetylg
    {
        internal static bool nbhihq(ulong seed, string text, aetynu context)
        {
            string formatted = default;
            seed %= (ulong)(long)aetypt.alufbp(1034);
            var inRange = seed < new decimal(aetypt.alufbp(1035));
            if (inRange)
            {
                // The XOR happens only when the second modulo falls under its bound, so two seeds
                // that reduce to the same value still take the same branch here.
                if (seed % (ulong)(long)aetypt.alufbp(31) < (ulong)(long)aetypt.alufbp(547))
                {
                    seed ^= (ulong)aetypt.alufbp(1036);
                }
                ulong remainder = seed % (ulong)(long)aetypt.alufbp(1037);
                int state = aetypv.alufcr(60);
                int step = 0;
                bool passed = false;

                while (!passed)
                {
                    step ^= aetypt.alufbp(52);
                    switch (step)
                    {
                        case 89:
                            switch (state)
                            {
                                case -90:
                                    state = -12;
                                    break;

                                case -89:
                                    // The remainder is formatted with a lookup format string. Its
                                    // length, together with the suffix below, decides whether the
                                    // loop passes.
                                    formatted = remainder.ToString(aetyps.alufbm(28665));
                                    state = -6;
                                    break;

                                case -88:
                                    var combined = string.Concat(formatted, aetyps.alufbm(28647));
                                    if (Enumerable.ToArray(combined).Count() >= aetypt.alufbp(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    // A failed length test sends state back through aetyoz.njjicp,
                                    // and the shared XOR after the switch then adjusts it before
                                    // the next pass.
                                    state = aetyoz.njjicp(58);
                                    break;

                                case -87:
                                    return aetypt.alufbp(0) != 0;

                                default:
                                    step = 6;
                                    continue;
                            }
                            state ^= aetypt.alufbp(1044);
                            break;

                        case 90:
                            state = aetypv.alufcr(60);
                            step = 0;
                            continue;

                        case 91:
                            step = aetypt.alufbp(17);
                            continue;

                        case 92:
                            state ^= aetypt.alufbp(1044);
                            break;
                    }
                    // step is reset from the lookup only when the outer switch breaks. Case 90
                    // restores both starting values instead.
                    step = aetypt.alufbp(8);
                }
            }
            return aetylh.afhrhj(seed, text, context);
        }
    }
}
