/*
 * Tenth link. It narrows the value by a table modulus and classifies it in an outer XOR state loop
 * that may forward at once or flag the value for mixing. An inner loop then formats output and
 * hashes a remainder before forwarding to jpjbyz.ktxmgz or returning early. The inner loop draws
 * its start from jpjchp.clmcqf, and one of its transitions from IronXL's DataValidation.ddavmd.
 * input and context pass through unread.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class jpjbyy
    {
        internal static bool utrkdz(ulong value, string input, jpjchf context, out string output)
        {
            int hash = 0;
            output = null;
            // A zero entry would throw DivideByZeroException. Every later check and the forwarded
            // value use only this remainder.
            value %= (ulong)(long)jpjcjf.wfdlyg(227);
            bool handOff = false;
            bool mixKey = false;
            bool searching = true;
            int outerState = jpjcjf.wfdlyg(84);
            // The state starts at jpjcjf.wfdlyg(84) and is XORed with entry 431 each pass. Only a
            // case clearing searching ends the loop.
            while (searching)
            {
                outerState ^= jpjcjf.wfdlyg(431);
                switch (outerState)
                {
                    case 146:
                        // A passing remainder test stops the search with no mixing applied.
                        if (value % (ulong)(long)jpjcjf.wfdlyg(229) >= (ulong)(long)jpjcjf.wfdlyg(7))
                        {
                            searching = false;
                            break;
                        }
                        outerState = 25;
                        break;
                    case 147:
                        // Values at or above this bound forward straight away, with output still
                        // null.
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(228))
                        {
                            handOff = true;
                            searching = false;
                            break;
                        }
                        outerState = 30;
                        break;
                    case 148:
                        outerState = jpjcjf.wfdlyg(120);
                        break;
                    case 149:
                        mixKey = true;
                        searching = false;
                        break;
                    default:
                        outerState = jpjcjf.wfdlyg(84);
                        break;
                }
            }
            if (!handOff)
            {
                if (mixKey)
                {
                    // Casting the int key to ulong sign-extends negatives, so the XOR can flip all
                    // 64 bits.
                    value ^= (ulong)jpjcjf.wfdlyg(230);
                }
                ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(231);
                int innerState = jpjchp.clmcqf(111);
                while (!handOff)
                {
                    innerState ^= jpjcjf.wfdlyg(1097);
                    switch (innerState)
                    {
                        case -144:
                            // The value is boxed for string.Format. This is the only assignment of
                            // output in this method.
                            output = string.Format(jpjcje.wfdlyd(14984), (object)value);
                            innerState = -4;
                            break;
                        case -143:
                            // If the check fails, the next state comes from DataValidation.ddavmd,
                            // so this step depends on that external table.
                            if (string.Concat(hash.ToString(), jpjcje.wfdlyd(15001)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                handOff = true;
                                break;
                            }
                            innerState = IronXL.DataValidations.DataValidation.ddavmd(101);
                            break;
                        case -142:
                            // The hash of the formatted remainder feeds the length check. Its
                            // decimal form is 1 to 11 characters long.
                            hash = remainder.ToString(jpjcje.wfdlyd(14944)).GetHashCode();
                            innerState = -7;
                            break;
                        case -141:
                            innerState = -5;
                            break;
                        case -140:
                            output.Substring(jpjcjf.wfdlyg(0), output.Length - jpjcjf.wfdlyg(1));
                            innerState = -3;
                            break;
                        case -139:
                            // This returns early with a bool taken solely from table entry 0.
                            return jpjcjf.wfdlyg(0) != 0;
                        default:
                            innerState = jpjchp.clmcqf(111);
                            break;
                    }
                }
            }
            // Returns whatever jpjbyz.ktxmgz returns for the narrowed value.
            return jpjbyz.ktxmgz(value, input, context, out output);
        }
    }
}
