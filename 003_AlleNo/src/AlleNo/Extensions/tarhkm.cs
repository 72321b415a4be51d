/*
 * Folds the seed with a modulo, applies a conditional XOR, and runs a step/state loop over a local
 * string, then calls tarhkn.qwjptj. The loop reads seed only through num, so the forwarded seed is
 * the folded and possibly XORed value.
 */
#nullable enable
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class tarhkm
{
    internal static bool piyxpl(ulong seed, string? key, tarhlw product)
    {
        var text = string.Empty;
        seed %= (ulong)tarhnv.ewqdju(994);
        if ((decimal)seed < tarhnv.ewqdju(51))
        {
            // The XOR mask applies only when this remainder is below the second lookup; otherwise
            // seed stays as folded.
            if (seed % (ulong)tarhnv.ewqdju(995) < (ulong)tarhnv.ewqdju(815))
            {
                seed ^= (ulong)tarhnv.ewqdju(996);
            }
            var num = seed % (ulong)tarhnv.ewqdju(997);
            var state = tarhnq.vfiyhp(52);
            var step = 29;
            var running = true;
            while (running)
            {
                step ^= tarhnv.ewqdju(508);
                switch (step)
                {
                case 107:
                    switch (state)
                    {
                    case -115:
                        text = num.ToString(tarhnu.ewqdjr(20336));
                        state = -5;
                        break;
                    case -114:
                        // The char count equals the length of the concatenated string, and meeting
                        // the threshold clears running.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(text + tarhnu.ewqdjr(20350))) >= tarhnv.ewqdju(6))
                        {
                            running = false;
                            continue;
                        }
                        state = -27;
                        break;
                    case -113:
                        state = tarhnq.vfiyhp(57);
                        break;
                    case -112:
                        // Returns early with whether ewqdju(0) is nonzero, skipping the rest of
                        // the chain.
                        return tarhnv.ewqdju(0) != 0;
                    default:
                        step = 30;
                        continue;
                    }
                    state ^= tarhnv.ewqdju(475);
                    break;
                case 108:
                    step = 31;
                    continue;
                case 109:
                    state = tarhnq.vfiyhp(52);
                    step = 29;
                    continue;
                case 110:
                    state ^= tarhnv.ewqdju(475);
                    break;
                }
                // Every break path lands here and reloads step before the next XOR.
                step = tarhnv.ewqdju(111);
            }
        }
        return tarhkn.qwjptj(seed, key, product);
    }
}
