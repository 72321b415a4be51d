/*
 * Eighth link. It reduces the value, uses an outer XOR-driven state loop to choose between
 * forwarding directly, mixing with a key, or continuing unmixed, and then runs an inner loop over
 * formatting and hashing. It finally hands the value to jpjbyx.kqpgiq. The inner loop's start
 * state comes from jpjchp.clmcqf while its XOR key comes from jpjcjf, so both tables shape the
 * path. input and context are passed on unread.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class jpjbyw
    {
        internal static bool xqmvjt(ulong value, string input, jpjchf context, out string output)
        {
            int hash = 0;
            output = null;
            // This remainder is the only form of the value used from here on, including in the
            // forward call.
            value %= (ulong)(long)jpjcjf.wfdlyg(218);
            bool handOff = false;
            bool mixKey = false;
            bool searching = true;
            int outerState = jpjcjf.wfdlyg(1);
            // The state begins at jpjcjf.wfdlyg(1) and is XORed with entry 1103 every pass.
            // Default sends it back to that start.
            while (searching)
            {
                outerState ^= jpjcjf.wfdlyg(1103);
                switch (outerState)
                {
                    case 143:
                        outerState = jpjcjf.wfdlyg(84);
                        break;
                    case 144:
                        // Passing this remainder test ends the search with mixKey still false.
                        if (value % (ulong)(long)jpjcjf.wfdlyg(196) >= (ulong)(long)jpjcjf.wfdlyg(18))
                        {
                            searching = false;
                            break;
                        }
                        outerState = 2;
                        break;
                    case 145:
                        // At or above this bound, handOff and the cleared searching flag skip
                        // straight to the forward call.
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(219))
                        {
                            handOff = true;
                            searching = false;
                            break;
                        }
                        outerState = 0;
                        break;
                    case 146:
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
                    // At most one XOR per call. Applying the same key again would undo it.
                    value ^= (ulong)jpjcjf.wfdlyg(220);
                }
                ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(221);
                int innerState = jpjchp.clmcqf(109);
                while (!handOff)
                {
                    innerState ^= jpjcjf.wfdlyg(1104);
                    switch (innerState)
                    {
                        case -144:
                            // On runtimes that randomize string hashing, such as .NET Core, this
                            // hash can change between process runs for an equal remainder.
                            hash = remainder.ToString(jpjcje.wfdlyd(15072)).GetHashCode();
                            innerState = -32;
                            break;
                        case -143:
                            output.Substring(jpjcjf.wfdlyg(0), output.Length - jpjcjf.wfdlyg(1));
                            innerState = -25;
                            break;
                        case -142:
                            // The count is the string length of the concatenation, so it is at
                            // least the suffix length plus one.
                            if (string.Concat(hash.ToString(), jpjcje.wfdlyd(15078)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                handOff = true;
                                break;
                            }
                            innerState = -31;
                            break;
                        case -141:
                            // The formatted string is overwritten when jpjbyx.kqpgiq sets output
                            // to null, unless the method returns early below.
                            output = string.Format(jpjcje.wfdlyd(15081), (object)value);
                            innerState = -29;
                            break;
                        case -140:
                            innerState = jpjchp.clmcqf(120);
                            break;
                        case -139:
                            return jpjcjf.wfdlyg(0) != 0;
                        default:
                            innerState = jpjchp.clmcqf(109);
                            break;
                    }
                }
            }
            // The forwarded value has passed through eight reductions by now, counting this one.
            return jpjbyx.kqpgiq(value, input, context, out output);
        }
    }
}
