/*
 * Runs the ninth link of the key check chain and forwards to KeyCheckStep10.Loop. A first state
 * loop with cases from 170 to 173 reduces, tests and possibly masks the number. A second loop with
 * negative case labels from -176 to -171 hashes the remainder, sets message, and either forwards
 * or returns a boolean.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyCheckStep9
    {
        /// <summary>
        /// Shares message by reference with its caller and with KeyCheckStep10, starting it empty
        /// on entry.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // If bvtfwh(3752) returns zero, this modulus throws before anything else happens.
            pointless_number %= (ulong)qqytdz.bvtfwh(3752);
            int state = qqytdz.bvtfwh(382);
            bool reduce = false;
            while (!reduce)
            {
                state ^= qqytdz.bvtfwh(659);
                // State 170 runs case 0, which only sets a new raw state. Cases 1 to 3 make the
                // decisions.
                switch (state - 170)
                {
                    case 0:
                        state = 27;
                        break;
                    case 1:
                        // Ends the loop without masking when this remainder reaches the fetched
                        // bound.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3754) >= (ulong)qqytdz.bvtfwh(21))
                        {
                            reduce = true;
                            break;
                        }
                        state = 28;
                        break;
                    case 2:
                        // Large numbers leave for KeyCheckStep10 here, before the second loop
                        // runs.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3753))
                        {
                            return KeyCheckStep10.Loop(pointless_number, key, product, out message);
                        }
                        state = 26;
                        break;
                    case 3:
                        // Masks the number on the way out of the first loop, so later code sees
                        // the masked value.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3755);
                        reduce = true;
                        break;
                    default:
                        state = qqytdz.bvtfwh(382);
                        break;
                }
            }

            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3756);
            // Starts from qqyolu.qpvdgh(108), and default resets to it. Case -173 instead takes
            // its next step from qqyolu.qpvdgh(101).
            int step = qqyolu.qpvdgh(108);
            while (true)
            {
                step ^= qqytdz.bvtfwh(515);
                switch (step)
                {
                    case -176:
                        message = string.Format(qqytdy.bvtfwe(503095), pointless_number);
                        step = -12;
                        break;
                    case -175:
                        step = -10;
                        break;
                    case -174:
                        // Forwards when the hash text plus the suffix reaches bvtfwh(6)
                        // characters, and otherwise keeps looping.
                        if (string.Concat(hash.ToString(), qqytdy.bvtfwe(503064)).ToArray().Count() >= qqytdz.bvtfwh(6))
                        {
                            return KeyCheckStep10.Loop(pointless_number, key, product, out message);
                        }
                        step = -9;
                        break;
                    case -173:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = qqyolu.qpvdgh(101);
                        break;
                    case -172:
                        // Hashes the remainder's formatted text. On runtimes that randomize string
                        // hashing, the result may vary between runs.
                        hash = remainder.ToString(qqytdy.bvtfwe(503071)).GetHashCode();
                        step = -11;
                        break;
                    case -171:
                        // This step's boolean result when nothing forwards.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqyolu.qpvdgh(108);
                        break;
                }
            }
        }
    }
}
