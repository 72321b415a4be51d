/*
 * Applies a looked-up modulus to wnrcro and, under a looked-up bound, runs a state loop. The loop
 * formats the remainder and returns the vnhvdv.yspvfk(0) check or passes control to vnhuux.hopwvc.
 * Otherwise control passes there directly. The remaining arguments are forwarded untouched.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vnhuuw
{
    internal static bool gcpphi(ulong wnrcro, string wnrcrp, vnhvbw wnrcrq)
    {
        string label = null;
        // Every later step, including the forwarded value, uses this reduced wnrcro.
        wnrcro %= (ulong)vnhvdv.yspvfk(566);
        if ((decimal)wnrcro < new decimal(vnhvdv.yspvfk(205)))
        {
            // The XOR applies only when the residue is under a looked-up threshold.
            if (wnrcro % (ulong)vnhvdv.yspvfk(567) < (ulong)vnhvdv.yspvfk(451))
            {
                wnrcro ^= (ulong)vnhvdv.yspvfk(568);
            }
            ulong remainder = wnrcro % (ulong)vnhvdv.yspvfk(569);
            int state = vnhvdv.yspvfk(6);
            int step = vnhvdv.yspvfk(489);
            // Each pass XORs step with a lookup mask, and only a return leaves the loop.
            while (true)
            {
                step ^= vnhvdv.yspvfk(1097);
                switch (step)
                {
                    case 140:
                        state = vnhvdv.yspvfk(6);
                        step = vnhvdv.yspvfk(489);
                        continue;
                    case 141:
                        switch (state)
                        {
                            case 138:
                                state = 5;
                                break;
                            case 139:
                                // With a null label, Concat counts the suffix alone; a count at or
                                // above vnhvdv.yspvfk(6) calls vnhuux.hopwvc.
                                if (string.Concat(label, vnhvdu.yspvfh(5714)).ToArray().Count() >= vnhvdv.yspvfk(6))
                                {
                                    return vnhuux.hopwvc(wnrcro, wnrcrp, wnrcrq);
                                }
                                state = 2;
                                break;
                            case 140:
                                // The format string comes from a lookup; only the formatted length
                                // feeds the later check.
                                label = remainder.ToString(vnhvdu.yspvfh(5823));
                                state = vnhvdv.yspvfk(7);
                                break;
                            case 141:
                                return vnhvdv.yspvfk(0) != 0;
                            // An unmatched state sets step to literal 29 and continues past the
                            // bottom reset.
                            default:
                                step = 29;
                                continue;
                        }
                        state ^= vnhvdv.yspvfk(96);
                        break;
                    case 142:
                        step = 31;
                        continue;
                    case 143:
                        state ^= vnhvdv.yspvfk(96);
                        break;
                }
                step = vnhvdv.yspvfk(1062);
            }
        }
        return vnhuux.hopwvc(wnrcro, wnrcrp, wnrcrq);
    }
}
