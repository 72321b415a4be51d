/*
 * Folds the seed, possibly XORs it, and cycles a step/state machine over local variables before
 * forwarding the reduced seed, with the key and product unchanged, to tarhkk.vphkfg. A return
 * inside the machine is the only way this method can end without forwarding.
 */
#nullable enable
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class tarhkj
{
    internal static bool ilkjdb(ulong seed, string? key, tarhlw product)
    {
        var text = string.Empty;
        seed %= (ulong)tarhnv.ewqdju(980);
        if ((decimal)seed < tarhnv.ewqdju(402))
        {
            // A second modulo decides whether the XOR mask is applied. The result is what both the
            // loop and the forward call see.
            if (seed % (ulong)tarhnv.ewqdju(660) < (ulong)tarhnv.ewqdju(981))
            {
                seed ^= (ulong)tarhnv.ewqdju(982);
            }
            var num = seed % (ulong)tarhnv.ewqdju(983);
            var state = tarhnv.ewqdju(8);
            var step = -26;
            var running = true;
            while (running)
            {
                // step is XOR-decoded on every pass. A break lands on the bottom reassignment,
                // while continue re-enters the loop with the value just set.
                step ^= tarhnv.ewqdju(1103);
                switch (step)
                {
                case -113:
                    switch (state)
                    {
                    case 113:
                        text = num.ToString(tarhnu.ewqdjr(20440));
                        state = 6;
                        break;
                    case 114:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(text + tarhnu.ewqdjr(20262))) >= tarhnv.ewqdju(6))
                        {
                            // Clearing running and then continuing exits at the while test without
                            // touching seed.
                            running = false;
                            continue;
                        }
                        state = tarhnv.ewqdju(0);
                        break;
                    case 115:
                        state = 7;
                        break;
                    case 116:
                        return tarhnv.ewqdju(0) != 0;
                    default:
                        step = -27;
                        continue;
                    }
                    state ^= tarhnv.ewqdju(1103);
                    break;
                case -112:
                    step = tarhbi.oyvfhk(85);
                    continue;
                case -111:
                    state = tarhnv.ewqdju(8);
                    step = -26;
                    continue;
                case -110:
                    state ^= tarhnv.ewqdju(1103);
                    break;
                }
                step = tarhnq.vfiyhp(68);
            }
        }
        return tarhkk.vphkfg(seed, key, product);
    }
}
