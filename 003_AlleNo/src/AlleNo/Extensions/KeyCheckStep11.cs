/*
 * Runs the last numbered link of the key check, which hands off to qqypaq.Loop instead of another
 * KeyCheckStep class. As in the earlier links, it reduces the number modulo a fetched value, runs
 * an XOR-driven state loop with an early exit for large numbers, then runs a second loop that
 * formats, hashes, and either forwards or returns a boolean.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyCheckStep11
    {
        /// <summary>
        /// The result is whatever qqypaq.Loop returns, or the bvtfwh(1) test in the final case.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // Reducing first keeps the number below the divisor, so the threshold test further
            // down is done on the reduced value.
            pointless_number %= (ulong)qqytdz.bvtfwh(3762);
            int state = qqytdz.bvtfwh(8);
            bool reduce = false;
            while (!reduce)
            {
                state ^= qqytdz.bvtfwh(667);
                // A state that XORs to 177 runs case 0, which only moves the state along. The real
                // work sits in cases 1 to 3.
                switch (state - 177)
                {
                    case 0:
                        state = 5;
                        break;
                    case 1:
                        // Meeting this bound forwards the call without running the second loop at
                        // all.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3763))
                        {
                            return qqypaq.Loop(pointless_number, key, product, out message);
                        }
                        state = 7;
                        break;
                    case 2:
                        // This takes a second modulus of the already reduced number, without
                        // changing it. Meeting the bound ends the loop with no mask applied.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(314) >= (ulong)qqytdz.bvtfwh(9))
                        {
                            reduce = true;
                            break;
                        }
                        state = 0;
                        break;
                    case 3:
                        // A masked exit means the number handed to qqypaq may differ from the one
                        // reduced above.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3764);
                        reduce = true;
                        break;
                    default:
                        state = qqytdz.bvtfwh(8);
                        break;
                }
            }

            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3765);
            int step = qqytdz.bvtfwh(386);
            while (true)
            {
                step ^= qqytdz.bvtfwh(682);
                // These cases are positive values from 176 to 181. The case that sets message must
                // run before anything reads it.
                switch (step)
                {
                    case 176:
                        step = 31;
                        break;
                    case 177:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = 26;
                        break;
                    case 178:
                        if (string.Concat(hash.ToString(), qqytdy.bvtfwe(503162)).ToArray().Count() >= qqytdz.bvtfwh(6))
                        {
                            return qqypaq.Loop(pointless_number, key, product, out message);
                        }
                        step = qqytdz.bvtfwh(418);
                        break;
                    case 179:
                        // A hash of a formatted string. Runtimes that randomize string hashing can
                        // give a different hash on each run.
                        hash = remainder.ToString(qqytdy.bvtfwe(503153)).GetHashCode();
                        step = 29;
                        break;
                    case 180:
                        message = string.Format(qqytdy.bvtfwe(503155), pointless_number);
                        step = 30;
                        break;
                    case 181:
                        // Returns the bvtfwh(1) test as the outcome when nothing forwards.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqytdz.bvtfwh(386);
                        break;
                }
            }
        }
    }
}
