/*
 * Third link of the second chain, handing seed, key, context and message on to tarhgx.ojbfdh. A
 * decision loop on the reduced seed forwards at once for large values; otherwise it ends with
 * scramble set or cleared. After the optional XOR, a second loop hashes the formatted remainder,
 * formats message from the seed, and forwards or returns. Both loops leave only through return or
 * through the end of the decision, so no path falls off the method.
 */
using System.Linq;

#nullable enable

namespace AlleNo.Extensions;

internal static class tarhgw
{
    internal static bool kdsswp(ulong seed, string? key, tarhlw context, out string? message)
    {
        // Overwrites the message set by earlier links, since out writes straight to the caller's
        // variable.
        message = "";
        int hash = 0;
        // Throws DivideByZeroException if table entry 595 is zero; the chain's entry point wraps
        // that exception.
        seed %= (ulong)tarhnv.ewqdju(595);
        bool scramble = false;
        bool deciding = true;
        int flow = tarhnv.ewqdju(6);
        while (deciding)
        {
            flow ^= tarhnv.ewqdju(990);
            switch (flow)
            {
                case 113:
                    flow = 0;
                    break;
                case 114:
                    // Seeds at or above table entry 596 forward here, before message is formatted.
                    if (seed >= (ulong)tarhnv.ewqdju(596))
                    {
                        return tarhgx.ojbfdh(seed, key, context, out message);
                    }
                    flow = 2;
                    break;
                case 115:
                    // A residue below table entry 8 moves flow on toward the case that sets
                    // scramble.
                    if (seed % (ulong)tarhnv.ewqdju(597) >= (ulong)tarhnv.ewqdju(8))
                    {
                        deciding = false;
                        break;
                    }
                    flow = tarhnv.ewqdju(8);
                    break;
                case 116:
                    scramble = true;
                    deciding = false;
                    break;
                default:
                    flow = tarhnv.ewqdju(6);
                    break;
            }
        }
        if (scramble)
        {
            // This XOR runs only if the decision loop chose it, and it changes the forwarded seed.
            seed ^= (ulong)tarhnv.ewqdju(598);
        }
        ulong remainder = seed % (ulong)tarhnv.ewqdju(599);
        int step = tarhnq.vfiyhp(60);
        // Runs until one of the two returns; every case ends with continue.
        while (true)
        {
            step ^= tarhnv.ewqdju(1097);
            switch (step)
            {
                case -108:
                    // Until this case runs, hash stays 0, so the length test below may see only
                    // "0" plus the appended string.
                    hash = remainder.ToString(tarhnu.ewqdjr(21403)).GetHashCode();
                    step = -1;
                    continue;
                case -107:
                    // The test counts the characters of the hash's decimal text plus the appended
                    // string and compares the total with table entry 6.
                    if ((hash.ToString() + tarhnu.ewqdjr(21474)).ToArray().Count() >= tarhnv.ewqdju(6))
                    {
                        return tarhgx.ojbfdh(seed, key, context, out message);
                    }
                    step = -4;
                    continue;
                case -106:
                    // message holds the seed after any XOR, formatted with a table string.
                    message = string.Format(tarhnu.ewqdjr(21483), seed);
                    step = tarhmv.lgyetx.tssvpw(102);
                    continue;
                case -105:
                    step = -3;
                    continue;
                case -104:
                    _ = message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
                    step = -13;
                    continue;
                case -103:
                    // Returns false if table entry 0 is zero, leaving message as last set.
                    return tarhnv.ewqdju(0) != 0;
                default:
                    step = tarhnq.vfiyhp(60);
                    continue;
            }
        }
    }
}
