/*
 * Folds the seed and optionally XORs it, runs the local step/state loop, and then calls
 * tarhks.kucmig. The loop can end this method early only through its return branch.
 */
#nullable enable
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class tarhkr
{
    internal static bool fqvlcp(ulong seed, string? key, tarhlw product)
    {
        var text = string.Empty;
        seed %= (ulong)tarhnv.ewqdju(1012);
        // The comparison goes through decimal because C# rejects a direct ulong/int comparison as
        // ambiguous. Seeds not below the bound go straight on.
        if ((decimal)seed < tarhnv.ewqdju(32))
        {
            if (seed % (ulong)tarhnv.ewqdju(503) < (ulong)tarhnv.ewqdju(174))
            {
                seed ^= (ulong)tarhnv.ewqdju(1013);
            }
            // num is reduced again from the folded seed and is used only to format text.
            var num = seed % (ulong)tarhnv.ewqdju(1014);
            var state = tarhnq.vfiyhp(50);
            var step = -4;
            var running = true;
            while (running)
            {
                // This XOR runs before every switch, and after each break the bottom line reloads
                // step for the next pass.
                step ^= tarhnv.ewqdju(508);
                switch (step)
                {
                case -116:
                    step = -1;
                    continue;
                case -115:
                    state = tarhnq.vfiyhp(50);
                    step = -4;
                    continue;
                case -114:
                    switch (state)
                    {
                    case -119:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(text + tarhnu.ewqdjr(20171))) >= tarhnv.ewqdju(6))
                        {
                            running = false;
                            continue;
                        }
                        state = -1;
                        break;
                    case -118:
                        text = num.ToString(tarhnu.ewqdjr(20185));
                        state = -6;
                        break;
                    case -117:
                        state = tarhnq.vfiyhp(52);
                        break;
                    case -116:
                        // Returns whether ewqdju(0) is nonzero, which stops the chain before
                        // tarhks is called.
                        return tarhnv.ewqdju(0) != 0;
                    default:
                        // An unknown state reroutes step and skips the state XOR below.
                        step = tarhnq.vfiyhp(60);
                        continue;
                    }
                    state ^= tarhnv.ewqdju(508);
                    break;
                case -113:
                    state ^= tarhnv.ewqdju(508);
                    break;
                }
                step = tarhnq.vfiyhp(46);
            }
        }
        return tarhks.kucmig(seed, key, product);
    }
}
