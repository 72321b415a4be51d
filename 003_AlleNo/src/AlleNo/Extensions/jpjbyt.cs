/*
 * Fifth link. It reduces the value, picks a starting state from jpjchb.qekfly, and runs an outer
 * XOR-driven loop that either forwards, marks the value for mixing, or lets it pass unmixed. An
 * inner loop then builds output and a hash before forwarding to jpjbyu.blitcm or returning early.
 * Because every link reduces by its own modulus, the value shrinks, or stays, as it moves down the
 * chain. input and context are handed on unchanged.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class jpjbyt
    {
        internal static bool issnxp(ulong value, string input, jpjchf context, out string output)
        {
            int hash = 0;
            output = null;
            // A zero modulus would throw DivideByZeroException. Unsigned remainder keeps the
            // result below the modulus, for example 23 mod 10 gives 3.
            value %= (ulong)(long)jpjcjf.wfdlyg(204);
            bool handOff = false;
            bool mixKey = false;
            bool searching = true;
            // The start state comes from jpjchb rather than jpjcjf, but it is still XORed with a
            // jpjcjf entry on every pass.
            int outerState = jpjchb.qekfly(142);
            while (searching)
            {
                outerState ^= jpjcjf.wfdlyg(1103);
                switch (outerState)
                {
                    case -136:
                        // At or above this bound, the forward call is reached with no formatting
                        // or mixing.
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(205))
                        {
                            handOff = true;
                            searching = false;
                            break;
                        }
                        outerState = -23;
                        break;
                    case -135:
                        // When this remainder test fails, the state moves through a jpjchj.jstjju
                        // entry, so that path also depends on a table outside this file.
                        if (value % (ulong)(long)jpjcjf.wfdlyg(206) >= (ulong)(long)jpjcjf.wfdlyg(6))
                        {
                            searching = false;
                            break;
                        }
                        outerState = jpjchj.jstjju(122);
                        break;
                    case -134:
                        outerState = -22;
                        break;
                    case -133:
                        // Only this case sets mixKey. It also clears searching, so mixing is
                        // decided exactly once.
                        mixKey = true;
                        searching = false;
                        break;
                    default:
                        outerState = jpjchb.qekfly(142);
                        break;
                }
            }
            if (!handOff)
            {
                if (mixKey)
                {
                    value ^= (ulong)jpjcjf.wfdlyg(207);
                }
                // This remainder is computed after mixing, so a mixed value gives a different hash
                // input than an unmixed one.
                ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(208);
                int innerState = jpjcjf.wfdlyg(84);
                while (!handOff)
                {
                    innerState ^= jpjcjf.wfdlyg(1046);
                    switch (innerState)
                    {
                        case 148:
                            hash = remainder.ToString(jpjcje.wfdlyd(13701)).GetHashCode();
                            innerState = 29;
                            break;
                        case 149:
                            output = string.Format(jpjcje.wfdlyd(13707), (object)value);
                            innerState = jpjcjf.wfdlyg(1066);
                            break;
                        case 150:
                            // The character count is the hash's decimal length plus the suffix
                            // length. A negative hash adds one character for the minus sign.
                            if (string.Concat(hash.ToString(), jpjcje.wfdlyd(13720)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                handOff = true;
                                break;
                            }
                            innerState = 30;
                            break;
                        case 151:
                            output.Substring(jpjcjf.wfdlyg(0), output.Length - jpjcjf.wfdlyg(1));
                            innerState = 18;
                            break;
                        case 152:
                            innerState = 19;
                            break;
                        case 153:
                            // Early exit. The result depends only on table entry 0, and
                            // jpjbyu.blitcm is never called on this path.
                            return jpjcjf.wfdlyg(0) != 0;
                        default:
                            innerState = jpjcjf.wfdlyg(84);
                            break;
                    }
                }
            }
            // Forwards the narrowed value. jpjbyu.blitcm nulls output at once, so only the early
            // return lets this method's string reach the caller.
            return jpjbyu.blitcm(value, input, context, out output);
        }
    }
}
