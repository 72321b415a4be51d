/*
 * Another stage of the same pattern, called from nknukc. It reduces the value, then a state loop
 * decides between forwarding to nknuke.fsitki, a plain exit, or an exit with a XOR of the value. A
 * second loop formats the value into result, hashes the remainder, and either forwards or returns
 * a flag. The method has no fields, and text and context are never inspected.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknukd
    {
        internal static bool jeheix(ulong value, string text, nknutt context, out string result)
        {
            int hash = default;
            result = null;
            // Reduction with this stage's divisor lookup; thresholds below compare against the
            // result.
            value %= (ulong)nknuvs.gpkltw(212);
            int state = IronXL.DataValidations.DataValidationsCollection.vunuvv(73);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                // XOR with key 1090 chooses the case; unrecognized states fall to default and
                // restart at the seed.
                state ^= nknuvs.gpkltw(1090);
                switch (state)
                {
                    case -107:
                        state = -1;
                        break;
                    case -106:
                        // Remainder against one lookup reaching another ends the loop unscrambled.
                        if (value % (ulong)nknuvs.gpkltw(214) >= (ulong)nknuvs.gpkltw(20))
                        {
                            ready = true;
                            break;
                        }
                        state = -14;
                        break;
                    case -105:
                        if (value >= (ulong)nknuvs.gpkltw(213))
                        {
                            // Value at or past the looked-up bound returns fsitki's outcome
                            // directly.
                            return nknuke.fsitki(value, text, context, out result);
                        }
                        state = TorteNo.Properties.Resources.nntrle(102);
                        break;
                    case -104:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = IronXL.DataValidations.DataValidationsCollection.vunuvv(73);
                        break;
                }
            }
            if (scramble)
            {
                // Runs only if the scramble case ended the loop, changing the value later
                // formatted and forwarded.
                value ^= (ulong)nknuvs.gpkltw(215);
            }
            ulong remainder = value % (ulong)nknuvs.gpkltw(216);
            int step = nknuvs.gpkltw(8);
            while (true)
            {
                // This loop's key index, 573, decides which of its six cases runs next.
                step ^= nknuvs.gpkltw(573);
                switch (step)
                {
                    case 109:
                        step = 6;
                        break;
                    case 110:
                        hash = remainder.ToString(nknuvr.gpkltt(7688)).GetHashCode();
                        step = 26;
                        break;
                    case 111:
                        result = string.Format(nknuvr.gpkltt(7798), value);
                        step = nknuvs.gpkltw(498);
                        break;
                    case 112:
                        // Reads result.Length, so the format case must precede this one, or a
                        // NullReferenceException follows.
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = 25;
                        break;
                    case 113:
                        // The hash text of a negative hash includes a minus sign, adding one to
                        // the count.
                        if (string.Concat(hash.ToString(), nknuvr.gpkltt(7783)).ToArray().Count() >= nknuvs.gpkltw(6))
                        {
                            return nknuke.fsitki(value, text, context, out result);
                        }
                        step = 4;
                        break;
                    case 114:
                        // Reached only without forwarding; returns whether lookup index zero is
                        // nonzero.
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = nknuvs.gpkltw(8);
                        break;
                }
            }
        }
    }
}
