/*
 * Runs the sixth link of the key check chain and forwards to KeyCheckStep7.Loop. The number is
 * reduced, then stepped through an XOR-selected loop that may forward large values, mask the
 * number, or stop on a modulus test. A second loop then computes a remainder hash, sets a
 * formatted message, and either forwards or returns a boolean.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyCheckStep6
    {
        /// <summary>
        /// message is the same variable in every step, so text written here stays visible if a
        /// later step throws.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // A zero from bvtfwh(3738) would throw here, before any state logic runs.
            pointless_number %= (ulong)qqytdz.bvtfwh(3738);
            int state = qqytdz.bvtfwh(43);
            bool reduce = false;
            while (!reduce)
            {
                state ^= qqytdz.bvtfwh(657);
                // Matches need XOR results from 168 to 171. Any other value goes back to the
                // starting state through default.
                switch (state - 168)
                {
                    case 0:
                        // Ends the first loop without masking when the remainder reaches the
                        // bound.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3740) >= (ulong)qqytdz.bvtfwh(16))
                        {
                            reduce = true;
                            break;
                        }
                        state = 27;
                        break;
                    case 1:
                        state = 25;
                        break;
                    case 2:
                        // At or above this bound, the call goes to KeyCheckStep7 and the rest of
                        // this method is skipped.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3739))
                        {
                            return KeyCheckStep7.Loop(pointless_number, key, product, out message);
                        }
                        state = 24;
                        break;
                    case 3:
                        // A masked exit passes a changed number to everything that follows.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3741);
                        reduce = true;
                        break;
                    default:
                        state = qqytdz.bvtfwh(43);
                        break;
                }
            }

            // The remainder is fixed before the second loop, so every hash computed in it uses the
            // same input.
            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3742);
            int step = qqytdz.bvtfwh(18);
            while (true)
            {
                step ^= qqytdz.bvtfwh(515);
                switch (step)
                {
                    case 169:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = 9;
                        break;
                    case 170:
                        // Compares the length of the hash text plus a suffix with bvtfwh(6) to
                        // choose between forwarding and looping on.
                        if (string.Concat(hash.ToString(), qqytdy.bvtfwe(503033)).ToArray().Count() >= qqytdz.bvtfwh(6))
                        {
                            return KeyCheckStep7.Loop(pointless_number, key, product, out message);
                        }
                        step = 11;
                        break;
                    case 171:
                        step = 12;
                        break;
                    case 172:
                        message = string.Format(qqytdy.bvtfwe(503024), pointless_number);
                        step = qqytdz.bvtfwh(29);
                        break;
                    case 173:
                        // string.GetHashCode of the formatted remainder. With per-process hash
                        // randomization, this value is not stable across runs.
                        hash = remainder.ToString(qqytdy.bvtfwe(502977)).GetHashCode();
                        step = 13;
                        break;
                    case 174:
                        // The local result when the chain stops in this step.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqytdz.bvtfwh(18);
                        break;
                }
            }
        }
    }
}
