/*
 * Twelfth link, fed by cypkvm.myowrq and leading to cypkvo.cefojp. As in the earlier links, the
 * seed is reduced and a decision loop may mark it to skip ahead or be XORed. A step loop then
 * formats it into decoded, hashes a remainder and tests the hash text's length. It ends either in
 * the call to cypkvo or in an early return.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class cypkvn
    {
        internal static bool qgkpdo(ulong seed, string licenseKey, cyplfd product, out string decoded)
        {
            Unsafe.SkipInit(out decoded);
            int hash = 0;
            // Modulus by cyplgz.clyycn(108); the bound test below uses cyplgz.clyycn(109) on the
            // reduced value.
            seed %= (ulong)cyplgz.clyycn(108);

            bool skipChecks = false;
            bool scramble = false;
            bool resolved = false;
            int state = cyplgz.clyycn(1085);
            while (!resolved)
            {
                state ^= cyplgz.clyycn(972);
                switch (state)
                {
                    case 126:
                        // If the remainder reaches cyplgz.clyycn(25) the loop resolves with the
                        // seed left unscrambled.
                        if (seed % (ulong)cyplgz.clyycn(110) >= (ulong)cyplgz.clyycn(25))
                        {
                            resolved = true;
                            break;
                        }
                        state = 3;
                        break;
                    case 127:
                        // Skipping here sends the reduced seed to cypkvo without setting decoded
                        // in this link.
                        if (seed >= (ulong)cyplgz.clyycn(109))
                        {
                            skipChecks = true;
                            resolved = true;
                            break;
                        }
                        state = 252;
                        break;
                    case 128:
                        state = 2;
                        break;
                    case 129:
                        scramble = true;
                        resolved = true;
                        break;
                    default:
                        state = cyplgz.clyycn(1085);
                        break;
                }
            }

            if (!skipChecks)
            {
                if (scramble)
                    seed ^= (ulong)cyplgz.clyycn(111);
                ulong remainder = seed % (ulong)cyplgz.clyycn(112);
                // Start value from bm.khwohc(114), reset to the same value whenever a XORed step
                // matches no case.
                int step = bm.khwohc(114);
                while (!skipChecks)
                {
                    step ^= cyplgz.clyycn(511);
                    switch (step)
                    {
                        case -129:
                            // Uses the remainder taken before the loop, which already reflects any
                            // XOR by cyplgz.clyycn(111).
                            hash = remainder.ToString(cyplgy.clyyck(16194)).GetHashCode();
                            step = -4;
                            break;
                        case -128:
                            decoded.Substring(cyplgz.clyycn(0), decoded.Length - cyplgz.clyycn(1));
                            step = -6;
                            break;
                        case -127:
                            step = -1;
                            break;
                        case -126:
                            // A count below the threshold keeps the loop going rather than failing
                            // outright.
                            if (string.Concat(hash.ToString(), cyplgy.clyyck(16188)).ToArray().Count() >= cyplgz.clyycn(6))
                            {
                                skipChecks = true;
                                break;
                            }
                            step = -3;
                            break;
                        case -125:
                            decoded = string.Format(cyplgy.clyyck(16187), seed);
                            step = -2;
                            break;
                        case -124:
                            // The only return in this method that does not call cypkvo.
                            return cyplgz.clyycn(0) != 0;
                        default:
                            step = bm.khwohc(114);
                            break;
                    }
                }
            }
            return cypkvo.cefojp(seed, licenseKey, product, out decoded);
        }
    }
}
