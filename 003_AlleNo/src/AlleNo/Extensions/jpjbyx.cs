/*
 * Ninth link. It reduces the value and uses a start state taken from IronXL's
 * DataValidation.ddavmd for its outer XOR loop, which either forwards at once or decides whether
 * to mix. An inner loop formats output and hashes a remainder before passing the value to
 * jpjbyy.utrkdz or returning early. Both loops reset to their start value on any state they do not
 * match. input and context are forwarded untouched.
 */
using IronXL.DataValidations;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class jpjbyx
    {
        internal static bool kqpgiq(ulong value, string input, jpjchf context, out string output)
        {
            int hash = 0;
            output = null;
            // The modulus must be nonzero. A negative int entry sign-extends through long, so -1
            // would become 18446744073709551615.
            value %= (ulong)(long)jpjcjf.wfdlyg(222);
            bool handOff = false;
            bool mixKey = false;
            bool searching = true;
            // The start state comes from DataValidation.ddavmd rather than jpjcjf, which ties this
            // loop's path to that lookup as well as to the jpjcjf XOR key.
            int outerState = DataValidation.ddavmd(106);
            while (searching)
            {
                outerState ^= jpjcjf.wfdlyg(1101);
                switch (outerState)
                {
                    case -141:
                        // At or above this bound the value bypasses the inner loop entirely.
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(223))
                        {
                            handOff = true;
                            searching = false;
                            break;
                        }
                        outerState = jpjchp.clmcqf(111);
                        break;
                    case -140:
                        // If this remainder test passes, the outer loop ends and the value stays
                        // unmixed.
                        if (value % (ulong)(long)jpjcjf.wfdlyg(224) >= (ulong)(long)jpjcjf.wfdlyg(6))
                        {
                            searching = false;
                            break;
                        }
                        outerState = -8;
                        break;
                    case -139:
                        outerState = -5;
                        break;
                    case -138:
                        // The only case that sets mixKey, enabling the XOR with entry 225.
                        mixKey = true;
                        searching = false;
                        break;
                    default:
                        outerState = DataValidation.ddavmd(106);
                        break;
                }
            }
            if (!handOff)
            {
                if (mixKey)
                {
                    value ^= (ulong)jpjcjf.wfdlyg(225);
                }
                // This is taken after optional mixing, so mixed and unmixed values hash different
                // remainders.
                ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(226);
                int innerState = jpjcjf.wfdlyg(84);
                while (!handOff)
                {
                    innerState ^= jpjcjf.wfdlyg(1047);
                    switch (innerState)
                    {
                        case 140:
                            innerState = 29;
                            break;
                        case 141:
                            output = string.Format(jpjcje.wfdlyd(15060), (object)value);
                            innerState = jpjcjf.wfdlyg(1);
                            break;
                        case 142:
                            // hash stays 0 until this step runs. The length test reads whatever
                            // hash holds when its own case is reached.
                            hash = remainder.ToString(jpjcje.wfdlyd(15013)).GetHashCode();
                            innerState = 30;
                            break;
                        case 143:
                            if (string.Concat(hash.ToString(), jpjcje.wfdlyd(15019)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                handOff = true;
                                break;
                            }
                            innerState = 28;
                            break;
                        case 144:
                            output.Substring(jpjcjf.wfdlyg(0), output.Length - jpjcjf.wfdlyg(1));
                            innerState = 0;
                            break;
                        case 145:
                            // This exit skips jpjbyy.utrkdz. The result depends only on table
                            // entry 0.
                            return jpjcjf.wfdlyg(0) != 0;
                        default:
                            innerState = jpjcjf.wfdlyg(84);
                            break;
                    }
                }
            }
            // The next link nulls output on entry, so only the early return preserves the string
            // built here.
            return jpjbyy.utrkdz(value, input, context, out output);
        }
    }
}
