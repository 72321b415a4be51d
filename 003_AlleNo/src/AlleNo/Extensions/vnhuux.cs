/*
 * Reduces wnrcro by a looked-up modulus and, below a looked-up bound, runs a state loop. The loop
 * formats the remainder, then either returns the vnhvdv.yspvfk(0) comparison or calls
 * vnhuuy.kovybw. Input outside the bound calls vnhuuy.kovybw directly. wnrcrp and wnrcrq are only
 * forwarded.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vnhuux
{
    internal static bool hopwvc(ulong wnrcro, string wnrcrp, vnhvbw wnrcrq)
    {
        string label = null;
        // A zero modulus from the lookup would throw DivideByZeroException on this line.
        wnrcro %= (ulong)vnhvdv.yspvfk(570);
        if ((decimal)wnrcro < new decimal(vnhvdv.yspvfk(30)))
        {
            // Residues under the looked-up threshold get XORed, changing the value later
            // forwarded.
            if (wnrcro % (ulong)vnhvdv.yspvfk(571) < (ulong)vnhvdv.yspvfk(28))
            {
                wnrcro ^= (ulong)vnhvdv.yspvfk(572);
            }
            ulong remainder = wnrcro % (ulong)vnhvdv.yspvfk(573);
            int state = vnhvdv.yspvfk(0);
            int step = -31;
            // The loop starts from literal -31 and keeps cycling until one of its two returns
            // runs.
            while (true)
            {
                step ^= vnhvdv.yspvfk(1097);
                switch (step)
                {
                    case -147:
                        state = vnhvdv.yspvfk(0);
                        step = -31;
                        continue;
                    case -146:
                        switch (state)
                        {
                            case 145:
                                // Label plus suffix is measured in characters; reaching
                                // vnhvdv.yspvfk(6) forwards to vnhuuy.kovybw.
                                if (string.Concat(label, vnhvdu.yspvfh(5821)).ToArray().Count() >= vnhvdv.yspvfk(6))
                                {
                                    return vnhuuy.kovybw(wnrcro, wnrcrp, wnrcrq);
                                }
                                state = 6;
                                break;
                            case 146:
                                label = remainder.ToString(vnhvdu.yspvfh(5770));
                                state = vnhvdv.yspvfk(6);
                                break;
                            case 147:
                                state = 1;
                                break;
                            case 148:
                                return vnhvdv.yspvfk(0) != 0;
                            // Unlisted states set step to -4 and skip the bottom reassignment.
                            default:
                                step = -4;
                                continue;
                        }
                        state ^= vnhvdv.yspvfk(856);
                        break;
                    case -145:
                        step = -2;
                        continue;
                    case -144:
                        state ^= vnhvdv.yspvfk(856);
                        break;
                }
                step = vnhvam.oniyub(91);
            }
        }
        return vnhuuy.kovybw(wnrcro, wnrcrp, wnrcrq);
    }
}
