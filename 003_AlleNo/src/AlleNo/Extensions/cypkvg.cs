/*
 * Fifth link, called by cypkvf.efugxv and forwarding to cypkvh.snwrnr. The same two-stage scheme
 * applies: a modulus on the seed, then a decision loop that may set skipChecks or scramble. A step
 * loop follows whose cases format decoded, hash a remainder, test a length, or return. Its step
 * loop starts from cyplec.pttwuf.tqeseq.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class cypkvg
    {
        internal static bool jrcryl(ulong seed, string licenseKey, cyplfd product, out string decoded)
        {
            Unsafe.SkipInit(out decoded);
            int hash = 0;
            // A seed already smaller than the divisor passes through unchanged; for example 7 mod
            // 10 stays 7.
            seed %= (ulong)cyplgz.clyycn(74);

            bool skipChecks = false;
            bool scramble = false;
            bool resolved = false;
            int state = cyplgz.clyycn(1034);
            while (!resolved)
            {
                // Dispatch on the XORed state: a case either assigns the next encoded state or
                // sets resolved.
                state ^= cyplgz.clyycn(424);
                switch (state)
                {
                    case 112:
                        // Taking this branch leaves scramble false as well, and jumps past the XOR
                        // and the step loop.
                        if (seed >= (ulong)cyplgz.clyycn(75))
                        {
                            skipChecks = true;
                            resolved = true;
                            break;
                        }
                        state = cyplgz.clyycn(493);
                        break;
                    case 113:
                        state = 24;
                        break;
                    case 114:
                        // Remainder check on the seed; a pass here stops the loop with the seed
                        // left as is.
                        if (seed % (ulong)cyplgz.clyycn(76) >= (ulong)cyplgz.clyycn(11))
                        {
                            resolved = true;
                            break;
                        }
                        state = 26;
                        break;
                    case 115:
                        scramble = true;
                        resolved = true;
                        break;
                    default:
                        state = cyplgz.clyycn(1034);
                        break;
                }
            }

            if (!skipChecks)
            {
                if (scramble)
                    seed ^= (ulong)cyplgz.clyycn(77);
                // The remainder is fixed at this point, so the hashing case uses it no matter
                // where in the step order it runs.
                ulong remainder = seed % (ulong)cyplgz.clyycn(78);
                int step = cyplec.pttwuf.tqeseq(78);
                while (!skipChecks)
                {
                    step ^= cyplgz.clyycn(555);
                    switch (step)
                    {
                        case -104:
                            step = -23;
                            break;
                        case -103:
                            hash = remainder.ToString(cyplgy.clyyck(14734)).GetHashCode();
                            step = -22;
                            break;
                        case -102:
                            decoded.Substring(cyplgz.clyycn(0), decoded.Length - cyplgz.clyycn(1));
                            step = -20;
                            break;
                        case -101:
                            // If the count falls short, the step moves on to a value from
                            // cyplet.ocfcds and the loop keeps going.
                            if (string.Concat(hash.ToString(), cyplgy.clyyck(14728)).ToArray().Count() >= cyplgz.clyycn(6))
                            {
                                skipChecks = true;
                                break;
                            }
                            step = cyplet.ocfcds(76);
                            break;
                        case -100:
                            decoded = string.Format(cyplgy.clyyck(14727), seed);
                            step = -21;
                            break;
                        case -99:
                            return cyplgz.clyycn(0) != 0;
                        default:
                            step = cyplec.pttwuf.tqeseq(78);
                            break;
                    }
                }
            }
            // Both the skip path and the length-test exit arrive here.
            return cypkvh.snwrnr(seed, licenseKey, product, out decoded);
        }
    }
}
