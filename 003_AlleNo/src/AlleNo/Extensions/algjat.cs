/*
 * Decides a yes-or-no result, and sometimes a message, for a key and a product, starting from a
 * numeric seed. aetyir.cpucve reduces the seed and runs two switch loops whose path comes from
 * XORing a state number with values from aetypt.alufbp. Depending on that path it either hands off
 * to aetyis.updspj or returns on its own. updspj mixes in the current millisecond and may set the
 * shared static flag orlouu; when the flag is false it defers to aetyll.otjwiu for the final
 * answer and message.
 */
namespace AlleNo.Extensions
{
    using System;
    using System.Linq;

    internal static class aetyir
    {
        /// <summary>
        /// Has three ways out: the forward to aetyis.updspj from either loop, or the value of
        /// aetypt.alufbp(0) != 0 at case -89. message starts null and is set only by case -90 or by
        /// the callee, so callers must handle a null message.
        /// </summary>
        internal static bool cpucve(ulong seed, string key, aetynu product, out string message)
        {
            message = null;
            int hash = 0;
            // The modulus comes from an int cast through long to ulong. A negative value becomes a
            // very large ulong, and a zero value makes % throw DivideByZeroException.
            seed %= (ulong)(long)aetypt.alufbp(773);
            int state = aetypt.alufbp(19);
            bool? scramble = null;
            // Loops until scramble gets a value. Each pass XORs state with aetypt.alufbp(52)
            // before the switch, so the literal states assigned below are values before that XOR.
            // Any state that matches no case resets to the start value.
            while (scramble == null)
            {
                state ^= aetypt.alufbp(52);
                switch (state)
                {
                    case 87:
                        if (seed >= (ulong)(long)aetypt.alufbp(774))
                            return aetyis.updspj(seed, key, product, out message);
                        state = 5;
                        break;
                    case 88:
                        state = aetypt.alufbp(7);
                        break;
                    case 89:
                        if (seed % (ulong)(long)aetypt.alufbp(775) >= (ulong)(long)aetypt.alufbp(7))
                            scramble = false;
                        else
                            state = 6;
                        break;
                    case 90:
                        scramble = true;
                        break;
                    default:
                        state = aetypt.alufbp(19);
                        break;
                }
            }
            // Only a true outcome flips seed with the mask; false leaves the reduced seed as it
            // is.
            if (scramble == true)
                seed ^= (ulong)aetypt.alufbp(776);
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(70);
            state = aetyoz.njjicp(61);
            while (true)
            {
                state ^= aetypt.alufbp(1090);
                switch (state)
                {
                    case -94:
                        message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                        state = -6;
                        break;
                    case -93:
                        // The counted length is the number of characters in hash plus the suffix
                        // length. While hash is still 0 that is 1 plus the suffix length, so
                        // forwarding depends on whether case -91 ran first.
                        if (string.Concat(hash.ToString(), aetyps.alufbm(27778)).ToArray().Count() >= aetypt.alufbp(6))
                            return aetyis.updspj(seed, key, product, out message);
                        state = -5;
                        break;
                    case -92:
                        state = -7;
                        break;
                    case -91:
                        hash = remainder.ToString(aetyps.alufbm(27787)).GetHashCode();
                        state = -2;
                        break;
                    case -90:
                        message = string.Format(aetyps.alufbm(27824), seed);
                        state = aetypv.alufcr(45);
                        break;
                    case -89:
                        return aetypt.alufbp(0) != 0;
                    default:
                        state = aetyoz.njjicp(61);
                        break;
                }
            }
        }
    }
    internal static class aetyis
    {
        /// <summary>
        /// Shared by all calls in the process and never reset here. Once any call sets it true,
        /// later calls skip the comparison and enter the loop below. Writes to it are not
        /// synchronized.
        /// </summary>
        internal static bool orlouu;

        internal static bool updspj(ulong seed, string key, aetynu product, out string message)
        {
            message = null;
            // Adds between 0 and 999 from the wall clock, so the same inputs can give different
            // stamps. ulong addition wraps silently in the default unchecked context.
            seed += (ulong)DateTime.Now.Millisecond;
            string stamp = string.Concat(seed.ToString(), string.Format(aetyps.alufbm(27823), key, product));
            if (!orlouu)
            {
                orlouu = stamp == seed.ToString(aetyps.alufbm(27850));
            }
            if (orlouu)
            {
                int step = aetypt.alufbp(17);
                int state = 7;
                while (true)
                {
                    state ^= aetypt.alufbp(1044);
                    switch (state)
                    {
                        case 82:
                            state = 0;
                            break;
                        case 83:
                            bool advanced = true;
                            // step is a second state value. After each matched case it is XORed
                            // with aetypt.alufbp(1090), and state is reset from aetypt.alufbp(1).
                            switch (step)
                            {
                                case 89:
                                    message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                                    step = 1;
                                    break;
                                case 90:
                                    message = string.Format(aetyps.alufbm(27891), product);
                                    step = aetypt.alufbp(7);
                                    break;
                                case 91:
                                    step = 6;
                                    break;
                                case 92:
                                    return aetypt.alufbp(1) != 0;
                                default:
                                    advanced = false;
                                    break;
                            }
                            if (advanced)
                            {
                                step ^= aetypt.alufbp(1090);
                                state = aetypt.alufbp(1);
                            }
                            else
                            {
                                state = 6;
                            }
                            break;
                        case 84:
                            step = aetypt.alufbp(17);
                            state = 7;
                            break;
                        case 85:
                            step ^= aetypt.alufbp(1090);
                            state = aetypt.alufbp(1);
                            break;
                        default:
                            state = aetypt.alufbp(1);
                            break;
                    }
                }
            }
            // Reached only when orlouu stays false. key, product and the message out parameter
            // pass straight through.
            return aetyll.otjwiu(key, product, out message);
        }
    }
}
