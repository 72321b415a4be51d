/*
 * Sixth link. It reduces the incoming value and classifies it in an outer state loop: forward at
 * once, mix with a key, or leave unmixed. An inner loop formats the value into output and hashes a
 * remainder string, then passes the value on to jpjbyv.xxffby. State transitions come from XOR
 * with jpjcjf.wfdlyg entries, and each loop resets to its start state on an unknown value. input
 * and context are never examined.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class jpjbyu
    {
        internal static bool blitcm(ulong value, string input, jpjchf context, out string output)
        {
            int hash = 0;
            output = null;
            // The modulus entry must be nonzero. Through the long cast, a negative entry turns
            // into a ulong close to 2^64.
            value %= (ulong)(long)jpjcjf.wfdlyg(209);
            bool handOff = false;
            bool mixKey = false;
            bool searching = true;
            int outerState = jpjcjf.wfdlyg(1);
            // Starting from jpjcjf.wfdlyg(1) and XORing with entry 894 each pass, the state
            // sequence is fixed for every call. Only the value checks vary the outcome.
            while (searching)
            {
                outerState ^= jpjcjf.wfdlyg(894);
                switch (outerState)
                {
                    case 139:
                        outerState = 6;
                        break;
                    case 140:
                        // A value at or above this bound forwards straight away with handOff set.
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(210))
                        {
                            handOff = true;
                            searching = false;
                            break;
                        }
                        outerState = 0;
                        break;
                    case 141:
                        if (value % (ulong)(long)jpjcjf.wfdlyg(211) >= (ulong)(long)jpjcjf.wfdlyg(34))
                        {
                            searching = false;
                            break;
                        }
                        outerState = jpjcjf.wfdlyg(6);
                        break;
                    case 142:
                        // This is the sole setter of mixKey, which turns on the XOR with entry 212
                        // below.
                        mixKey = true;
                        searching = false;
                        break;
                    default:
                        outerState = jpjcjf.wfdlyg(1);
                        break;
                }
            }
            if (!handOff)
            {
                if (mixKey)
                {
                    value ^= (ulong)jpjcjf.wfdlyg(212);
                }
                // The remainder is taken once, from the possibly mixed value.
                ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(213);
                int innerState = jpjcjf.wfdlyg(60);
                while (!handOff)
                {
                    innerState ^= jpjcjf.wfdlyg(1046);
                    switch (innerState)
                    {
                        case 145:
                            // The format string passed to ToString decides the text that is
                            // hashed, so changing that table entry changes hash and possibly the
                            // length test.
                            hash = remainder.ToString(jpjcje.wfdlyd(13688)).GetHashCode();
                            innerState = 30;
                            break;
                        case 146:
                            output.Substring(jpjcjf.wfdlyg(0), output.Length - jpjcjf.wfdlyg(1));
                            innerState = 29;
                            break;
                        case 147:
                            innerState = 24;
                            break;
                        case 148:
                            output = string.Format(jpjcje.wfdlyd(13694), (object)value);
                            innerState = 25;
                            break;
                        case 149:
                            // Setting handOff exits the inner loop and falls through to the
                            // forward call at the end of the method.
                            if (string.Concat(hash.ToString(), jpjcje.wfdlyd(13647)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                handOff = true;
                                break;
                            }
                            innerState = jpjcjf.wfdlyg(84);
                            break;
                        case 150:
                            // This returns without forwarding. The bool comes from table entry 0,
                            // and output keeps what this method set.
                            return jpjcjf.wfdlyg(0) != 0;
                        default:
                            innerState = jpjcjf.wfdlyg(60);
                            break;
                    }
                }
            }
            // The return value of jpjbyv.xxffby becomes this method's result. Because that link
            // nulls output on entry, output from this method does not survive.
            return jpjbyv.xxffby(value, input, context, out output);
        }
    }
}
