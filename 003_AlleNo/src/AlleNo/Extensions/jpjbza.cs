/*
 * Twelfth link shown. It reduces the value and runs an outer XOR state loop seeded from
 * jpjchj.jstjju, which either forwards at once or decides whether to mix. An inner loop, also
 * seeded from jpjchj.jstjju, formats output and hashes a remainder. It then passes the value,
 * input and context on to jpjbzb.htvses, unless the loop returns early. input and context are
 * never read here.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class jpjbza
    {
        internal static bool bibfbj(ulong value, string input, jpjchf context, out string output)
        {
            int hash = 0;
            output = null;
            // A zero modulus would throw DivideByZeroException. A negative one, widened through
            // long, becomes a ulong near 2^64.
            value %= (ulong)(long)jpjcjf.wfdlyg(237);
            bool handOff = false;
            bool mixKey = false;
            bool searching = true;
            int outerState = jpjchj.jstjju(124);
            // Only a case clearing searching ends the loop. Default resets to the jpjchj.jstjju
            // start value.
            while (searching)
            {
                outerState ^= jpjcjf.wfdlyg(1047);
                switch (outerState)
                {
                    case -147:
                        outerState = -4;
                        break;
                    case -146:
                        // At or above this bound, the value goes straight to jpjbzb.htvses.
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(238))
                        {
                            handOff = true;
                            searching = false;
                            break;
                        }
                        outerState = -2;
                        break;
                    case -145:
                        // If this test fails, the next state comes from jpjbwy.tjgyan, a further
                        // lookup table that steers the loop.
                        if (value % (ulong)(long)jpjcjf.wfdlyg(239) >= (ulong)(long)jpjcjf.wfdlyg(18))
                        {
                            searching = false;
                            break;
                        }
                        outerState = jpjbwy.tjgyan(138);
                        break;
                    case -144:
                        // The only setter of mixKey, enabling the XOR with entry 240.
                        mixKey = true;
                        searching = false;
                        break;
                    default:
                        outerState = jpjchj.jstjju(124);
                        break;
                }
            }
            if (!handOff)
            {
                if (mixKey)
                {
                    value ^= (ulong)jpjcjf.wfdlyg(240);
                }
                // This modulus comes from table entry 53 and is applied after optional mixing.
                ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(53);
                int innerState = jpjchj.jstjju(131);
                while (!handOff)
                {
                    innerState ^= jpjcjf.wfdlyg(1103);
                    switch (innerState)
                    {
                        case -136:
                            innerState = -24;
                            break;
                        case -135:
                            output.Substring(jpjcjf.wfdlyg(0), output.Length - jpjcjf.wfdlyg(1));
                            innerState = -19;
                            break;
                        case -134:
                            // The character count is the decimal length of hash plus the suffix
                            // length. A hash of 0 contributes one character.
                            if (string.Concat(hash.ToString(), jpjcje.wfdlyd(14896)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                handOff = true;
                                break;
                            }
                            innerState = -21;
                            break;
                        case -133:
                            output = string.Format(jpjcje.wfdlyd(14907), (object)value);
                            innerState = -23;
                            break;
                        case -132:
                            // The hash is taken from the formatted remainder string, so it changes
                            // if that format entry changes.
                            hash = remainder.ToString(jpjcje.wfdlyd(14856)).GetHashCode();
                            innerState = -22;
                            break;
                        case -131:
                            // Returns early with the bool from table entry 0, skipping
                            // jpjbzb.htvses.
                            return jpjcjf.wfdlyg(0) != 0;
                        default:
                            innerState = jpjchj.jstjju(131);
                            break;
                    }
                }
            }
            // Forwards the reduced, possibly mixed value and returns the callee's result.
            return jpjbzb.htvses(value, input, context, out output);
        }
    }
}
