/*
 * Seventh link of the second chain, forwarding to tarhhb.kjaaoj with seed, key, context and the
 * out message. The reduced seed drives a decision loop that forwards at once for large values or
 * settles whether to XOR. A second loop, started from table entry 0, hashes the formatted
 * remainder, formats message from the seed, and forwards or returns according to a length test. No
 * path leaves the second loop except through a return.
 */
using System.Linq;

#nullable enable

namespace AlleNo.Extensions;

internal static class tarhha
{
    internal static bool emyjny(ulong seed, string? key, tarhlw context, out string? message)
    {
        // Resets the shared out message so that earlier links' text is discarded.
        message = "";
        int hash = 0;
        // Table entry 614 is the modulus, and a zero value throws before any state is set.
        seed %= (ulong)tarhnv.ewqdju(614);
        bool scramble = false;
        bool deciding = true;
        int flow = tarhnq.vfiyhp(47);
        while (deciding)
        {
            flow ^= tarhnv.ewqdju(990);
            switch (flow)
            {
                case -109:
                    // Seeds at or above table entry 615 are forwarded before any hashing, with
                    // message empty.
                    if (seed >= (ulong)tarhnv.ewqdju(615))
                    {
                        return tarhhb.kjaaoj(seed, key, context, out message);
                    }
                    flow = -27;
                    break;
                case -108:
                    // A residue at or above table entry 11 ends the decision without XOR; a
                    // smaller one moves toward the case that sets scramble.
                    if (seed % (ulong)tarhnv.ewqdju(616) >= (ulong)tarhnv.ewqdju(11))
                    {
                        deciding = false;
                        break;
                    }
                    flow = -25;
                    break;
                case -107:
                    flow = -28;
                    break;
                case -106:
                    scramble = true;
                    deciding = false;
                    break;
                default:
                    flow = tarhnq.vfiyhp(47);
                    break;
            }
        }
        if (scramble)
        {
            // Applied only if scramble was chosen; the XOR with table entry 617 changes what is
            // forwarded.
            seed ^= (ulong)tarhnv.ewqdju(617);
        }
        // remainder uses table entry 222 as its modulus and is read only by step case 108.
        ulong remainder = seed % (ulong)tarhnv.ewqdju(222);
        int step = tarhnv.ewqdju(0);
        while (true)
        {
            step ^= tarhnv.ewqdju(1102);
            switch (step)
            {
                case 106:
                    // Before case 108 runs, hash is 0, so the length test sees "0" plus the
                    // appended string.
                    if ((hash.ToString() + tarhnu.ewqdjr(20790)).ToArray().Count() >= tarhnv.ewqdju(6))
                    {
                        return tarhhb.kjaaoj(seed, key, context, out message);
                    }
                    step = 2;
                    continue;
                case 107:
                    _ = message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
                    step = tarhnv.ewqdju(6);
                    continue;
                case 108:
                    // On .NET Core, string hashes can be randomized per process, so this value can
                    // differ between runs.
                    hash = remainder.ToString(tarhnu.ewqdjr(20799)).GetHashCode();
                    step = 6;
                    continue;
                case 109:
                    step = 1;
                    continue;
                case 110:
                    // message gets the current seed, formatted with a table string.
                    message = string.Format(tarhnu.ewqdjr(20797), seed);
                    step = 7;
                    continue;
                case 111:
                    // Returns false when table entry 0 is zero; the chain ends here instead of
                    // reaching tarhhb.
                    return tarhnv.ewqdju(0) != 0;
                default:
                    step = tarhnv.ewqdju(0);
                    continue;
            }
        }
    }
}
