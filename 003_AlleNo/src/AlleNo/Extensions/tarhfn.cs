/*
 * Forms the third stage of the seed chain and has the same shape as its neighbours. The seed is
 * reduced by a table modulus. A decision loop can set callNext to skip straight on, set mix to XOR
 * the seed, or simply stop. A hashing loop then either ends the chain with a return or sets
 * callNext. The stage finishes by calling tarhfo.gkteii with the possibly changed seed and the
 * untouched key and product.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class tarhfn
    {
        internal static void ihmlkl(ulong seed, string? licenseKey, tarhlw product)
        {
            var hash = 0;
            var callNext = false;
            var mix = false;

            // Reducing here keeps the seed below this stage's modulus for every later test.
            seed %= (ulong)tarhnv.ewqdju(444);
            var state = tarhnq.vfiyhp(50);
            var checking = true;
            while (checking)
            {
                // State changes by XOR each turn. Any unmatched value falls to default and
                // restarts from the initial state.
                state ^= tarhnv.ewqdju(1102);
                switch (state)
                {
                    case -109:
                        // Here the test is on the seed's remainder by a second modulus, not on the
                        // seed itself.
                        if (seed % (ulong)tarhnv.ewqdju(342) >= (ulong)tarhnv.ewqdju(25))
                            checking = false;
                        else
                            state = -6;
                        break;
                    case -108:
                        state = -8;
                        break;
                    case -107:
                        // A large enough seed skips the hashing block and goes directly to the
                        // next stage.
                        if (seed >= (ulong)tarhnv.ewqdju(445))
                        {
                            callNext = true;
                            checking = false;
                        }
                        else
                            state = -1;
                        break;
                    case -106:
                        mix = true;
                        checking = false;
                        break;
                    default:
                        state = tarhnq.vfiyhp(50);
                        break;
                }
            }

            if (!callNext)
            {
                if (mix)
                    seed ^= (ulong)tarhnv.ewqdju(446);

                // Only reduced feeds the hash. The full seed, including any XOR applied just
                // above, is what gets passed on.
                var reduced = seed % (ulong)tarhnv.ewqdju(447);
                state = tarhnv.ewqdju(23);
                while (!callNext)
                {
                    state ^= tarhnv.ewqdju(475);
                    switch (state)
                    {
                        case 113:
                            // The character count of hash text plus suffix decides the route. For
                            // example, hash 7 counts one digit before the suffix.
                            if ((hash.ToString() + tarhnu.ewqdjr(22224)).ToArray().Count() >= tarhnv.ewqdju(6))
                                callNext = true;
                            else
                                state = tarhnv.ewqdju(1);
                            break;
                        case 114:
                            hash = reduced.ToString(tarhnu.ewqdjr(22232)).GetHashCode();
                            state = 4;
                            break;
                        case 115:
                            state = 6;
                            break;
                        case 116:
                            // Leaving here ends the chain without calling tarhfo.gkteii.
                            return;
                        default:
                            state = tarhnv.ewqdju(23);
                            break;
                    }
                }
            }

            tarhfo.gkteii(seed, licenseKey, product);
        }
    }
}
