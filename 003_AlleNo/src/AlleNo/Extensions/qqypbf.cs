/*
 * Runs the stage after qqypbe and forwards to qqypbg.Loop. As in its neighbours, the first loop
 * reduces the number and can pass it on or XOR it, and the second loop can hash the remainder,
 * fill message, pass it on, or return. The seed starts at qqytdz.bvtfwh(0), and the second loop's
 * XOR key is qqytdz.bvtfwh(658).
 */
using System;
using System.Linq;
using Org.BouncyCastle.Math.EC;

namespace AlleNo.Extensions
{
    internal static class qqypbf
    {
        /// <summary>
        /// The return value is the next stage's result on a forward, otherwise qqytdz.bvtfwh(1) !=
        /// 0.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            // This modulus bounds the number for the rest of this stage and for anything
            // forwarded.
            pointless_number %= (ulong)qqytdz.bvtfwh(3831);
            int seed = qqytdz.bvtfwh(0);
            bool scrambling = true;
            while (scrambling)
            {
                // The XOR result is offset by -171. Any value outside 0 to 3 resets seed to its
                // start.
                switch ((seed ^ qqytdz.bvtfwh(681)) - 171)
                {
                    case 0:
                        seed = 7;
                        break;
                    case 1:
                        // The loop ends when the remainder reaches the bound. Otherwise seed
                        // becomes 2 and the loop keeps going.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3833) >= (ulong)qqytdz.bvtfwh(18))
                            scrambling = false;
                        else
                            seed = 2;
                        break;
                    case 2:
                        // Forwarding returns immediately, so the second loop does not run in this
                        // call.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3832))
                            return qqypbg.Loop(pointless_number, key, product, out message);
                        seed = 0;
                        break;
                    case 3:
                        // Case 3 ends the first loop with the number changed by this XOR.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3834);
                        scrambling = false;
                        break;
                    default:
                        seed = qqytdz.bvtfwh(0);
                        break;
                }
            }
            ulong rest = pointless_number % (ulong)qqytdz.bvtfwh(3835);
            int complexity = qqytdz.bvtfwh(4);
            while (true)
            {
                // complexity is XORed on every pass, so the constants stored below are not the
                // next case labels themselves.
                complexity ^= qqytdz.bvtfwh(658);
                switch (complexity)
                {
                    case 172:
                        // A hash of -2147483648 has the longest decimal text, 11 characters,
                        // before the suffix.
                        if (((string.Concat(hash.ToString(), qqytdy.bvtfwe(503516))).ToArray()).Count() >= qqytdz.bvtfwh(6))
                            return qqypbg.Loop(pointless_number, key, product, out message);
                        complexity = qqytdz.bvtfwh(418);
                        break;
                    case 173:
                        complexity = 6;
                        break;
                    case 174:
                        hash = rest.ToString(qqytdy.bvtfwe(503507)).GetHashCode();
                        complexity = 7;
                        break;
                    case 175:
                        // Its result is not stored, so message is unchanged by this step.
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        complexity = 26;
                        break;
                    case 176:
                        message = string.Format(qqytdy.bvtfwe(503509), pointless_number);
                        complexity = 4;
                        break;
                    case 177:
                        // Returns the lookup-derived flag when no forward happened.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        complexity = qqytdz.bvtfwh(4);
                        break;
                }
            }
        }
    }
}
