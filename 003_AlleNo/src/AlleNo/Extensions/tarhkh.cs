/*
 * Reduces the seed modulo a looked-up value, may XOR it when its remainder is small, and runs a
 * local step/state loop before calling tarhki.qcwkcc with the reduced seed. The loop cannot change
 * seed, so it either returns early or leaves the forwarded value as computed.
 */
#nullable enable
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class tarhkh
{
    internal static bool gfpjfu(ulong seed, string? key, tarhlw product)
    {
        var text = string.Empty;
        seed %= (ulong)tarhnv.ewqdju(972);
        if ((decimal)seed < tarhnv.ewqdju(514))
        {
            // The XOR happens only when the seed's remainder falls under a second looked-up
            // threshold. Otherwise the reduced seed passes on unchanged.
            if (seed % (ulong)tarhnv.ewqdju(973) < (ulong)tarhnv.ewqdju(23))
            {
                seed ^= (ulong)tarhnv.ewqdju(974);
            }
            var num = seed % (ulong)tarhnv.ewqdju(975);
            var state = tarhnq.vfiyhp(52);
            var step = 23;
            var running = true;
            while (running)
            {
                step ^= tarhnv.ewqdju(1071);
                switch (step)
                {
                case 117:
                    state = tarhnq.vfiyhp(52);
                    step = 23;
                    continue;
                case 118:
                    switch (state)
                    {
                    case -110:
                        state = tarhnq.vfiyhp(60);
                        break;
                    case -109:
                        // ToArray followed by Count gives the length of text plus the suffix, and
                        // reaching the threshold stops the loop.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(text + tarhnu.ewqdjr(20453))) >= tarhnv.ewqdju(6))
                        {
                            running = false;
                            continue;
                        }
                        state = -7;
                        break;
                    case -108:
                        text = num.ToString(tarhnu.ewqdjr(20466));
                        state = -1;
                        break;
                    case -107:
                        return tarhnv.ewqdju(0) != 0;
                    default:
                        // An unmatched state resets step and skips both the state XOR and the
                        // bottom step assignment.
                        step = tarhnv.ewqdju(50);
                        continue;
                    }
                    state ^= tarhnv.ewqdju(1102);
                    break;
                case 119:
                    step = 24;
                    continue;
                case 120:
                    state ^= tarhnv.ewqdju(1102);
                    break;
                }
                step = tarhnv.ewqdju(524);
            }
        }
        return tarhki.qcwkcc(seed, key, product);
    }
}
