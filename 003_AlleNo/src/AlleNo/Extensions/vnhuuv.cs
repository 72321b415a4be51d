/*
 * Reduces wnrcro by a looked-up modulus and gates a state loop on a looked-up bound. The loop
 * formats the remainder and then returns the vnhvdv.yspvfk(0) test or calls vnhuuw.gcpphi. Larger
 * values call vnhuuw.gcpphi without entering the loop. wnrcrp and wnrcrq are handed on unread.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vnhuuv
{
    internal static bool viimch(ulong wnrcro, string wnrcrp, vnhvbw wnrcrq)
    {
        string label = null;
        wnrcro %= (ulong)vnhvdv.yspvfk(563);
        // The decimal comparison stays exact across the whole ulong range.
        if ((decimal)wnrcro < new decimal(vnhvdv.yspvfk(205)))
        {
            // Both the residue divisor and threshold are lookups; only smaller residues trigger
            // the XOR.
            if (wnrcro % (ulong)vnhvdv.yspvfk(52) < (ulong)vnhvdv.yspvfk(484))
            {
                wnrcro ^= (ulong)vnhvdv.yspvfk(564);
            }
            ulong remainder = wnrcro % (ulong)vnhvdv.yspvfk(565);
            int state = vnhvdv.yspvfk(1062);
            int step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(113);
            // Step comes from a lookup and is XORed each pass; the loop exits only by returning.
            while (true)
            {
                step ^= vnhvdv.yspvfk(1099);
                switch (step)
                {
                    case -140:
                        switch (state)
                        {
                            case 140:
                                // The combined length is compared with vnhvdv.yspvfk(6); if it is
                                // shorter, the state advances instead of returning.
                                if (string.Concat(label, vnhvdu.yspvfh(5703)).ToArray().Count() >= vnhvdv.yspvfk(6))
                                {
                                    return vnhuuw.gcpphi(wnrcro, wnrcrp, wnrcrq);
                                }
                                state = vnhvdv.yspvfk(483);
                                break;
                            case 141:
                                state = 31;
                                break;
                            case 142:
                                // Only the length of this formatted remainder matters later.
                                label = remainder.ToString(vnhvdu.yspvfh(5716));
                                state = 30;
                                break;
                            case 143:
                                return vnhvdv.yspvfk(0) != 0;
                            default:
                                step = -7;
                                continue;
                        }
                        state ^= vnhvdv.yspvfk(856);
                        break;
                    // This case resets state and step to their values from before the loop.
                    case -139:
                        state = vnhvdv.yspvfk(1062);
                        step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(113);
                        continue;
                    case -138:
                        step = -6;
                        continue;
                    case -137:
                        state ^= vnhvdv.yspvfk(856);
                        break;
                }
                step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(106);
            }
        }
        return vnhuuw.gcpphi(wnrcro, wnrcrp, wnrcrq);
    }
}
