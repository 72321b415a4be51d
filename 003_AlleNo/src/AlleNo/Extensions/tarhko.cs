/*
 * Folds the seed with a looked-up modulus, XORs it conditionally, and runs a small step/state
 * machine on local text before forwarding to tarhkp.ldfwru. Nothing the machine does reaches seed,
 * so the forwarded value is fixed once the XOR decision is made.
 */
#nullable enable
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class tarhko
{
    internal static bool ctotnm(ulong seed, string? key, tarhlw product)
    {
        var text = string.Empty;
        seed %= (ulong)tarhnv.ewqdju(1002);
        if ((decimal)seed < tarhnv.ewqdju(1003))
        {
            // The remainder test decides whether the XOR mask is applied to the folded seed.
            if (seed % (ulong)tarhnv.ewqdju(174) < (ulong)tarhnv.ewqdju(485))
            {
                seed ^= (ulong)tarhnv.ewqdju(1004);
            }
            var num = seed % (ulong)tarhnv.ewqdju(1005);
            var state = tarhnv.ewqdju(1063);
            var step = 7;
            var running = true;
            while (running)
            {
                step ^= tarhnv.ewqdju(1103);
                // Two outer cases only redirect step or reset both variables. Case 113 does the
                // real work by dispatching on state.
                switch (step)
                {
                case 112:
                    step = tarhnv.ewqdju(7);
                    continue;
                case 113:
                    switch (state)
                    {
                    case 114:
                        state = 29;
                        break;
                    case 115:
                        text = num.ToString(tarhnu.ewqdjr(20149));
                        state = 27;
                        break;
                    case 116:
                        // Once text plus the suffix reaches the threshold length, the loop stops
                        // and control reaches the forward call.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(text + tarhnu.ewqdjr(20147))) >= tarhnv.ewqdju(6))
                        {
                            running = false;
                            continue;
                        }
                        state = tarhnv.ewqdju(50);
                        break;
                    case 117:
                        // This early exit returns whether ewqdju(0) is nonzero, so tarhkp is never
                        // called on this path.
                        return tarhnv.ewqdju(0) != 0;
                    default:
                        step = 6;
                        continue;
                    }
                    state ^= tarhnv.ewqdju(1071);
                    break;
                case 114:
                    state = tarhnv.ewqdju(1063);
                    step = 7;
                    continue;
                case 115:
                    state ^= tarhnv.ewqdju(1071);
                    break;
                }
                step = tarhnv.ewqdju(8);
            }
        }
        return tarhkp.ldfwru(seed, key, product);
    }
}
