/*
 * Reduces a ulong, then runs two XOR-driven switch loops that either pass the value to
 * nknujy.pophno or return a flag with a formatted string. The first loop picks one of three
 * outcomes: a plain exit, an exit that also XORs the value, or forwarding. The second loop hashes
 * the remainder and formats the value. text and context are never read here, only forwarded.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknujx
    {
        internal static bool jpemsf(ulong value, string text, nknutt context, out string result)
        {
            int hash = default;
            result = null;
            // Every later test, and any forwarded call, sees value already reduced modulo a
            // looked-up divisor.
            value %= (ulong)nknuvs.gpkltw(185);
            int state = nknuvs.gpkltw(66);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                // Each pass XORs the state with a looked-up key, and a state matching no case
                // falls to default, which restarts from the seed.
                state ^= nknuvs.gpkltw(1089);
                switch (state)
                {
                    case 114:
                        if (value % (ulong)nknuvs.gpkltw(187) >= (ulong)nknuvs.gpkltw(7))
                        {
                            ready = true;
                            break;
                        }
                        state = 27;
                        break;
                    case 115:
                        state = 29;
                        break;
                    case 116:
                        if (value >= (ulong)nknuvs.gpkltw(186))
                        {
                            // On this path result comes wholly from pophno, and nothing below
                            // runs.
                            return nknujy.pophno(value, text, context, out result);
                        }
                        state = 28;
                        break;
                    case 117:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = nknuvs.gpkltw(66);
                        break;
                }
            }
            // scramble is true only after the case that sets both flags; the threshold exit leaves
            // value as reduced.
            if (scramble)
            {
                value ^= (ulong)nknuvs.gpkltw(188);
            }
            ulong remainder = value % (ulong)nknuvs.gpkltw(189);
            int step = IronXL.DataValidations.DataValidationsCollection.vunuvv(82);
            while (true)
            {
                step ^= nknuvs.gpkltw(1089);
                switch (step)
                {
                    case -104:
                        // result starts null, so this case needs the format case to have run
                        // first, or reading Length throws NullReferenceException.
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = -13;
                        break;
                    case -103:
                        result = string.Format(nknuvr.gpkltt(7923), value);
                        step = -10;
                        break;
                    case -102:
                        // A hash of -4217, for example, gives five characters including the minus
                        // sign, plus the suffix, before the count is compared with the limit.
                        if (string.Concat(hash.ToString(), nknuvr.gpkltt(7880)).ToArray().Count() >= nknuvs.gpkltw(6))
                        {
                            return nknujy.pophno(value, text, context, out result);
                        }
                        step = nknuux.vxoyrw(86);
                        break;
                    case -101:
                        hash = remainder.ToString(nknuvr.gpkltt(7734)).GetHashCode();
                        step = -12;
                        break;
                    case -100:
                        step = -14;
                        break;
                    case -99:
                        // Returns true only if the lookup at index zero is nonzero; result then
                        // holds the formatted text, or null.
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = IronXL.DataValidations.DataValidationsCollection.vunuvv(82);
                        break;
                }
            }
        }
    }
}
