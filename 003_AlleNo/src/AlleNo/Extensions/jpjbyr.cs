/*
 * Third link. It trims the value by a table modulus and routes it through a flag-setting outer
 * loop and a formatting inner loop. It then forwards the trimmed, possibly XOR-mixed value to
 * jpjbys.bysmou. Both loops advance by XORing a state with a jpjcjf.wfdlyg entry and fall back to
 * a fixed restart value on any unknown state. The string parameter and jpjchf context are only
 * passed along.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class jpjbyr
    {
        internal static bool tcwhlm(ulong value, string input, jpjchf context, out string output)
        {
            int hash = 0;
            output = null;
            // Every comparison below, and the value forwarded at the end, see only this remainder
            // and never the caller's value.
            value %= (ulong)(long)jpjcjf.wfdlyg(194);
            bool handOff = false;
            bool mixKey = false;
            bool searching = true;
            int outerState = jpjcjf.wfdlyg(531);
            // The state changes only by XOR with the same entry, so each path through the cases is
            // fixed by the table. The loop ends only when a case clears searching.
            while (searching)
            {
                outerState ^= jpjcjf.wfdlyg(894);
                switch (outerState)
                {
                    case 147:
                        outerState = 30;
                        break;
                    case 148:
                        // Values at or above this bound go straight to the forward call,
                        // unformatted and unmixed.
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(195))
                        {
                            handOff = true;
                            searching = false;
                            break;
                        }
                        outerState = jpjcjf.wfdlyg(120);
                        break;
                    case 149:
                        if (value % (ulong)(long)jpjcjf.wfdlyg(196) >= (ulong)(long)jpjcjf.wfdlyg(37))
                        {
                            searching = false;
                            break;
                        }
                        outerState = 27;
                        break;
                    case 150:
                        // Setting mixKey here is the only way the XOR with table entry 197 gets
                        // applied.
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
                    value ^= (ulong)jpjcjf.wfdlyg(197);
                }
                ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(198);
                int innerState = jpjchp.clmcqf(105);
                while (!handOff)
                {
                    innerState ^= jpjcjf.wfdlyg(1094);
                    switch (innerState)
                    {
                        case -138:
                            output.Substring(jpjcjf.wfdlyg(0), output.Length - jpjcjf.wfdlyg(1));
                            innerState = -15;
                            break;
                        case -137:
                            innerState = -3;
                            break;
                        case -136:
                            // The character count of the concatenation equals its Length. For a
                            // hash of 12345 it is 5 plus the suffix length.
                            if (string.Concat(hash.ToString(), jpjcje.wfdlyd(13792)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                handOff = true;
                                break;
                            }
                            innerState = -16;
                            break;
                        case -135:
                            // string.GetHashCode is randomized per process on .NET Core, so on
                            // that runtime hash, and with it the length test, can differ between
                            // runs for the same remainder.
                            hash = remainder.ToString(jpjcje.wfdlyd(13803)).GetHashCode();
                            innerState = jpjchp.clmcqf(116);
                            break;
                        case -134:
                            // The value is boxed for string.Format. The resulting string lives
                            // only until the forward call, because jpjbys.bysmou sets output to
                            // null on entry.
                            output = string.Format(jpjcje.wfdlyd(13801), (object)value);
                            innerState = -4;
                            break;
                        case -133:
                            return jpjcjf.wfdlyg(0) != 0;
                        default:
                            innerState = jpjchp.clmcqf(105);
                            break;
                    }
                }
            }
            // The value is forwarded after reduction and optional mixing, so jpjbys.bysmou applies
            // its own modulus to an already narrowed number.
            return jpjbys.bysmou(value, input, context, out output);
        }
    }
}
