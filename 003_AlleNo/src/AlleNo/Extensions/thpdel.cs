/*
 * Second link of the bool-returning chain. It applies the same two-loop test as its caller, with
 * its own moduli, thresholds and XOR keys, and then forwards to thpdem.avarel. The first loop
 * decides between handing over, XOR-scrambling the seed, or neither. The second loop hashes the
 * remainder of the seed and, depending on the character count, either hands over or returns early.
 * When it returns early, message may hold a string formatted from the seed.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace AlleNo.Extensions
{
    internal static class thpdel
    {
        internal static bool ylvtuq(ulong seed, string key, thpdiz context, out string message)
        {
            // Starts at 0, so a length test that runs before hashing measures the one-character
            // string "0".
            var hash = 0;
            message = null;
            // The seed arriving from thpdek is reduced again by a different looked-up modulus. A
            // zero modulus throws.
            seed %= (ulong)(thpdkw.nixbtq(772));

            var handOver = false;
            var scramble = false;
            int state = thpdkw.nixbtq(124);
            while (true)
            {
                // The XOR key here differs from thpdek's, so the numbering of this method's cases
                // does not carry over to that one.
                state ^= thpdkw.nixbtq(1099);
                switch (state)
                {
                    case 147:
                        state = thpdkw.nixbtq(486);
                        continue;
                    case 148:
                        // Falling out here gives no hand-over and no scramble, so the second phase
                        // runs on the reduced seed as is.
                        if (seed % (ulong)(thpdkw.nixbtq(774)) >= (ulong)(thpdkw.nixbtq(7))) break;
                        state = 27;
                        continue;
                    case 149:
                        // Seeds at or above the looked-up bound skip hashing and go on to thpdem
                        // unchanged.
                        if (seed >= (ulong)(thpdkw.nixbtq(773))) { handOver = true; break; }
                        state = 25;
                        continue;
                    case 150:
                        scramble = true;
                        break;
                    default:
                        state = thpdkw.nixbtq(124);
                        continue;
                }
                break;
            }

            if (!handOver)
            {
                if (scramble)
                    seed ^= (ulong)thpdkw.nixbtq(775);
                // remainder stays local and is used only to build the hash string.
                ulong remainder = seed % (ulong)(thpdkw.nixbtq(60));

                state = thpdkw.nixbtq(49);
                while (!handOver)
                {
                    // The order of cases in the source says nothing about the order they run in.
                    // Only the XOR chain of states decides that.
                    state ^= thpdkw.nixbtq(1100);
                    switch (state)
                    {
                        case 147:
                            state = 20;
                            continue;
                        case 148:
                            // The looked-up format string controls how remainder is written before
                            // hashing, and so which hash results.
                            hash = remainder.ToString(thpdkv.nixbtn(20240)).GetHashCode();
                            state = 17;
                            continue;
                        case 149:
                            message.Substring(thpdkw.nixbtq(0), message.Length - thpdkw.nixbtq(1));
                            state = 31;
                            continue;
                        case 150:
                            // Counts the characters of the hash digits plus a looked-up suffix. If
                            // the count reaches the threshold, handOver ends the loop through its
                            // condition.
                            if (Enumerable.Count(String.Concat(hash, thpdkv.nixbtn(20244)).ToArray()) >= thpdkw.nixbtq(6)) { handOver = true; break; }
                            state = thpdkw.nixbtq(46);
                            continue;
                        case 151:
                            // This message is returned only if the early-return case follows.
                            // Otherwise thpdem replaces it.
                            message = string.Format(thpdkv.nixbtn(20262), seed);
                            state = 18;
                            continue;
                        // Returns whether the looked-up value is nonzero, and the chain goes no
                        // further.
                        case 152: return thpdkw.nixbtq(0) != 0;
                        default:
                            state = thpdkw.nixbtq(49);
                            continue;
                    }
                }
            }
            return thpdem.avarel(seed, key, context, out message);
        }
    }
}
