/*
 * Runs the tenth link of the key check chain: it reduces the incoming number, steps through a
 * state loop that may hand off early, then a second loop that hashes a remainder and either calls
 * KeyCheckStep11.Loop or returns a boolean. Both loops choose their cases by XOR-ing their state
 * with a value from qqytdz.bvtfwh, and any unmatched value starts again from the initial state.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyCheckStep10
    {
        /// <summary>
        /// key and product are only passed along, never read here; message is shared by reference
        /// with every later step.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // If bvtfwh returns 0, the modulus throws DivideByZeroException. The caller at the
            // head of the chain turns that into a LicensingException.
            pointless_number %= (ulong)qqytdz.bvtfwh(3757);
            int state = qqytdz.bvtfwh(5);
            bool reduce = false;
            while (!reduce)
            {
                state ^= qqytdz.bvtfwh(700);
                // Case 0 needs the XOR result to be 167, and case 3 needs 170. The raw state
                // values the cases assign are XOR-ed again on the next pass before they pick a
                // case.
                switch (state - 167)
                {
                    case 0:
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3759) >= (ulong)qqytdz.bvtfwh(4))
                        {
                            reduce = true;
                            break;
                        }
                        state = qqytdz.bvtfwh(1);
                        break;
                    case 1:
                        // Numbers at or above this bound skip the rest and continue the chain in
                        // KeyCheckStep11.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3758))
                        {
                            return KeyCheckStep11.Loop(pointless_number, key, product, out message);
                        }
                        state = 13;
                        break;
                    case 2:
                        state = 3;
                        break;
                    case 3:
                        // Leaving through this case masks the number, while leaving through the
                        // modulus test keeps it unchanged.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3760);
                        reduce = true;
                        break;
                    default:
                        state = qqytdz.bvtfwh(5);
                        break;
                }
            }

            // The remainder feeds only the hash below. The message text uses the full number
            // instead.
            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3761);
            int step = qqytdz.bvtfwh(447);
            while (true)
            {
                step ^= qqytdz.bvtfwh(659);
                switch (step)
                {
                    case 171:
                        step = 26;
                        break;
                    case 172:
                        message = string.Format(qqytdy.bvtfwe(503057), pointless_number);
                        step = 31;
                        break;
                    case 173:
                        // Reads hash as it stands. If this case runs before the hashing case, the
                        // text being measured is that of 0.
                        if (string.Concat(hash.ToString(), qqytdy.bvtfwe(503137)).ToArray().Count() >= qqytdz.bvtfwh(6))
                        {
                            return KeyCheckStep11.Loop(pointless_number, key, product, out message);
                        }
                        step = qqytdz.bvtfwh(382);
                        break;
                    case 174:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = 1;
                        break;
                    case 175:
                        // The hash depends on the remainder's formatted text, so two numbers with
                        // the same remainder produce the same hash.
                        hash = remainder.ToString(qqytdy.bvtfwe(503160)).GetHashCode();
                        step = 28;
                        break;
                    case 176:
                        // The fallback result when no test hands control to the next step.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqytdz.bvtfwh(447);
                        break;
                }
            }
        }
    }
}
