/*
 * Continues the pass-along from nknukb with a reduce, dispatch and optional XOR. It then runs a
 * second dispatch loop that formats the value and hashes the remainder. Control leaves either
 * through nknukd.jeheix, whose result and flag are returned unchanged, or through a final flag
 * return. text and context only pass through.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknukc
    {
        internal static bool rtwgsn(ulong value, string text, nknutt context, out string result)
        {
            int hash = default;
            result = null;
            // The first modulo narrows the incoming value using this stage's lookup.
            value %= (ulong)nknuvs.gpkltw(208);
            int state = nknuvs.gpkltw(127);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                // Key index 573 drives this loop; an unmatched state goes back to the seed via
                // default.
                state ^= nknuvs.gpkltw(573);
                switch (state)
                {
                    case 113:
                        // Meeting the remainder threshold ends the loop and keeps value
                        // unscrambled.
                        if (value % (ulong)nknuvs.gpkltw(210) >= (ulong)nknuvs.gpkltw(12))
                        {
                            ready = true;
                            break;
                        }
                        state = 31;
                        break;
                    case 114:
                        state = 25;
                        break;
                    case 115:
                        if (value >= (ulong)nknuvs.gpkltw(209))
                        {
                            // Forwards once value reaches the looked-up bound, so no scramble or
                            // format occurs here.
                            return nknukd.jeheix(value, text, context, out result);
                        }
                        state = 26;
                        break;
                    case 116:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = nknuvs.gpkltw(127);
                        break;
                }
            }
            if (scramble)
            {
                // Uses the same lookup index, 201, as nknuka's scramble XOR.
                value ^= (ulong)nknuvs.gpkltw(201);
            }
            // remainder is used solely as input to the hash step.
            ulong remainder = value % (ulong)nknuvs.gpkltw(211);
            int step = nknuvs.gpkltw(6);
            while (true)
            {
                step ^= nknuvs.gpkltw(432);
                switch (step)
                {
                    case 105:
                        step = 0;
                        break;
                    case 106:
                        hash = remainder.ToString(nknuvr.gpkltt(8175)).GetHashCode();
                        step = 4;
                        break;
                    case 107:
                        result = string.Format(nknuvr.gpkltt(8130), value);
                        step = 5;
                        break;
                    case 108:
                        // Requires the format case to have set result first; on entry result is
                        // null.
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = nknuvs.gpkltw(12);
                        break;
                    case 109:
                        // A hash like 12345 gives five characters, plus the suffix, before
                        // comparing with the limit.
                        if (string.Concat(hash.ToString(), nknuvr.gpkltt(7985)).ToArray().Count() >= nknuvs.gpkltw(6))
                        {
                            return nknukd.jeheix(value, text, context, out result);
                        }
                        step = 2;
                        break;
                    case 110:
                        // Final exit: true if lookup index zero is nonzero, with result as
                        // formatted or null.
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = nknuvs.gpkltw(6);
                        break;
                }
            }
        }
    }
}
