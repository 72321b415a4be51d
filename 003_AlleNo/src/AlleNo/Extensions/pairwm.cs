/*
 * Third link of the pairwk chain. It repeats the reduce, test and optional-XOR pattern with its
 * own constants. Seeds at or above the threshold go directly to pairwn.wrfips. Otherwise a switch
 * loop on an XOR-masked state and step formats the remainder and compares a length. It then
 * forwards to pairwn or ends the chain with a boolean. The result is decided either here, in the
 * end case, or further down the chain.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;


namespace AlleNo.Extensions
{
    internal static class pairwm
    {
        internal static bool jsrank(ulong seed, string key, paisdp context)
        {
            // The modulus caps the seed below this link's divisor, and a zero divisor throws,
            // which pairwj wraps.
            seed %= (ulong)paisfm.wxhjtb(485);
            // The decimal cast compares the full ulong range against the int threshold without the
            // int being read as unsigned.
            if ((decimal)seed < paisfm.wxhjtb(486))
            {
                if (seed % (ulong)paisfm.wxhjtb(11) < (ulong)paisfm.wxhjtb(487))
                {
                    seed ^= (ulong)paisfm.wxhjtb(488);
                }
                // A seed XORed just above gives a different remainder than it would have
                // unchanged.
                var remainder = seed % (ulong)paisfm.wxhjtb(489);
                // Starts null. string.Concat counts null as empty, so only the suffix counts until
                // case -84 sets text.
                string text = null;
                var step = pairsi.ihxjhx(64);
                var state = 6;

                for (; ; )
                {
                    // The mask is applied before the case match. Values outside 84 to 87 fall to
                    // the reset after the switch.
                    state ^= paisfm.wxhjtb(960);
                    switch (state)
                    {
                        case 84:
                            // A broken case re-masks step and re-enters. The default case
                            // redirects state only.
                            switch (step)
                            {
                                case -85:
                                    step = -16;
                                    break;
                                case -84:
                                    text = remainder.ToString(paisfl.wxhjsy(19448));
                                    step = pairsi.ihxjhx(66);
                                    break;
                                case -83:
                                    // Forwards when the formatted text plus suffix has at least
                                    // the threshold number of characters. For example, 4 plus 2
                                    // gives 6.
                                    if (string.Concat(text, paisfl.wxhjsy(19450)).ToArray().Count() >= paisfm.wxhjtb(6))
                                    {
                                        return pairwn.wrfips(seed, key, context);
                                    }
                                    step = -11;
                                    break;
                                case -82:
                                    // This branch returns whether wxhjtb(0) is non-zero and does
                                    // not call pairwn.
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    state = paisfm.wxhjtb(7);
                                    continue;
                            }
                            step ^= paisfm.wxhjtb(1084);
                            state = paisfm.wxhjtb(8);
                            continue;
                        case 85:
                            step = pairsi.ihxjhx(64);
                            state = 6;
                            continue;
                        case 86:
                            state = 7;
                            continue;
                        case 87:
                            step ^= paisfm.wxhjtb(1084);
                            state = paisfm.wxhjtb(8);
                            continue;
                    }
                    state = paisfm.wxhjtb(8);
                }
            }

            // Seeds at or above the threshold forward as reduced, with no XOR and no loop.
            return pairwn.wrfips(seed, key, context);
        }
    }
}
