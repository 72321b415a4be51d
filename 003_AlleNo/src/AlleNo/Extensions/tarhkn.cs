/*
 * Sits between tarhkm.piyxpl and tarhko.ctotnm. The seed is folded by a modulo and XORed when a
 * second remainder is small. Then a local loop runs whose only effect outside itself is an
 * optional early return; otherwise the folded seed goes on with the same key and product.
 */
#nullable enable
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class tarhkn
{
    internal static bool qwjptj(ulong seed, string? key, tarhlw product)
    {
        var text = string.Empty;
        seed %= (ulong)tarhnv.ewqdju(998);
        // The decimal cast allows a ulong/int comparison, and seeds that fail it skip the loop and
        // reach the forward call directly.
        if ((decimal)seed < tarhnv.ewqdju(999))
        {
            if (seed % (ulong)tarhnv.ewqdju(45) < (ulong)tarhnv.ewqdju(44))
            {
                seed ^= (ulong)tarhnv.ewqdju(1000);
            }
            // num only shapes text.
            var num = seed % (ulong)tarhnv.ewqdju(1001);
            var state = tarhnv.ewqdju(5);
            var step = -10;
            var running = true;
            while (running)
            {
                // step is XORed before every dispatch. Branches that continue bypass the
                // reassignment at the end of the loop.
                step ^= tarhnv.ewqdju(964);
                switch (step)
                {
                case -107:
                    state = tarhnv.ewqdju(5);
                    step = -10;
                    continue;
                case -106:
                    switch (state)
                    {
                    case 114:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(text + tarhnu.ewqdjr(20306))) >= tarhnv.ewqdju(6))
                        {
                            running = false;
                            continue;
                        }
                        state = 4;
                        break;
                    case 115:
                        text = num.ToString(tarhnu.ewqdjr(20128));
                        state = 3;
                        break;
                    case 116:
                        state = tarhnv.ewqdju(8);
                        break;
                    case 117:
                        return tarhnv.ewqdju(0) != 0;
                    default:
                        // An unrecognised state sends step elsewhere without applying the state
                        // XOR.
                        step = -5;
                        continue;
                    }
                    state ^= tarhnv.ewqdju(990);
                    break;
                case -105:
                    step = -7;
                    continue;
                case -104:
                    state ^= tarhnv.ewqdju(990);
                    break;
                }
                step = tarhnq.vfiyhp(52);
            }
        }
        return tarhko.ctotnm(seed, key, product);
    }
}
