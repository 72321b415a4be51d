/*
 * Fifth link of the second chain, passing seed, key, context and message on to tarhgz.rqeusf. A
 * decision loop on the reduced seed either forwards at once or settles whether to XOR the seed.
 * The second loop starts from tarhbi.oyvfhk and moves through cases that hash the formatted
 * remainder, set message from the seed, test a length, forward, or return. Control leaves only by
 * one of the returns, or by ending the decision loop and going on to the second one.
 */
using System.Linq;

#nullable enable

namespace AlleNo.Extensions;

internal static class tarhgy
{
    internal static bool rylpcs(ulong seed, string? key, tarhlw context, out string? message)
    {
        // The out message is emptied at once, so any caller sees an empty string if a later step
        // throws.
        message = "";
        int hash = 0;
        // Table entry 605 must be nonzero, or DivideByZeroException is raised and later wrapped by
        // qqxhgw.
        seed %= (ulong)tarhnv.ewqdju(605);
        bool scramble = false;
        bool deciding = true;
        int flow = tarhnq.vfiyhp(70);
        while (deciding)
        {
            flow ^= tarhnv.ewqdju(1100);
            switch (flow)
            {
                case -106:
                    // A residue at or above table entry 25 ends the decision with scramble false;
                    // a lower one moves flow on.
                    if (seed % (ulong)tarhnv.ewqdju(607) >= (ulong)tarhnv.ewqdju(25))
                    {
                        deciding = false;
                        break;
                    }
                    flow = -14;
                    break;
                case -105:
                    // Reduced seeds at or above table entry 606 go straight to tarhgz without
                    // hashing.
                    if (seed >= (ulong)tarhnv.ewqdju(606))
                    {
                        return tarhgz.rqeusf(seed, key, context, out message);
                    }
                    flow = -3;
                    break;
                case -104:
                    flow = tarhmv.lgyetx.tssvpw(103);
                    break;
                case -103:
                    scramble = true;
                    deciding = false;
                    break;
                default:
                    flow = tarhnq.vfiyhp(70);
                    break;
            }
        }
        if (scramble)
        {
            // The XOR with table entry 608 affects both the remainder and the seed passed on.
            seed ^= (ulong)tarhnv.ewqdju(608);
        }
        // remainder is fixed here and formatted only by step case -108.
        ulong remainder = seed % (ulong)tarhnv.ewqdju(609);
        int step = tarhbi.oyvfhk(85);
        while (true)
        {
            step ^= tarhnv.ewqdju(1026);
            switch (step)
            {
                case -111:
                    _ = message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
                    step = -26;
                    continue;
                case -110:
                    step = tarhnq.vfiyhp(47);
                    continue;
                case -109:
                    // While case -108 has not yet run, hash is 0, so the text tested is "0" plus
                    // the appended string.
                    if ((hash.ToString() + tarhnu.ewqdjr(20871)).ToArray().Count() >= tarhnv.ewqdju(6))
                    {
                        return tarhgz.rqeusf(seed, key, context, out message);
                    }
                    step = -27;
                    continue;
                case -108:
                    // The formatted remainder's string hash feeds the length test, and on .NET
                    // Core it can differ between processes.
                    hash = remainder.ToString(tarhnu.ewqdjr(20893)).GetHashCode();
                    step = -29;
                    continue;
                case -107:
                    // message is rebuilt from the current seed, overwriting the empty value set at
                    // the start.
                    message = string.Format(tarhnu.ewqdjr(20889), seed);
                    step = -31;
                    continue;
                case -106:
                    // Returns false if table entry 0 is zero; this is the only exit that does not
                    // forward.
                    return tarhnv.ewqdju(0) != 0;
                default:
                    step = tarhbi.oyvfhk(85);
                    continue;
            }
        }
    }
}
