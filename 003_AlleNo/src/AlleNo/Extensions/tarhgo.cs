/*
 * Second link of the first chain, called by tarhgn.oyyibr; it has the same shape and passes the
 * seed, key and context on to tarhgp.xslqqm. The seed is reduced by its own table modulus, and a
 * bound decides between jumping straight to the next link and running a state machine. In that
 * machine, flow and step are each XORed every pass, and the step cases format the remainder,
 * compare a length, return, or forward. The loop never breaks out and ends only through one of the
 * returns.
 */
using System.Linq;

#nullable enable

namespace AlleNo.Extensions;

internal static class tarhgo
{
    internal static bool ccamfx(ulong seed, string? key, tarhlw context)
    {
        string? text = null;
        // The modulus comes from the table, so a zero entry would throw DivideByZeroException
        // here.
        seed %= (ulong)tarhnv.ewqdju(566);
        int route;
        // The int bound is widened to decimal so that it can be compared with the ulong seed.
        if ((decimal)seed >= tarhnv.ewqdju(24))
        {
            route = 1;
        }
        else
        {
            route = 0;
        }
        if (route == 0)
        {
            // The optional XOR changes the seed that this method later passes on, not only the
            // remainder.
            if (seed % (ulong)tarhnv.ewqdju(567) < (ulong)tarhnv.ewqdju(568))
            {
                seed ^= (ulong)tarhnv.ewqdju(569);
            }
            // remainder is set once and then only read by the step case that formats it into text.
            ulong remainder = seed % (ulong)tarhnv.ewqdju(570);
            int step = tarhaz.svywcj(76);
            int flow = -30;
            while (true)
            {
                flow ^= tarhnv.ewqdju(475);
                switch (flow)
                {
                    case -108:
                        flow = -31;
                        continue;
                    case -107:
                        step = tarhaz.svywcj(76);
                        flow = -30;
                        continue;
                    case -106:
                        switch (step)
                        {
                            case -119:
                                // If case -117 has not run yet, text is still null and contributes
                                // nothing to the concatenated length.
                                if ((text + tarhnu.ewqdjr(20809)).ToArray().Count() >= tarhnv.ewqdju(6))
                                {
                                    return tarhgp.xslqqm(seed, key, context);
                                }
                                step = -30;
                                break;
                            case -118:
                                step = -28;
                                break;
                            case -117:
                                text = remainder.ToString(tarhnu.ewqdjr(20646));
                                step = -25;
                                break;
                            case -116:
                                // The false result depends only on the table value at index 0, not
                                // on the seed or key.
                                return tarhnv.ewqdju(0) != 0;
                            default:
                                flow = tarhnq.vfiyhp(56);
                                continue;
                        }
                        break;
                    case -105:
                        break;
                    default:
                        flow = tarhaz.svywcj(88);
                        continue;
                }
                // step is re-keyed with a different table value than flow, so both have to be
                // changed together to keep the same walk through the cases.
                step ^= tarhnv.ewqdju(964);
                flow = tarhaz.svywcj(88);
            }
        }
        return tarhgp.xslqqm(seed, key, context);
    }
}
