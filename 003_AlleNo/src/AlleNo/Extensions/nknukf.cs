/*
 * Takes the value from nknuke and narrows it with a modulo. A first loop, dispatched by XORing
 * state with a key, then forwards to nknukg.saelbd, stops, or stops after scrambling. A second
 * loop with a different key formats the value, hashes the remainder, and ends in a forward or a
 * flag return. State is held in locals only, and text and context are just passed on.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknukf
    {
        internal static bool uvoywz(ulong value, string text, nknutt context, out string result)
        {
            int hash = default;
            result = null;
            // Each stage reduces again, and this divisor lookup is index 222.
            value %= (ulong)nknuvs.gpkltw(222);
            int state = nknuvs.gpkltw(655);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                // State XOR key 582 selects a case; default reseeds when no label matches.
                state ^= nknuvs.gpkltw(582);
                switch (state)
                {
                    case 108:
                        state = 30;
                        break;
                    case 109:
                        if (value >= (ulong)nknuvs.gpkltw(223))
                        {
                            // At or above the looked-up bound, saelbd supplies both result and the
                            // return value.
                            return nknukg.saelbd(value, text, context, out result);
                        }
                        state = 28;
                        break;
                    case 110:
                        // Remainder test for a plain exit; value is not scrambled on this path.
                        if (value % (ulong)nknuvs.gpkltw(224) >= (ulong)nknuvs.gpkltw(28))
                        {
                            ready = true;
                            break;
                        }
                        state = 29;
                        break;
                    case 111:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = nknuvs.gpkltw(655);
                        break;
                }
            }
            if (scramble)
            {
                // Only the scramble case causes this XOR, which affects both formatting and
                // forwarding.
                value ^= (ulong)nknuvs.gpkltw(225);
            }
            ulong remainder = value % (ulong)nknuvs.gpkltw(226);
            int step = nknusa.gmiunu.ogxmfs(111);
            while (true)
            {
                // The second loop's key index 989 differs from the first loop's 582.
                step ^= nknuvs.gpkltw(989);
                switch (step)
                {
                    case -114:
                        // result must already be formatted, because it starts null and this reads
                        // its Length.
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = -29;
                        break;
                    case -113:
                        result = string.Format(nknuvr.gpkltt(8080), value);
                        step = -2;
                        break;
                    case -112:
                        hash = remainder.ToString(nknuvr.gpkltt(8071)).GetHashCode();
                        step = -31;
                        break;
                    case -111:
                        // A hash such as -100 adds four characters, counting the minus sign,
                        // before the suffix.
                        if (string.Concat(hash.ToString(), nknuvr.gpkltt(8076)).ToArray().Count() >= nknuvs.gpkltw(6))
                        {
                            return nknukg.saelbd(value, text, context, out result);
                        }
                        step = -1;
                        break;
                    case -110:
                        step = IronXL.DataValidations.DataValidationsCollection.vunuvv(83);
                        break;
                    case -109:
                        // Without a forward the result is simply whether lookup index zero is
                        // nonzero.
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = nknusa.gmiunu.ogxmfs(111);
                        break;
                }
            }
        }
    }
}
