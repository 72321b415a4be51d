/*
 * Narrows wnrcro by a looked-up modulus and, below a looked-up bound, runs a loop. The loop
 * formats the remainder and either returns the vnhvdv.yspvfk(0) comparison or forwards to
 * vnhuuv.viimch. Failing the bound forwards immediately. wnrcrp and wnrcrq are forwarded without
 * being read.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vnhuuu
{
    internal static bool mihkkv(ulong wnrcro, string wnrcrp, vnhvbw wnrcrq)
    {
        string label = null;
        // A zero divisor from the lookup would raise DivideByZeroException here.
        wnrcro %= (ulong)vnhvdv.yspvfk(557);
        if ((decimal)wnrcro < new decimal(vnhvdv.yspvfk(558)))
        {
            // The XOR is conditional on the residue being under a looked-up threshold, so wnrcro
            // is altered only for those values.
            if (wnrcro % (ulong)vnhvdv.yspvfk(559) < (ulong)vnhvdv.yspvfk(560))
            {
                wnrcro ^= (ulong)vnhvdv.yspvfk(561);
            }
            ulong remainder = wnrcro % (ulong)vnhvdv.yspvfk(562);
            int state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(111);
            int step = 26;
            // The loop runs until one of its two returns fires; no break leaves it.
            while (true)
            {
                step ^= vnhvdv.yspvfk(781);
                switch (step)
                {
                    case 141:
                        step = 7;
                        continue;
                    // This case resets state and step to their initial values.
                    case 142:
                        state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(111);
                        step = 26;
                        continue;
                    case 143:
                        switch (state)
                        {
                            case -146:
                                state = -30;
                                break;
                            case -145:
                                // Concat treats a null label as empty, so the length check works
                                // whether or not label has been set.
                                if (string.Concat(label, vnhvdu.yspvfh(5756)).ToArray().Count() >= vnhvdv.yspvfk(6))
                                {
                                    return vnhuuv.viimch(wnrcro, wnrcrp, wnrcrq);
                                }
                                state = -3;
                                break;
                            case -144:
                                label = remainder.ToString(vnhvdu.yspvfh(5705));
                                state = -29;
                                break;
                            case -143:
                                return vnhvdv.yspvfk(0) != 0;
                            // A state not listed redirects step from a lookup and skips the bottom
                            // assignment.
                            default:
                                step = vnhvdv.yspvfk(7);
                                continue;
                        }
                        state ^= vnhvdv.yspvfk(1099);
                        break;
                    case 144:
                        state ^= vnhvdv.yspvfk(1099);
                        break;
                }
                step = vnhvdv.yspvfk(8);
            }
        }
        return vnhuuv.viimch(wnrcro, wnrcrp, wnrcrq);
    }
}
