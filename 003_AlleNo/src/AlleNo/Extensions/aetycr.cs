/*
 * Repeats the stage pattern one step further along the chain, with its own moduli, XOR keys and
 * format strings. seed is reduced and may go straight to aetycs.jgitad, and it may be XORed. Its
 * remainder's hash then decides whether aetycs.jgitad runs or a fixed bool from aetypt.alufbp(0)
 * comes back. message is shared by reference with every earlier stage.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class aetycr
    {
        internal static bool vgcokw(ulong seed, string key, aetynu product, out string message)
        {
            Unsafe.SkipInit(out message);
            int hash = 0;
            // A zero modulus here would throw DivideByZeroException, which aetycp.mwclud turns
            // into a LicensingException.
            seed %= (ulong)aetypt.alufbp(76);

            bool mixSeed = false;
            bool scrambling = true;
            int state = aetypv.alufcr(63);
            while (scrambling)
            {
                state ^= aetypt.alufbp(38);
                switch (state)
                {
                    case -84:
                        // A reduced seed at or over this bound hands the whole check to
                        // aetycs.jgitad, skipping the XOR and hash steps.
                        if (seed >= (ulong)aetypt.alufbp(77))
                        {
                            return aetycs.jgitad(seed, key, product, out message);
                        }
                        state = -11;
                        break;
                    case -83:
                        if (seed % (ulong)aetypt.alufbp(78) >= (ulong)aetypt.alufbp(53))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = -9;
                        }
                        break;
                    case -82:
                        state = -10;
                        break;
                    case -81:
                        mixSeed = true;
                        scrambling = false;
                        break;
                    default:
                        state = aetypv.alufcr(63);
                        break;
                }
            }

            if (mixSeed)
            {
                seed ^= (ulong)aetypt.alufbp(79);
            }

            var remainder = seed % (ulong)aetypt.alufbp(80);
            int step = aetypt.alufbp(6);
            while (true)
            {
                step ^= aetypt.alufbp(1087);
                switch (step)
                {
                    case 86:
                        // This write reaches the caller's message variable at once, so it is kept
                        // in the LicensingException text if a later step throws.
                        message = string.Format(aetyps.alufbm(25180), seed);
                        step = 12;
                        break;
                    case 87:
                        hash = remainder.ToString(aetyps.alufbm(25165)).GetHashCode();
                        step = 13;
                        break;
                    case 88:
                        message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                        step = 15;
                        break;
                    case 89:
                        // If this arm runs before the hash arm, hash is still 0 and its text is
                        // "0", so the count is 1 plus the suffix length.
                        if (string.Concat(hash.ToString(), aetyps.alufbm(25163)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            return aetycs.jgitad(seed, key, product, out message);
                        }
                        step = aetypt.alufbp(5);
                        break;
                    case 90:
                        step = 14;
                        break;
                    case 91:
                        // A non-zero value from aetypt.alufbp(0) makes this stage return true
                        // without calling the next one.
                        return aetypt.alufbp(0) != 0;
                    default:
                        step = aetypt.alufbp(6);
                        break;
                }
            }
        }
    }
}
