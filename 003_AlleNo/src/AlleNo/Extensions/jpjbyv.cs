/*
 * Seventh link. It narrows the value by a table modulus and walks an outer XOR state loop that may
 * hand off at once or flag the value for mixing. An inner loop then formats output and computes a
 * hash-based length check before forwarding to jpjbyw.xqmvjt. The value forwarded is the narrowed
 * and possibly mixed one, never the caller's. input and context are only carried along.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class jpjbyv
    {
        internal static bool xxffby(ulong value, string input, jpjchf context, out string output)
        {
            int hash = 0;
            output = null;
            // A zero entry would throw DivideByZeroException. A negative entry widens through the
            // long cast to a ulong near 2^64.
            value %= (ulong)(long)jpjcjf.wfdlyg(214);
            bool handOff = false;
            bool mixKey = false;
            bool searching = true;
            int outerState = jpjcjf.wfdlyg(1007);
            // The loop exits only when a case clears searching. Unknown states restart from
            // jpjcjf.wfdlyg(1007).
            while (searching)
            {
                outerState ^= jpjcjf.wfdlyg(1093);
                switch (outerState)
                {
                    case 146:
                        // This threshold check sets handOff, so the mixing and formatting steps
                        // are skipped for large remainders.
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(215))
                        {
                            handOff = true;
                            searching = false;
                            break;
                        }
                        outerState = 26;
                        break;
                    case 147:
                        // Unlike the other tests, this modulus comes from table entry 47. If it
                        // passes, the search ends with no mixing.
                        if (value % (ulong)(long)jpjcjf.wfdlyg(47) >= (ulong)(long)jpjcjf.wfdlyg(18))
                        {
                            searching = false;
                            break;
                        }
                        outerState = 28;
                        break;
                    case 148:
                        outerState = 29;
                        break;
                    case 149:
                        mixKey = true;
                        searching = false;
                        break;
                    default:
                        outerState = jpjcjf.wfdlyg(1007);
                        break;
                }
            }
            if (!handOff)
            {
                if (mixKey)
                {
                    // The key is an int cast directly to ulong, so a negative key sign-extends and
                    // flips the high 32 bits too.
                    value ^= (ulong)jpjcjf.wfdlyg(216);
                }
                ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(217);
                int innerState = jpjcjf.wfdlyg(5);
                while (!handOff)
                {
                    innerState ^= jpjcjf.wfdlyg(1102);
                    switch (innerState)
                    {
                        case 141:
                            // hash must be computed before the length test reads it. Before then
                            // it still holds 0.
                            hash = remainder.ToString(jpjcje.wfdlyd(13615)).GetHashCode();
                            innerState = 31;
                            break;
                        case 142:
                            output.Substring(jpjcjf.wfdlyg(0), output.Length - jpjcjf.wfdlyg(1));
                            innerState = 29;
                            break;
                        case 143:
                            innerState = 0;
                            break;
                        case 144:
                            // The length counted is the hash's decimal digits, plus a minus sign
                            // if negative, plus the suffix. A hash of -7 gives 2 before the
                            // suffix.
                            if (string.Concat(hash.ToString(), jpjcje.wfdlyd(13613)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                handOff = true;
                                break;
                            }
                            innerState = jpjcjf.wfdlyg(753);
                            break;
                        case 145:
                            output = string.Format(jpjcje.wfdlyd(13621), (object)value);
                            innerState = 1;
                            break;
                        case 146:
                            // The one exit that stops the chain here. output holds this method's
                            // last assignment.
                            return jpjcjf.wfdlyg(0) != 0;
                        default:
                            innerState = jpjcjf.wfdlyg(5);
                            break;
                    }
                }
            }
            // Forwards the same value, input and context to jpjbyw.xqmvjt and returns its result.
            return jpjbyw.xqmvjt(value, input, context, out output);
        }
    }
}
