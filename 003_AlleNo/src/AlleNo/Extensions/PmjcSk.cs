/*
 * Starts the bool-returning chain that pmjcsj calls, forwarding to pmjcsl.eylmji. The seed is
 * reduced, and only when it falls below a looked-up threshold does a two-variable state machine
 * run. In that machine, stage picks the case and step picks the action within case 111. The
 * machine either returns whether a looked-up value is nonzero, ending the chain, or accepts and
 * falls through to the next link.
 */
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcsk
    {
        internal static bool whbogc(ulong seed, string licenseKey, pmjcve product)
        {
            string text = null;
            // Reduces the seed first, so the threshold test below sees a bounded value.
            seed %= (ulong)pmjcxb.qwfbnn(955);
            // Converting both sides to decimal compares them by numeric value, so a negative
            // threshold is not cast to a huge ulong.
            if ((decimal)seed < new decimal(pmjcxb.qwfbnn(525)))
            {
                // When the remainder is below the bound, the seed is XOR-ed, and the changed seed
                // is what pmjcsl.eylmji receives.
                if (seed % (ulong)pmjcxb.qwfbnn(500) < (ulong)pmjcxb.qwfbnn(568))
                {
                    seed ^= (ulong)pmjcxb.qwfbnn(956);
                }
                // This remainder is only formatted into text; the seed itself stays as it is.
                ulong remainder = seed % (ulong)pmjcxb.qwfbnn(957);
                int step = pmjcxb.qwfbnn(1);
                int stage = 31;
                bool accepted = false;
                while (!accepted)
                {
                    // stage is XOR-ed with the key each pass, so literal targets reach their cases
                    // only through this XOR.
                    stage ^= pmjcxb.qwfbnn(34);
                    switch (stage)
                    {
                        case 109:
                            step = pmjcxb.qwfbnn(1);
                            stage = 31;
                            break;
                        case 110:
                            stage = pmjcxb.qwfbnn(1);
                            break;
                        case 111:
                            if (step == 116)
                            {
                                // Ends the whole chain with the truth of a looked-up value,
                                // without calling pmjcsl.eylmji.
                                return pmjcxb.qwfbnn(0) != 0;
                            }
                            if (step == 113)
                            {
                                step = pmjcxb.qwfbnn(5);
                            }
                            else if (step == 114)
                            {
                                // Sets text; before this runs, text is null, and string.Concat
                                // treats null as an empty string.
                                text = remainder.ToString(pmjcxa.qwfbnk(6854));
                                step = 0;
                            }
                            else if (step == 115)
                            {
                                // Counts the characters of text plus the suffix; reaching the
                                // looked-up minimum accepts and leaves the loop.
                                if (string.Concat(text, pmjcxa.qwfbnk(6852)).ToArray().Count() >= pmjcxb.qwfbnn(6))
                                {
                                    accepted = true;
                                    break;
                                }
                                step = 7;
                            }
                            else
                            {
                                // Steps matching no branch skip the step XOR below and only move
                                // the stage.
                                stage = 2;
                                break;
                            }
                            // Each handled step is XOR-ed with a key, so the literal step values
                            // become the labels tested above only after this XOR.
                            step ^= pmjcxb.qwfbnn(33);
                            stage = pmjcxb.qwfbnn(0);
                            break;
                        case 112:
                            step ^= pmjcxb.qwfbnn(33);
                            stage = pmjcxb.qwfbnn(0);
                            break;
                        default:
                            stage = pmjcxb.qwfbnn(0);
                            break;
                    }
                }
            }
            // Reached after acceptance or when the seed is at or above the threshold.
            return pmjcsl.eylmji(seed, licenseKey, product);
        }
    }
}
