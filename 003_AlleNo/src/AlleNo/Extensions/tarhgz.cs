/*
 * Sixth link of the second chain, between tarhgy.rylpcs and tarhha.emyjny. As in the other links,
 * a decision loop on the reduced seed chooses between forwarding at once, XORing the seed, or
 * leaving it. A second state machine hashes the formatted remainder, formats message from the
 * seed, and checks a length to decide whether to forward. seed, key, context and the out message
 * are passed on unchanged except for the reduction, the XOR and message.
 */
using System.Linq;

#nullable enable

namespace AlleNo.Extensions;

internal static class tarhgz
{
    internal static bool rqeusf(ulong seed, string? key, tarhlw context, out string? message)
    {
        // Clears the caller's message at once through the out reference.
        message = "";
        int hash = 0;
        // Throws if table entry 610 is zero; the chain's entry point turns that into a
        // LicensingException.
        seed %= (ulong)tarhnv.ewqdju(610);
        bool scramble = false;
        bool deciding = true;
        int flow = tarhnv.ewqdju(8);
        while (deciding)
        {
            flow ^= tarhnv.ewqdju(990);
            switch (flow)
            {
                case 114:
                    flow = 3;
                    break;
                case 115:
                    // A residue at or above table entry 28 stops the decision without scrambling.
                    if (seed % (ulong)tarhnv.ewqdju(612) >= (ulong)tarhnv.ewqdju(28))
                    {
                        deciding = false;
                        break;
                    }
                    flow = 4;
                    break;
                case 116:
                    // Reduced seeds at or above table entry 611 forward at once, and message stays
                    // empty.
                    if (seed >= (ulong)tarhnv.ewqdju(611))
                    {
                        return tarhha.emyjny(seed, key, context, out message);
                    }
                    flow = 2;
                    break;
                case 117:
                    scramble = true;
                    deciding = false;
                    break;
                default:
                    flow = tarhnv.ewqdju(8);
                    break;
            }
        }
        if (scramble)
        {
            // Runs only when the decision loop set scramble; the XORed seed is used for the
            // remainder and is forwarded.
            seed ^= (ulong)tarhnv.ewqdju(613);
        }
        // Modulus from table entry 212, which must be nonzero.
        ulong remainder = seed % (ulong)tarhnv.ewqdju(212);
        int step = tarhnv.ewqdju(748);
        // Loops until a return; every case assigns a new step and continues.
        while (true)
        {
            step ^= tarhnv.ewqdju(1100);
            switch (step)
            {
                case 115:
                    _ = message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
                    step = 19;
                    continue;
                case 116:
                    step = 31;
                    continue;
                case 117:
                    // The string hash of the formatted remainder can vary per process on .NET
                    // Core, so the outcome of the later length test can vary too.
                    hash = remainder.ToString(tarhnu.ewqdjr(20932)).GetHashCode();
                    step = 28;
                    continue;
                case 118:
                    // message is formatted from the seed after any XOR.
                    message = string.Format(tarhnu.ewqdjr(20930), seed);
                    step = tarhnv.ewqdju(111);
                    continue;
                case 119:
                    // hash is still 0 if case 117 has not run, so the length may cover only "0"
                    // plus the appended string.
                    if ((hash.ToString() + tarhnu.ewqdjr(20945)).ToArray().Count() >= tarhnv.ewqdju(6))
                    {
                        return tarhha.emyjny(seed, key, context, out message);
                    }
                    step = 29;
                    continue;
                case 120:
                    // Returns false when table entry 0 is zero, and the chain stops here.
                    return tarhnv.ewqdju(0) != 0;
                default:
                    step = tarhnv.ewqdju(748);
                    continue;
            }
        }
    }
}
