/*
 * Forms the eighth and last hashing stage of the seed chain. After a modulus step, a decision loop
 * chooses between skipping ahead, XORing the seed, and plain stopping. A hashing loop then either
 * returns, ending everything, or continues. The stage passes the seed, licence key and product to
 * tarhft.vaqidq, which unlike these stages reads the key.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class tarhfs
    {
        internal static void blsvuv(ulong seed, string? licenseKey, tarhlw product)
        {
            var hash = 0;
            var callNext = false;
            var mix = false;

            // Bounds the seed by this stage's modulus before any branch reads it.
            seed %= (ulong)tarhnv.ewqdju(468);
            var state = tarhnv.ewqdju(29);
            var checking = true;
            while (checking)
            {
                // XOR-then-dispatch sets the path, and default restarts from the initial state
                // whenever no case matches.
                state ^= tarhnv.ewqdju(544);
                switch (state)
                {
                    case 113:
                        // Reaching this bound sets callNext, so the seed goes to tarhft.vaqidq
                        // unmixed and unhashed.
                        if (seed >= (ulong)tarhnv.ewqdju(469))
                        {
                            callNext = true;
                            checking = false;
                        }
                        else
                            state = tarhnv.ewqdju(25);
                        break;
                    case 114:
                        // This branch only ends the loop, leaving mix false, so the hashing block
                        // runs on the plain seed.
                        if (seed % (ulong)tarhnv.ewqdju(470) >= (ulong)tarhnv.ewqdju(23))
                            checking = false;
                        else
                            state = 12;
                        break;
                    case 115:
                        state = 11;
                        break;
                    case 116:
                        mix = true;
                        checking = false;
                        break;
                    default:
                        state = tarhnv.ewqdju(29);
                        break;
                }
            }

            if (!callNext)
            {
                if (mix)
                    seed ^= (ulong)tarhnv.ewqdju(471);

                // Hashing reads only this remainder. The seed passed on keeps the XOR when mix was
                // set.
                var reduced = seed % (ulong)tarhnv.ewqdju(472);
                state = tarhnq.vfiyhp(60);
                while (!callNext)
                {
                    state ^= tarhnv.ewqdju(1103);
                    switch (state)
                    {
                        case -120:
                            // This measures hash text plus suffix. For example, 123 gives three
                            // digits, or "0" if hashing has not run yet.
                            if ((hash.ToString() + tarhnu.ewqdjr(22479)).ToArray().Count() >= tarhnv.ewqdju(6))
                                callNext = true;
                            else
                                state = -1;
                            break;
                        case -119:
                            state = tarhnq.vfiyhp(46);
                            break;
                        case -118:
                            hash = reduced.ToString(tarhnu.ewqdjr(22472)).GetHashCode();
                            state = -4;
                            break;
                        case -117:
                            // Returning here prevents tarhft.vaqidq from running.
                            return;
                        default:
                            state = tarhnq.vfiyhp(60);
                            break;
                    }
                }
            }

            tarhft.vaqidq(seed, licenseKey, product);
        }
    }
}
