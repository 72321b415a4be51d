/*
 * Called from nknukg, it reduces the value and runs a first XOR-keyed dispatch loop to decide
 * between forwarding to nknuki.tgxbyq and ending. Ending may include scrambling the value. A
 * second dispatch loop then formats the value, hashes the remainder, and either forwards on a long
 * enough hash string or returns a flag. Only locals hold state, and text and context pass through.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknukh
    {
        internal static bool oygbor(ulong value, string text, nknutt context, out string result)
        {
            int hash = default;
            result = null;
            // Modulo with this stage's lookup 232 keeps value within that divisor.
            value %= (ulong)nknuvs.gpkltw(232);
            int state = nknuux.vxoyrw(85);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                // Key index 34 is XORed in each pass; default resets any unmatched state to the
                // seed.
                state ^= nknuvs.gpkltw(34);
                switch (state)
                {
                    case -105:
                        if (value >= (ulong)nknuvs.gpkltw(233))
                        {
                            // When value reaches the bound, tgxbyq's result and flag are returned
                            // unchanged.
                            return nknuki.tgxbyq(value, text, context, out result);
                        }
                        state = -9;
                        break;
                    case -104:
                        // Ends the first loop without scrambling once the remainder test passes.
                        if (value % (ulong)nknuvs.gpkltw(234) >= (ulong)nknuvs.gpkltw(20))
                        {
                            ready = true;
                            break;
                        }
                        state = IronXL.DataValidations.DataValidationsCollection.vunuvv(82);
                        break;
                    case -103:
                        state = -10;
                        break;
                    case -102:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = nknuux.vxoyrw(85);
                        break;
                }
            }
            if (scramble)
            {
                // Applied once, only after the scramble case, before the remainder is computed.
                value ^= (ulong)nknuvs.gpkltw(235);
            }
            ulong remainder = value % (ulong)nknuvs.gpkltw(236);
            int step = nknuvs.gpkltw(127);
            while (true)
            {
                // Uses key index 1090, and the loop leaves only through a return.
                step ^= nknuvs.gpkltw(1090);
                switch (step)
                {
                    case 112:
                        result = string.Format(nknuvr.gpkltt(7993), value);
                        step = 30;
                        break;
                    case 113:
                        // Hash text length plus suffix; negative hashes count their minus sign
                        // too.
                        if (string.Concat(hash.ToString(), nknuvr.gpkltt(7982)).ToArray().Count() >= nknuvs.gpkltw(6))
                        {
                            return nknuki.tgxbyq(value, text, context, out result);
                        }
                        step = 26;
                        break;
                    case 114:
                        hash = remainder.ToString(nknuvr.gpkltt(7942)).GetHashCode();
                        step = nknuvs.gpkltw(498);
                        break;
                    case 115:
                        step = 25;
                        break;
                    case 116:
                        // Needs result set by the format case, since it is null until then.
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = 31;
                        break;
                    case 117:
                        // The non-forwarding exit, true exactly when lookup index zero is nonzero.
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = nknuvs.gpkltw(127);
                        break;
                }
            }
        }
    }
}
