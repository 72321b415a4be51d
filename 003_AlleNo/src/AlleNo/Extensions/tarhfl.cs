/*
 * Runs one stage of a chain of seed checks that carries the licence key and product through
 * unchanged and only alters the seed. The first state loop decides one of three things: jump
 * straight to tarhfm.mklgpr, fall through to hashing, or XOR the seed before hashing. The second
 * loop hashes the reduced seed and then either continues the chain or returns early. Each loop
 * XORs its state with a table value on every turn and dispatches on the result, so the path taken
 * depends on the values tarhnv and tarhnq return.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class tarhfl
    {
        internal static void xgncdu(ulong seed, string? licenseKey, tarhlw product)
        {
            var hash = 0;
            var callNext = false;
            var mix = false;

            // Bounds the seed first, so every later comparison and the value passed on are based
            // on this reduced seed.
            seed %= (ulong)tarhnv.ewqdju(434);
            var state = tarhnq.vfiyhp(70);
            var checking = true;
            while (checking)
            {
                // The default branch resets state to the starting value, so an unmatched state
                // starts the sequence again.
                state ^= tarhnv.ewqdju(1100);
                switch (state)
                {
                    case -106:
                        if (seed % (ulong)tarhnv.ewqdju(436) >= (ulong)tarhnv.ewqdju(4))
                            checking = false;
                        else
                            state = -14;
                        break;
                    case -105:
                        if (seed >= (ulong)tarhnv.ewqdju(435))
                        {
                            callNext = true;
                            checking = false;
                        }
                        else
                            state = tarhnq.vfiyhp(46);
                        break;
                    case -104:
                        state = -13;
                        break;
                    case -103:
                        mix = true;
                        checking = false;
                        break;
                    default:
                        state = tarhnq.vfiyhp(70);
                        break;
                }
            }

            // When callNext is already set, the hashing block is skipped entirely.
            if (!callNext)
            {
                if (mix)
                    seed ^= (ulong)tarhnv.ewqdju(437);

                var reduced = seed % (ulong)tarhnv.ewqdju(438);
                state = tarhnq.vfiyhp(56);
                while (!callNext)
                {
                    state ^= tarhnv.ewqdju(475);
                    switch (state)
                    {
                        case -108:
                            state = -31;
                            break;
                        case -107:
                            // string.GetHashCode is randomized per process on .NET Core, so hash
                            // can differ between runs for the same seed.
                            hash = reduced.ToString(tarhnu.ewqdjr(22172)).GetHashCode();
                            state = tarhaz.svywcj(88);
                            break;
                        case -106:
                            // This counts characters: a hash of -12345 gives six before the
                            // suffix. Because hash starts at 0, reaching this branch before the
                            // hashing one measures "0" plus the suffix.
                            if ((hash.ToString() + tarhnu.ewqdjr(22170)).ToArray().Count() >= tarhnv.ewqdju(6))
                                callNext = true;
                            else
                                state = -30;
                            break;
                        case -105:
                            // Ends the whole chain here, so no later stage runs.
                            return;
                        default:
                            state = tarhnq.vfiyhp(56);
                            break;
                    }
                }
            }

            // The seed passed on is already reduced, and XORed when mix was set.
            tarhfm.mklgpr(seed, licenseKey, product);
        }
    }
}
