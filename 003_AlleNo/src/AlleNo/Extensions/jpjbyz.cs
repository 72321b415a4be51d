/*
 * Eleventh link. It reduces the incoming value, runs an outer XOR state loop that either forwards
 * at once or chooses whether to mix the value with a key, and then runs an inner loop that formats
 * output and hashes a remainder. From there it forwards to jpjbza.bibfbj or returns early. Each
 * loop advances by XOR with a fixed jpjcjf entry and restarts from its start value on an unknown
 * state. input and context are only passed on.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class jpjbyz
    {
        internal static bool ktxmgz(ulong value, string input, jpjchf context, out string output)
        {
            int hash = 0;
            output = null;
            // The table entry must be nonzero. Unsigned remainder keeps the value below it; for
            // example, 23 mod 10 gives 3.
            value %= (ulong)(long)jpjcjf.wfdlyg(232);
            bool handOff = false;
            bool mixKey = false;
            bool searching = true;
            int outerState = jpjcjf.wfdlyg(531);
            // The start state is jpjcjf.wfdlyg(531), and the XOR key is entry 1099. The same
            // sequence of states repeats on every call.
            while (searching)
            {
                outerState ^= jpjcjf.wfdlyg(1099);
                switch (outerState)
                {
                    case 136:
                        outerState = 27;
                        break;
                    case 137:
                        // This modulo test uses entries 234 and 38. Passing it ends the search
                        // with mixKey false.
                        if (value % (ulong)(long)jpjcjf.wfdlyg(234) >= (ulong)(long)jpjcjf.wfdlyg(38))
                        {
                            searching = false;
                            break;
                        }
                        outerState = jpjcjf.wfdlyg(120);
                        break;
                    case 138:
                        // At or above this bound, handOff set here skips mixing and formatting.
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(233))
                        {
                            handOff = true;
                            searching = false;
                            break;
                        }
                        outerState = 26;
                        break;
                    case 139:
                        // Only this case sets mixKey, which applies the XOR with entry 235 below.
                        mixKey = true;
                        searching = false;
                        break;
                    default:
                        outerState = jpjcjf.wfdlyg(531);
                        break;
                }
            }
            if (!handOff)
            {
                if (mixKey)
                {
                    value ^= (ulong)jpjcjf.wfdlyg(235);
                }
                // Computed once after any mixing, and read only when hash is built.
                ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(236);
                int innerState = jpjcjf.wfdlyg(7);
                while (!handOff)
                {
                    innerState ^= jpjcjf.wfdlyg(1102);
                    switch (innerState)
                    {
                        case 137:
                            output.Substring(jpjcjf.wfdlyg(0), output.Length - jpjcjf.wfdlyg(1));
                            innerState = 1;
                            break;
                        case 138:
                            innerState = jpjcjf.wfdlyg(8);
                            break;
                        case 139:
                            // hash must be set before the length check reads it. A hash still at 0
                            // gives a one-character string.
                            hash = remainder.ToString(jpjcje.wfdlyd(14973)).GetHashCode();
                            innerState = 3;
                            break;
                        case 140:
                            // Setting handOff exits the inner loop and reaches the forward call
                            // below.
                            if (string.Concat(hash.ToString(), jpjcje.wfdlyd(14915)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                handOff = true;
                                break;
                            }
                            innerState = 2;
                            break;
                        case 141:
                            output = string.Format(jpjcje.wfdlyd(14922), (object)value);
                            innerState = 6;
                            break;
                        case 142:
                            // The only path that stops before jpjbza.bibfbj. output then keeps
                            // this method's last assignment.
                            return jpjcjf.wfdlyg(0) != 0;
                        default:
                            innerState = jpjcjf.wfdlyg(7);
                            break;
                    }
                }
            }
            // jpjbza.bibfbj nulls output on entry, so the string formatted here does not outlive
            // this call on the forward path.
            return jpjbza.bibfbj(value, input, context, out output);
        }
    }
}
