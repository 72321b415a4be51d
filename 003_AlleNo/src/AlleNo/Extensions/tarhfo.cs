/*
 * Forms the fourth stage of the seed chain, which takes its starting state from
 * tarhmv.lgyetx.tssvpw. After reducing the seed, a decision loop picks one of three outcomes: skip
 * to the next stage, XOR the seed, or stop plainly. A second loop hashes the reduced seed and
 * either returns, ending the chain, or continues. The stage then calls tarhfp.ciwlow with the
 * current seed, licence key and product.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class tarhfo
    {
        internal static void gkteii(ulong seed, string? licenseKey, tarhlw product)
        {
            var hash = 0;
            var callNext = false;
            var mix = false;

            // Reducing by this stage's modulus bounds every threshold test that follows.
            seed %= (ulong)tarhnv.ewqdju(448);
            var state = tarhmv.lgyetx.tssvpw(103);
            var checking = true;
            while (checking)
            {
                // The XOR is applied before the switch, and default resets to the start, so a
                // stray state replays the sequence.
                state ^= tarhnv.ewqdju(544);
                switch (state)
                {
                    case -117:
                        // Passing this threshold sets callNext, and the hashing block is bypassed.
                        if (seed >= (ulong)tarhnv.ewqdju(449))
                        {
                            callNext = true;
                            checking = false;
                        }
                        else
                            state = tarhmv.lgyetx.tssvpw(109);
                        break;
                    case -116:
                        state = -12;
                        break;
                    case -115:
                        // This stops the loop without setting mix when the remainder reaches the
                        // bound, so the seed is then hashed unmixed.
                        if (seed % (ulong)tarhnv.ewqdju(450) >= (ulong)tarhnv.ewqdju(11))
                            checking = false;
                        else
                            state = -10;
                        break;
                    case -114:
                        mix = true;
                        checking = false;
                        break;
                    default:
                        state = tarhmv.lgyetx.tssvpw(103);
                        break;
                }
            }

            if (!callNext)
            {
                if (mix)
                    seed ^= (ulong)tarhnv.ewqdju(451);

                // The remainder of the possibly mixed seed is what gets formatted and hashed.
                var reduced = seed % (ulong)tarhnv.ewqdju(452);
                state = tarhaz.svywcj(87);
                while (!callNext)
                {
                    state ^= tarhnv.ewqdju(1026);
                    switch (state)
                    {
                        case -106:
                            state = -26;
                            break;
                        case -105:
                            hash = reduced.ToString(tarhnu.ewqdjr(22066)).GetHashCode();
                            state = -24;
                            break;
                        case -104:
                            // A short hash text sends the loop on to another state instead of
                            // continuing. For example, "0" when hash is still unset.
                            if ((hash.ToString() + tarhnu.ewqdjr(22064)).ToArray().Count() >= tarhnv.ewqdju(6))
                                callNext = true;
                            else
                                state = -23;
                            break;
                        case -103:
                            // This return skips tarhfp.ciwlow and all later stages.
                            return;
                        default:
                            state = tarhaz.svywcj(87);
                            break;
                    }
                }
            }

            tarhfp.ciwlow(seed, licenseKey, product);
        }
    }
}
