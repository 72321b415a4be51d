/*
 * Runs the third link of the key check chain, which forwards to KeyCheckStep4.Loop. The first loop
 * adds 167 to its XOR-ed state instead of subtracting, so it only matches when the XOR result is
 * negative. The second loop hashes a remainder and decides whether to forward or to return a
 * boolean.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyCheckStep3
    {
        /// <summary>
        /// The same signature as every other step, so the chain can pass its arguments on
        /// unchanged.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // An int returned by bvtfwh is cast to ulong. A negative value would turn into a very
            // large divisor here.
            pointless_number %= (ulong)qqytdz.bvtfwh(3724);
            // The starting state comes from qqyolu.qpvdgh rather than bvtfwh, and default resets
            // to that same call.
            int state = qqyolu.qpvdgh(98);
            bool reduce = false;
            while (!reduce)
            {
                state ^= qqytdz.bvtfwh(682);
                // Cases 0 to 3 need an XOR result from -167 to -164, which requires exactly one of
                // the two operands to have its sign bit set.
                switch (state + 167)
                {
                    case 0:
                        state = -10;
                        break;
                    case 1:
                        // At or above this threshold, control goes straight to KeyCheckStep4.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3725))
                        {
                            return KeyCheckStep4.Loop(pointless_number, key, product, out message);
                        }
                        state = -12;
                        break;
                    case 2:
                        // A remainder under the bound does not end the loop; it sets a new raw
                        // state and goes round again.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3726) >= (ulong)qqytdz.bvtfwh(5))
                        {
                            reduce = true;
                            break;
                        }
                        state = -13;
                        break;
                    case 3:
                        // A mask on this exit changes the number that both the second loop and
                        // KeyCheckStep4 receive.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3727);
                        reduce = true;
                        break;
                    default:
                        state = qqyolu.qpvdgh(98);
                        break;
                }
            }

            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3728);
            int step = qqytdz.bvtfwh(418);
            while (true)
            {
                step ^= qqytdz.bvtfwh(667);
                switch (step)
                {
                    case 171:
                        step = 31;
                        break;
                    case 172:
                        // The hash text plus the fetched suffix must reach the bound for this step
                        // to forward. Otherwise the state machine continues.
                        if (string.Concat(hash.ToString(), qqytdy.bvtfwe(502955)).ToArray().Count() >= qqytdz.bvtfwh(6))
                        {
                            return KeyCheckStep4.Loop(pointless_number, key, product, out message);
                        }
                        step = 26;
                        break;
                    case 173:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = 4;
                        break;
                    case 174:
                        message = string.Format(qqytdy.bvtfwe(502947), pointless_number);
                        step = 25;
                        break;
                    case 175:
                        // Turns the formatted remainder into an int hash. Equal remainders always
                        // give equal hashes within one process.
                        hash = remainder.ToString(qqytdy.bvtfwe(502964)).GetHashCode();
                        step = qqytdz.bvtfwh(383);
                        break;
                    case 176:
                        // The fallback boolean outcome of this step.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqytdz.bvtfwh(418);
                        break;
                }
            }
        }
    }
}
