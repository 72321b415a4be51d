/*
 * Runs the stage that hands off to aetycy.fbtldg. It applies its own modulus to seed, then walks
 * XOR-keyed arms that forward straight away, end the loop, or end it with a flag to XOR seed. A
 * second set of arms formats message, hashes the remainder's text, and either forwards or returns
 * aetypt.alufbp(0) != 0.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class aetycx
    {
        internal static bool kjlivj(ulong seed, string key, aetynu product, out string message)
        {
            Unsafe.SkipInit(out message);
            int hash = 0;
            // Reducing by the value from aetypt.alufbp(103) maps any incoming seed, XORed or not,
            // back into this stage's range.
            seed %= (ulong)aetypt.alufbp(103);

            bool mixSeed = false;
            bool scrambling = true;
            int state = aetypt.alufbp(48);
            while (scrambling)
            {
                // The loop's key from aetypt.alufbp(1089) is fixed, so each value written to state
                // leads to exactly one next arm or to default.
                state ^= aetypt.alufbp(1089);
                switch (state)
                {
                    case 84:
                        if (seed % (ulong)aetypt.alufbp(105) >= (ulong)aetypt.alufbp(25))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = 12;
                        }
                        break;
                    case 85:
                        state = 14;
                        break;
                    case 86:
                        // This bound is tested against the reduced seed, so this arm can forward
                        // only when the bound is under the modulus.
                        if (seed >= (ulong)aetypt.alufbp(104))
                        {
                            return aetycy.fbtldg(seed, key, product, out message);
                        }
                        state = 15;
                        break;
                    case 87:
                        mixSeed = true;
                        scrambling = false;
                        break;
                    default:
                        state = aetypt.alufbp(48);
                        break;
                }
            }

            if (mixSeed)
            {
                seed ^= (ulong)aetypt.alufbp(106);
            }

            // remainder is taken from seed after the optional XOR, so the way the first loop ended
            // can change the hash.
            var remainder = seed % (ulong)aetypt.alufbp(107);
            int step = aetyoz.njjicp(56);
            while (true)
            {
                step ^= aetypt.alufbp(497);
                switch (step)
                {
                    case -93:
                        step = -12;
                        break;
                    case -92:
                        message = string.Format(aetyps.alufbm(32302), seed);
                        step = -14;
                        break;
                    case -91:
                        message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                        step = aetypv.alufcr(45);
                        break;
                    case -90:
                        if (string.Concat(hash.ToString(), aetyps.alufbm(32351)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            return aetycy.fbtldg(seed, key, product, out message);
                        }
                        step = -13;
                        break;
                    case -89:
                        hash = remainder.ToString(aetyps.alufbm(32326)).GetHashCode();
                        step = -15;
                        break;
                    case -88:
                        // Returns the int-to-bool conversion of aetypt.alufbp(0) without calling
                        // aetycy.fbtldg.
                        return aetypt.alufbp(0) != 0;
                    default:
                        step = aetyoz.njjicp(56);
                        break;
                }
            }
        }
    }
}
