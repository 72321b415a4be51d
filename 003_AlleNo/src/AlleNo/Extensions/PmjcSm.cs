/*
 * Continues the bool chain from pmjcsl to pmjcsn.ysinrf. After a modulus, a state machine runs
 * only when the seed is below a looked-up threshold. In that machine, stage picks cases and step
 * picks the action inside case 111. It ends either by returning whether a looked-up value is
 * nonzero or by accepting, which forwards the seed.
 */
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcsm
    {
        internal static bool faeqbf(ulong seed, string licenseKey, pmjcve product)
        {
            string text = null;
            // Bounds the seed by the looked-up divisor.
            seed %= (ulong)pmjcxb.qwfbnn(962);
            // Compares as decimals, so the int threshold keeps its sign.
            if ((decimal)seed < new decimal(pmjcxb.qwfbnn(963)))
            {
                // When the remainder falls below the bound, the seed is XOR-ed, and the changed
                // seed is forwarded.
                if (seed % (ulong)pmjcxb.qwfbnn(821) < (ulong)pmjcxb.qwfbnn(760))
                {
                    seed ^= (ulong)pmjcxb.qwfbnn(964);
                }
                ulong remainder = seed % (ulong)pmjcxb.qwfbnn(965);
                int step = pmjcxb.qwfbnn(1);
                int stage = pmjcxb.qwfbnn(4);
                bool accepted = false;
                while (!accepted)
                {
                    // On each pass the stage is XOR-ed with the key before dispatch.
                    stage ^= pmjcxb.qwfbnn(835);
                    switch (stage)
                    {
                        case 109:
                            stage = 27;
                            break;
                        case 110:
                            // Resets step to its initial lookup and stage to its start, so the
                            // machine begins again.
                            step = pmjcxb.qwfbnn(1);
                            stage = pmjcxb.qwfbnn(4);
                            break;
                        case 111:
                            if (step == 119)
                            {
                                // Ends the chain here with a bool from a lookup; pmjcsn.ysinrf is
                                // not called.
                                return pmjcxb.qwfbnn(0) != 0;
                            }
                            if (step == 116)
                            {
                                step = 0;
                            }
                            else if (step == 117)
                            {
                                // text starts null and is filled only here, from the formatted
                                // remainder.
                                text = remainder.ToString(pmjcxa.qwfbnk(6786));
                                step = 2;
                            }
                            else if (step == 118)
                            {
                                // Counts the characters of text plus the suffix; if text is null,
                                // only the suffix is counted.
                                if (string.Concat(text, pmjcxa.qwfbnk(6784)).ToArray().Count() >= pmjcxb.qwfbnn(6))
                                {
                                    accepted = true;
                                    break;
                                }
                                step = pmjcxb.qwfbnn(6);
                            }
                            else
                            {
                                // An unmatched step moves only the stage and skips the step XOR.
                                stage = 24;
                                break;
                            }
                            // This XOR turns each assigned step into the label that the next pass
                            // tests.
                            step ^= pmjcxb.qwfbnn(35);
                            stage = pmjcxb.qwfbnn(1033);
                            break;
                        case 112:
                            step ^= pmjcxb.qwfbnn(35);
                            stage = pmjcxb.qwfbnn(1033);
                            break;
                        default:
                            stage = pmjcxb.qwfbnn(1033);
                            break;
                    }
                }
            }
            // The chain's result now comes from pmjcsn.ysinrf.
            return pmjcsn.ysinrf(seed, licenseKey, product);
        }
    }
}
