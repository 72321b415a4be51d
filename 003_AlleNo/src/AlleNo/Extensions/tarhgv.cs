/*
 * Second link of the second chain, from tarhgu.twiion to tarhgw.kdsswp; seed, key, context and the
 * out message are passed along. It reduces the seed, and a decision loop either forwards at once
 * or chooses whether to XOR the seed. A second state machine then hashes the formatted remainder
 * and writes message from the seed. It ends by forwarding or by returning a table-derived false,
 * and it has no other exit.
 */
using System.Linq;

#nullable enable

namespace AlleNo.Extensions;

internal static class tarhgv
{
    internal static bool alajsi(ulong seed, string? key, tarhlw context, out string? message)
    {
        // Resets message through the out reference, so the value written by the previous link is
        // replaced here.
        message = "";
        int hash = 0;
        // Table entry 591 must be nonzero, or the reduction throws; in this chain, qqxhgw turns
        // the throw into a LicensingException.
        seed %= (ulong)tarhnv.ewqdju(591);
        bool scramble = false;
        bool deciding = true;
        int flow = tarhnv.ewqdju(748);
        // deciding is cleared only by the cases that fix scramble; the bound test returns
        // directly.
        while (deciding)
        {
            flow ^= tarhnv.ewqdju(272);
            switch (flow)
            {
                case 114:
                    // A residue at or above the threshold ends the decision with scramble still
                    // false.
                    if (seed % (ulong)tarhnv.ewqdju(593) >= (ulong)tarhnv.ewqdju(6))
                    {
                        deciding = false;
                        break;
                    }
                    flow = tarhnv.ewqdju(111);
                    break;
                case 115:
                    // A reduced seed at or above table entry 592 forwards immediately, and message
                    // stays empty.
                    if (seed >= (ulong)tarhnv.ewqdju(592))
                    {
                        return tarhgw.kdsswp(seed, key, context, out message);
                    }
                    flow = 31;
                    break;
                case 116:
                    flow = 25;
                    break;
                case 117:
                    scramble = true;
                    deciding = false;
                    break;
                default:
                    flow = tarhnv.ewqdju(748);
                    break;
            }
        }
        if (scramble)
        {
            // This XOR uses table entry 594 and affects both the remainder and the forwarded seed.
            seed ^= (ulong)tarhnv.ewqdju(594);
        }
        // The remainder uses table entry 404 as its modulus, which must be nonzero.
        ulong remainder = seed % (ulong)tarhnv.ewqdju(404);
        int step = tarhnq.vfiyhp(52);
        while (true)
        {
            step ^= tarhnv.ewqdju(475);
            switch (step)
            {
                case -118:
                    // hash stays 0 until case -115 runs, so an early test measures "0" plus the
                    // appended string.
                    if ((hash.ToString() + tarhnu.ewqdjr(20568)).ToArray().Count() >= tarhnv.ewqdju(6))
                    {
                        return tarhgw.kdsswp(seed, key, context, out message);
                    }
                    step = -2;
                    continue;
                case -117:
                    // message is built from the seed after any XOR, and the next link receives
                    // this value only if it keeps it.
                    message = string.Format(tarhnu.ewqdjr(21425), seed);
                    step = -7;
                    continue;
                case -116:
                    _ = message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
                    step = -6;
                    continue;
                case -115:
                    // hash depends on the string hash of the formatted remainder, which can vary
                    // between processes on .NET Core.
                    hash = remainder.ToString(tarhnu.ewqdjr(21376)).GetHashCode();
                    step = -1;
                    continue;
                case -114:
                    step = -5;
                    continue;
                case -113:
                    // The non-forwarding exit: false when table entry 0 is zero.
                    return tarhnv.ewqdju(0) != 0;
                default:
                    step = tarhnq.vfiyhp(52);
                    continue;
            }
        }
    }
}
