/*
 * Reduces a 64-bit value and steers it through two state loops before passing it on to
 * jpjbyq.sydcfb, together with input and context, which it never reads. The outer loop chooses one
 * of three outcomes: forward at once, XOR the value with a key, or leave it as it is. The inner
 * loop formats the value into output, then either forwards or returns early. Each step XORs the
 * state with a jpjcjf.wfdlyg entry, so the case labels are reached only through those entries.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class jpjbyp
    {
        internal static bool sygigh(ulong value, string input, jpjchf context, out string output)
        {
            int hash = 0;
            output = null;
            // The table entry must be nonzero or this throws DivideByZeroException. A negative
            // entry sign-extends through the long cast, so -1 would become 18446744073709551615
            // and leave most values unchanged.
            value %= (ulong)(long)jpjcjf.wfdlyg(186);
            bool handOff = false;
            bool mixKey = false;
            bool searching = true;
            int outerState = jpjchp.clmcqf(105);
            // Only a case that clears searching ends this loop. Any unmatched state falls to
            // default, which restarts from the initial value.
            while (searching)
            {
                outerState ^= jpjcjf.wfdlyg(1046);
                switch (outerState)
                {
                    case -136:
                        // A value at or above this bound skips both mixing and formatting and goes
                        // straight to the forward call.
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(143))
                        {
                            handOff = true;
                            searching = false;
                            break;
                        }
                        outerState = -14;
                        break;
                    case -135:
                        if (value % (ulong)(long)jpjcjf.wfdlyg(187) >= (ulong)(long)jpjcjf.wfdlyg(18))
                        {
                            searching = false;
                            break;
                        }
                        outerState = jpjchp.clmcqf(126);
                        break;
                    case -134:
                        outerState = -15;
                        break;
                    case -133:
                        // This is the only path that sets mixKey, so it is the only one that
                        // changes the value before the inner loop and the forward call.
                        mixKey = true;
                        searching = false;
                        break;
                    default:
                        outerState = jpjchp.clmcqf(105);
                        break;
                }
            }
            if (!handOff)
            {
                if (mixKey)
                {
                    value ^= (ulong)jpjcjf.wfdlyg(188);
                }
                ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(180);
                int innerState = jpjcjf.wfdlyg(0);
                while (!handOff)
                {
                    innerState ^= jpjcjf.wfdlyg(1047);
                    switch (innerState)
                    {
                        case 145:
                            hash = remainder.ToString(jpjcje.wfdlyd(13433)).GetHashCode();
                            innerState = 4;
                            break;
                        case 146:
                            output.Substring(jpjcjf.wfdlyg(0), output.Length - jpjcjf.wfdlyg(1));
                            innerState = 7;
                            break;
                        case 147:
                            output = string.Format(jpjcje.wfdlyd(13439), (object)value);
                            innerState = 3;
                            break;
                        case 148:
                            innerState = jpjcjf.wfdlyg(8);
                            break;
                        case 149:
                            // hash.ToString() yields 1 to 11 characters: 1 for a hash of 0, and 11
                            // for -2147483648. The count compared here is that length plus the
                            // suffix length.
                            if (string.Concat(hash.ToString(), jpjcje.wfdlyd(13388)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                handOff = true;
                                break;
                            }
                            innerState = 2;
                            break;
                        case 150:
                            return jpjcjf.wfdlyg(0) != 0;
                        default:
                            innerState = jpjcjf.wfdlyg(0);
                            break;
                    }
                }
            }
            // jpjbyq.sydcfb sets output to null on entry, so a string formatted above reaches the
            // caller only through the early return.
            return jpjbyq.sydcfb(value, input, context, out output);
        }
    }
}
