/*
 * Fourth link of the second chain, from tarhgw to tarhgy.rylpcs. Its decision loop starts from
 * tarhmh.nonyxy and chooses between forwarding at once, scrambling, or going on unscrambled. A
 * second loop then computes the hash of the formatted remainder, formats message, and decides by a
 * length test whether to forward. Each exit is a return; the only other way out is the end of the
 * decision loop, where control passes to the XOR and the second loop.
 */
using System.Linq;

#nullable enable

namespace AlleNo.Extensions;

internal static class tarhgx
{
    internal static bool ojbfdh(ulong seed, string? key, tarhlw context, out string? message)
    {
        // Replaces the caller's message through the out reference before any other work.
        message = "";
        int hash = 0;
        // The table modulus must be nonzero, otherwise the exception reaches qqxhgw and becomes a
        // LicensingException.
        seed %= (ulong)tarhnv.ewqdju(600);
        bool scramble = false;
        bool deciding = true;
        int flow = tarhmh.nonyxy(78);
        while (deciding)
        {
            flow ^= tarhnv.ewqdju(1071);
            switch (flow)
            {
                case -106:
                    flow = -7;
                    break;
                case -105:
                    // With a residue at or above table entry 5, the decision ends without
                    // scrambling.
                    if (seed % (ulong)tarhnv.ewqdju(602) >= (ulong)tarhnv.ewqdju(5))
                    {
                        deciding = false;
                        break;
                    }
                    flow = -10;
                    break;
                case -104:
                    // Large reduced seeds skip the hashing and forward with an empty message.
                    if (seed >= (ulong)tarhnv.ewqdju(601))
                    {
                        return tarhgy.rylpcs(seed, key, context, out message);
                    }
                    flow = -8;
                    break;
                case -103:
                    scramble = true;
                    deciding = false;
                    break;
                default:
                    flow = tarhmh.nonyxy(78);
                    break;
            }
        }
        if (scramble)
        {
            // Applied after the decision loop when scramble was set; the remainder and the
            // forwarded seed both use the XORed value.
            seed ^= (ulong)tarhnv.ewqdju(603);
        }
        // Modulus from table entry 604, read by step case 111.
        ulong remainder = seed % (ulong)tarhnv.ewqdju(604);
        int step = tarhnv.ewqdju(111);
        while (true)
        {
            step ^= tarhnv.ewqdju(973);
            switch (step)
            {
                case 108:
                    // Formats the possibly XORed seed into message, which the next link will
                    // overwrite in turn.
                    message = string.Format(tarhnu.ewqdjr(21443), seed);
                    step = 26;
                    continue;
                case 109:
                    _ = message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
                    step = 6;
                    continue;
                case 110:
                    // If case 111 has not run, hash is 0 and its text is "0", so the length is one
                    // plus the appended string's length.
                    if ((hash.ToString() + tarhnu.ewqdjr(21281)).ToArray().Count() >= tarhnv.ewqdju(6))
                    {
                        return tarhgy.rylpcs(seed, key, context, out message);
                    }
                    step = 27;
                    continue;
                case 111:
                    // String hashes can be randomized per process on .NET Core, so the length of
                    // this hash's text can vary between runs.
                    hash = remainder.ToString(tarhnu.ewqdjr(21290)).GetHashCode();
                    step = 25;
                    continue;
                case 112:
                    step = tarhnv.ewqdju(23);
                    continue;
                case 113:
                    // Gives false when table entry 0 is zero, without calling tarhgy.
                    return tarhnv.ewqdju(0) != 0;
                default:
                    step = tarhnv.ewqdju(111);
                    continue;
            }
        }
    }
}
