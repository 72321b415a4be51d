/*
 * Second void link. It repeats the two-phase seed test with its own looked-up moduli, bound and
 * XOR key, then calls thpdeq.aipteg. Phase one picks immediate hand-over, scrambling, or neither.
 * Phase two hashes the remainder and, depending on how long the hash text is, either returns,
 * which ends the chain, or hands over. key and context pass through untouched.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace AlleNo.Extensions
{
    internal static class thpdep
    {
        internal static void kfujhy(ulong seed, string key, thpdiz context)
        {
            var hash = 0;
            // The seed from thpdeo is reduced again, so it ends up below this method's modulus no
            // matter what came in.
            seed %= (ulong)(thpdkw.nixbtq(781));

            var handOver = false;
            var scramble = false;
            int state = thpdkw.nixbtq(657);
            while (true)
            {
                // The loop runs until a case breaks out of the switch. The default only resets the
                // state, so the next XOR is applied to the start value again.
                state ^= thpdkw.nixbtq(1097);
                switch (state)
                {
                    case 148:
                        // A hand-over here skips both the scramble and phase two.
                        if (seed >= (ulong)(thpdkw.nixbtq(782))) { handOver = true; break; }
                        state = thpdkw.nixbtq(486);
                        continue;
                    case 149:
                        // Leaves phase one with no flags set when the modulo result reaches the
                        // threshold.
                        if (seed % (ulong)(thpdkw.nixbtq(783)) >= (ulong)(thpdkw.nixbtq(4))) break;
                        state = 28;
                        continue;
                    case 150:
                        state = 29;
                        continue;
                    case 151:
                        scramble = true;
                        break;
                    default:
                        state = thpdkw.nixbtq(657);
                        continue;
                }
                break;
            }

            if (!handOver)
            {
                if (scramble)
                    seed ^= (ulong)thpdkw.nixbtq(135);
                ulong remainder = seed % (ulong)(thpdkw.nixbtq(621));

                // The start state comes from a static method on IronXL.WorkBook, not from thpdkw.
                state = IronXL.WorkBook.sccrqp(88);
                while (!handOver)
                {
                    state ^= thpdkw.nixbtq(1100);
                    switch (state)
                    {
                        case -140:
                            // The test appears before the hashing case in the source, but the
                            // state values decide which runs first. If it runs first, hash is 0
                            // and adds only "0".
                            if (Enumerable.Count((hash + thpdkv.nixbtn(20235)).ToArray()) >= thpdkw.nixbtq(6)) { handOver = true; break; }
                            state = thpdig.yxywsi(94);
                            continue;
                        case -139:
                            hash = remainder.ToString(thpdkv.nixbtn(20242)).GetHashCode();
                            state = -13;
                            continue;
                        case -138:
                            state = -15;
                            continue;
                        // Early return: nothing further in the chain is called.
                        case -137: return;
                        default:
                            state = IronXL.WorkBook.sccrqp(88);
                            continue;
                    }
                }
            }
            // Forwards the reduced and possibly scrambled seed.
            thpdeq.aipteg(seed, key, context);
        }
    }
}
