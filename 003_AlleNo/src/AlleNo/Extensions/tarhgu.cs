/*
 * First link of the second chain, called from tarhgt.qqxhgw, and forwarding to tarhgv.alajsi with
 * seed, key, context and the out message. A first loop reduces the seed and decides whether to
 * forward at once, XOR the seed, or leave it as it is. A second loop then derives a hash from the
 * remainder, formats message from the seed, and either forwards or returns. Both loops share seed
 * and message, and message is passed by reference down the whole chain.
 */
using System.Linq;

#nullable enable

namespace AlleNo.Extensions;

internal static class tarhgu
{
    internal static bool twiion(ulong seed, string? key, tarhlw context, out string? message)
    {
        // message is assigned first, and because out is by reference, the caller already sees an
        // empty string if anything later throws.
        message = "";
        int hash = 0;
        // A zero modulus throws here; qqxhgw catches it and wraps it in a LicensingException.
        seed %= (ulong)tarhnv.ewqdju(586);
        bool scramble = false;
        bool deciding = true;
        int flow = tarhaz.svywcj(76);
        // This loop ends in one of three ways: forwarding when the seed reaches the bound,
        // stopping with scramble left false, or stopping with scramble set.
        while (deciding)
        {
            flow ^= tarhnv.ewqdju(1100);
            switch (flow)
            {
                case -115:
                    flow = -26;
                    break;
                case -114:
                    // A large enough reduced seed skips the XOR and the hash steps and goes
                    // straight to the next link.
                    if (seed >= (ulong)tarhnv.ewqdju(587))
                    {
                        return tarhgv.alajsi(seed, key, context, out message);
                    }
                    flow = -28;
                    break;
                case -113:
                    // A residue at or above the threshold stops the decision without scrambling; a
                    // lower one moves flow on toward the case that sets scramble.
                    if (seed % (ulong)tarhnv.ewqdju(588) >= (ulong)tarhnv.ewqdju(35))
                    {
                        deciding = false;
                        break;
                    }
                    flow = tarhnq.vfiyhp(68);
                    break;
                case -112:
                    scramble = true;
                    deciding = false;
                    break;
                default:
                    flow = tarhaz.svywcj(76);
                    break;
            }
        }
        if (scramble)
        {
            // Applied only when the decision loop chose to scramble; this changes the seed both
            // for the remainder and for what is forwarded.
            seed ^= (ulong)tarhnv.ewqdju(589);
        }
        ulong remainder = seed % (ulong)tarhnv.ewqdju(590);
        int step = tarhnq.vfiyhp(60);
        // This loop never breaks: each case continues with a new step, and the only exits are the
        // two returns.
        while (true)
        {
            step ^= tarhnv.ewqdju(1100);
            switch (step)
            {
                case -108:
                    step = -1;
                    continue;
                case -107:
                    // String.GetHashCode can differ between processes on .NET Core, so this hash,
                    // and the length test that uses it, need not repeat between runs.
                    hash = remainder.ToString(tarhnu.ewqdjr(20581)).GetHashCode();
                    step = -13;
                    continue;
                case -106:
                    _ = message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
                    step = -14;
                    continue;
                case -105:
                    // message is formatted from the current seed, after any XOR.
                    message = string.Format(tarhnu.ewqdjr(20579), seed);
                    step = -3;
                    continue;
                case -104:
                    // The hash's decimal text, including any minus sign, plus the appended string
                    // decides by its length whether to forward.
                    if ((hash.ToString() + tarhnu.ewqdjr(20592)).ToArray().Count() >= tarhnv.ewqdju(6))
                    {
                        return tarhgv.alajsi(seed, key, context, out message);
                    }
                    step = tarhnq.vfiyhp(70);
                    continue;
                case -103:
                    // Returns false when table entry 0 is zero, leaving message as last written.
                    return tarhnv.ewqdju(0) != 0;
                default:
                    step = tarhnq.vfiyhp(60);
                    continue;
            }
        }
    }
}
