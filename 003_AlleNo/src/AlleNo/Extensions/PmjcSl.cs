/*
 * Continues the bool chain toward pmjcsm.faeqbf. The seed is reduced, and the state machine runs
 * only when the reduced seed is below a looked-up threshold. Inside it, stage selects the case and
 * step the action in case -109. The method returns early with whether a looked-up value is
 * nonzero, or it accepts and forwards the seed.
 */
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcsl
    {
        internal static bool eylmji(ulong seed, string licenseKey, pmjcve product)
        {
            string text = null;
            // Bounds the seed before the threshold comparison.
            seed %= (ulong)pmjcxb.qwfbnn(958);
            // The decimal comparison avoids mixing ulong and int operands and compares the values
            // as numbers.
            if ((decimal)seed < new decimal(pmjcxb.qwfbnn(959)))
            {
                // An XOR here alters the seed that pmjcsm.faeqbf gets.
                if (seed % (ulong)pmjcxb.qwfbnn(32) < (ulong)pmjcxb.qwfbnn(122))
                {
                    seed ^= (ulong)pmjcxb.qwfbnn(960);
                }
                ulong remainder = seed % (ulong)pmjcxb.qwfbnn(961);
                int step = pmjcvo.yqlekq(81);
                int stage = -8;
                bool accepted = false;
                while (!accepted)
                {
                    // The stage XOR decides the case; the default resets the stage to the pmjcvo
                    // lookup.
                    stage ^= pmjcxb.qwfbnn(883);
                    switch (stage)
                    {
                        case -110:
                            stage = -1;
                            break;
                        case -109:
                            if (step == -108)
                            {
                                // Returns the chain's result directly; no later link runs.
                                return pmjcxb.qwfbnn(0) != 0;
                            }
                            if (step == -111)
                            {
                                // If text has not been set yet, Concat sees null as empty, so only
                                // the suffix is counted.
                                if (string.Concat(text, pmjcxa.qwfbnk(6880)).ToArray().Count() >= pmjcxb.qwfbnn(6))
                                {
                                    accepted = true;
                                    break;
                                }
                                step = -30;
                            }
                            else if (step == -110)
                            {
                                // Formats the remainder with a looked-up format string into text.
                                text = remainder.ToString(pmjcxa.qwfbnk(6805));
                                step = -25;
                            }
                            else if (step == -109)
                            {
                                step = -27;
                            }
                            else
                            {
                                // Unmatched steps skip the step XOR and only redirect the stage.
                                stage = -7;
                                break;
                            }
                            // Step values change only through this XOR key, which is why the tests
                            // above use values unlike the literals assigned.
                            step ^= pmjcxb.qwfbnn(835);
                            stage = pmjcvo.yqlekq(78);
                            break;
                        case -108:
                            // Restores both step and stage to their start values, so the sequence
                            // begins again.
                            step = pmjcvo.yqlekq(81);
                            stage = -8;
                            break;
                        case -107:
                            step ^= pmjcxb.qwfbnn(835);
                            stage = pmjcvo.yqlekq(78);
                            break;
                        default:
                            stage = pmjcvo.yqlekq(78);
                            break;
                    }
                }
            }
            // Reached on acceptance, or directly when the seed meets the threshold.
            return pmjcsm.faeqbf(seed, licenseKey, product);
        }
    }
}
