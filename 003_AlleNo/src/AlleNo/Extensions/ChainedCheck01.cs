/*
 * Runs the first of thirteen linked checks. Each check hands seed, key and context along, and the
 * last one ends in vrdbvw.wjixhf. Check reduces seed, then runs two switch loops whose state is
 * XORed with a looked-up mask on every pass. The first loop can pass the call to ChainedCheck02,
 * stop as it is, or XOR seed and then stop. The second loop derives a bucket and a hash from seed
 * and fills message. It then either passes the call on or returns a boolean taken from a looked-up
 * constant.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainedCheck01
    {
        /// <summary>
        /// The result comes from ChainedCheck02.Check, reached from either loop, or from comparing
        /// vrdcck.jwfyce(0) with zero; message starts null and is replaced by the format step or by
        /// the next check.
        /// </summary>
        internal static bool Check(ulong seed, string key, vrdcao context, out string message)
        {
            message = null;
            int hash = default;
            // After this, seed is below the looked-up divisor until the XOR case changes it; a
            // zero divisor would throw DivideByZeroException.
            seed %= (ulong)vrdcck.jwfyce(653);
            int state = vrdcbu.yqokyz(90);
            bool ready = false;
            // Only a case that sets ready ends this loop; the break inside an if block leaves just
            // the switch, so control comes back to this test.
            while (!ready)
            {
                // The mask is the same on every pass, so each case stores the value that selects
                // the next case after one more XOR; with a mask of 3, storing 6 leads to case 5.
                switch (state ^= vrdcck.jwfyce(1088))
                {
                    case -123:
                        if (seed >= (ulong)vrdcck.jwfyce(654))
                        {
                            return ChainedCheck02.Check(seed, key, context, out message);
                        }
                        state = -11;
                        break;
                    case -122:
                        if (seed % (ulong)vrdcck.jwfyce(655) >= (ulong)vrdcck.jwfyce(8))
                        {
                            ready = true;
                            break;
                        }
                        state = vrdcbt.wugriu(72);
                        break;
                    case -121:
                        state = -12;
                        break;
                    case -120:
                        seed ^= (ulong)vrdcck.jwfyce(656);
                        ready = true;
                        break;
                    // A value that matches no case resets state to its entry value, so the next
                    // XOR restarts from the first case chosen.
                    default:
                        state = vrdcbu.yqokyz(90);
                        break;
                }
            }

            // bucket is taken from seed as the first loop left it, which may or may not have been
            // XORed.
            ulong bucket = seed % (ulong)vrdcck.jwfyce(657);
            state = vrdcbu.yqokyz(90);
            while (true)
            {
                // The only ways out of this loop are its return statements: the hand-off to
                // ChainedCheck02 or the final boolean.
                switch (state ^= vrdcck.jwfyce(704))
                {
                    case -117:
                        message = string.Format(vrdccj.jwfycb(18674), seed);
                        state = -12;
                        break;
                    case -116:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = -24;
                        break;
                    case -115:
                        // Counts the characters of the hash's decimal text plus a looked-up
                        // suffix; a negative hash adds one for its minus sign.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(18627)).ToArray().Count()
                            >= vrdcck.jwfyce(6))
                        {
                            return ChainedCheck02.Check(seed, key, context, out message);
                        }
                        state = -13;
                        break;
                    case -114:
                        // On runtimes that randomize string hashes, such as .NET Core, this value
                        // can differ between processes for the same seed.
                        hash = bucket.ToString(vrdccj.jwfycb(18629)).GetHashCode();
                        state = -11;
                        break;
                    case -113:
                        state = -9;
                        break;
                    case -112:
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcbu.yqokyz(90);
                        break;
                }
            }
        }
    }
}
