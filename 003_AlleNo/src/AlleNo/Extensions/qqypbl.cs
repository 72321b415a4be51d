/*
 * Runs the stage after qqypbk and forwards to qqypbm.Loop, with the same two loops as the earlier
 * stages. The seed loop, seeded through qqyqih.xvbvsb, reduces the number and can forward, XOR it,
 * or end. The complexity loop can hash the remainder, format message, forward again, or return a
 * looked-up flag. key and product are passed on unread.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qqypbl
    {
        /// <summary>
        /// Either returns qqypbm.Loop's result and message, or returns the looked-up flag with
        /// message null or formatted.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            // The modulus here comes from qqytdz.bvtfwh(2154). Everything after this line works on
            // the reduced number.
            pointless_number %= (ulong)qqytdz.bvtfwh(2154);
            int seed = qqyqih.xvbvsb(113);
            bool scrambling = true;
            while (scrambling)
            {
                // Cases 0 to 3 need seed XOR lookup between -174 and -171. Default restores the
                // starting seed.
                switch ((seed ^ qqytdz.bvtfwh(691)) + 174)
                {
                    case 0:
                        // Ending here leaves the number unchanged. Otherwise seed moves to -26 and
                        // the loop repeats.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(866) >= (ulong)qqytdz.bvtfwh(5))
                            scrambling = false;
                        else
                            seed = -26;
                        break;
                    case 1:
                        seed = qqyqih.xvbvsb(118);
                        break;
                    case 2:
                        // Forwards the reduced number once it reaches the looked-up limit.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3858))
                            return qqypbm.Loop(pointless_number, key, product, out message);
                        seed = -31;
                        break;
                    case 3:
                        // The number is XORed, and the first loop ends.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3859);
                        scrambling = false;
                        break;
                    default:
                        seed = qqyqih.xvbvsb(113);
                        break;
                }
            }
            ulong rest = pointless_number % (ulong)qqytdz.bvtfwh(3860);
            int complexity = qqytdz.bvtfwh(383);
            while (true)
            {
                // The lookup 667 is XORed in before each dispatch. Stored values such as 29 are
                // remapped on the next pass.
                complexity ^= qqytdz.bvtfwh(667);
                switch (complexity)
                {
                    case 168:
                        message = string.Format(qqytdy.bvtfwe(503719), pointless_number);
                        complexity = 29;
                        break;
                    case 169:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        complexity = qqytdz.bvtfwh(385);
                        break;
                    case 170:
                        complexity = 30;
                        break;
                    case 171:
                        // Forwarding is decided by the character count of hash plus suffix,
                        // compared with qqytdz.bvtfwh(6).
                        if (((string.Concat(hash.ToString(), qqytdy.bvtfwe(503735))).ToArray()).Count() >= qqytdz.bvtfwh(6))
                            return qqypbm.Loop(pointless_number, key, product, out message);
                        complexity = 28;
                        break;
                    case 172:
                        hash = rest.ToString(qqytdy.bvtfwe(503694)).GetHashCode();
                        complexity = 31;
                        break;
                    case 173:
                        // Returns the looked-up flag, the only exit from the second loop other
                        // than a forward.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        complexity = qqytdz.bvtfwh(383);
                        break;
                }
            }
        }
    }
}
