/*
 * Seventh link of the bool chain, continuing to kxedte.fkoywi. The seed is reduced and tested
 * against a threshold. A smaller value may be masked and then runs a nested loop: the outer value
 * picks restart, redirect, or step, and the inner cases format the remainder, check its length,
 * forward, or return. A larger value forwards straight away.
 */
using System.Linq;
using IronXL.Layout;

namespace AlleNo.Extensions
{
    internal static class kxedtd
    {
        internal static bool tjqvqu(ulong seed, string licenseKey, kxedzo product)
        {
            string text = default;
            seed %= (ulong)kxeebk.xlhhvs(505);
            // The threshold entry matches the one used in kxedsz.fkmnmz, though the modulus used
            // to reduce the seed differs.
            if ((decimal)seed < kxeebk.xlhhvs(486))
            {
                if (seed % (ulong)kxeebk.xlhhvs(506) < (ulong)kxeebk.xlhhvs(507))
                    seed ^= (ulong)kxeebk.xlhhvs(508);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(509);

                // The start step comes from NamespaceDoc.suuvst, and restarting sets the same
                // value again, so the machine always resumes from one entry.
                int step = NamespaceDoc.suuvst(27);
                int dispatch = 12;
                while (true)
                {
                    dispatch ^= kxeebk.xlhhvs(31);
                    switch (dispatch)
                    {
                        case 37:
                            switch (step)
                            {
                                case -46:
                                    // Forwarding returns the remainder of the chain's answer;
                                    // otherwise step is set for its next XOR-decoded case.
                                    if ((text + kxeebj.xlhhvp(24731)).ToArray().Count() >= kxeebk.xlhhvs(6))
                                        return kxedte.fkoywi(seed, licenseKey, product);
                                    step = -7;
                                    break;
                                case -45:
                                    step = -1;
                                    break;
                                case -44:
                                    text = remainder.ToString(kxeebj.xlhhvp(24710));
                                    step = -2;
                                    break;
                                case -43:
                                    return kxeebk.xlhhvs(0) != 0;
                                default:
                                    dispatch = 3;
                                    continue;
                            }
                            break;
                        case 38:
                            dispatch = kxeebk.xlhhvs(5);
                            continue;
                        case 39:
                            step = NamespaceDoc.suuvst(27);
                            dispatch = 12;
                            continue;
                        case 40:
                            break;
                        default:
                            dispatch = kxeebk.xlhhvs(1);
                            continue;
                    }

                    // The step XOR and dispatch reset are reached only through break, never
                    // through continue.
                    step ^= kxeebk.xlhhvs(519);
                    dispatch = kxeebk.xlhhvs(1);
                }
            }

            return kxedte.fkoywi(seed, licenseKey, product);
        }
    }
}
