/*
 * Fifth void link. It reduces the seed and runs phase one, which ends with immediate hand-over,
 * XOR scrambling, or neither. Unless the call was handed over, phase two hashes the remainder and
 * either returns, ending the chain, or hands over. Control then moves to thpdet.gsdiiy with key
 * and context unchanged. The start states of both loops come from helpers other than
 * thpdkw.nixbtq.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace AlleNo.Extensions
{
    internal static class thpdes
    {
        internal static void iltjkw(ulong seed, string key, thpdiz context)
        {
            var hash = 0;
            // A zero modulus from the lookup would throw.
            seed %= (ulong)(thpdkw.nixbtq(791));

            var handOver = false;
            var scramble = false;
            int state = thpcxc.jqqmee(151);
            while (true)
            {
                // The next state is computed by XOR each pass. The default case restarts from the
                // start state.
                state ^= thpdkw.nixbtq(570);
                switch (state)
                {
                    case -150:
                        // Seeds at or above the bound go straight on to thpdet.
                        if (seed >= (ulong)(thpdkw.nixbtq(792))) { handOver = true; break; }
                        state = -19;
                        continue;
                    case -149:
                        // This check's threshold comes from a different lookup than most sibling
                        // links.
                        if (seed % (ulong)(thpdkw.nixbtq(793)) >= (ulong)(thpdkw.nixbtq(38))) break;
                        state = thpdia.bevgxv(119);
                        continue;
                    case -148:
                        state = -22;
                        continue;
                    case -147:
                        scramble = true;
                        break;
                    default:
                        state = thpcxc.jqqmee(151);
                        continue;
                }
                break;
            }

            if (!handOver)
            {
                if (scramble)
                    seed ^= (ulong)thpdkw.nixbtq(794);
                ulong remainder = seed % (ulong)(thpdkw.nixbtq(691));

                // Phase two starts from a value from IronXL.WorkBook.sccrqp.
                state = IronXL.WorkBook.sccrqp(76);
                while (!handOver)
                {
                    state ^= thpdkw.nixbtq(1098);
                    switch (state)
                    {
                        case -137:
                            // The look-up format decides how remainder is written before it is
                            // hashed.
                            hash = remainder.ToString(thpdkv.nixbtn(20293)).GetHashCode();
                            state = thpcxj.cvnqhs(107);
                            continue;
                        case -136:
                            // Concatenating an int with a string produces its decimal text, for
                            // example "-12" plus the suffix. The total length is then compared
                            // with the threshold.
                            if (Enumerable.Count((hash + thpdkv.nixbtn(20299)).ToArray()) >= thpdkw.nixbtq(6)) { handOver = true; break; }
                            state = -10;
                            continue;
                        case -135:
                            state = -11;
                            continue;
                        // Returns without calling thpdet.
                        case -134: return;
                        default:
                            state = IronXL.WorkBook.sccrqp(76);
                            continue;
                    }
                }
            }
            // Both hand-over routes end here.
            thpdet.gsdiiy(seed, key, context);
        }
    }
}
