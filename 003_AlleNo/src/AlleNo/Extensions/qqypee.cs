/*
 * Ten static classes form a chain that passes a ulong, a key string and a qqyoyd product from one
 * to the next. Each Loop reduces the number modulo a value from qqytdz.bvtfwh and then runs two
 * switch-driven state loops whose state is XORed with a constant on every pass. It then either
 * hands all its arguments to the next class or returns a bool read from qqytdz.bvtfwh(1). The
 * tenth class hands off to DecoyKeyExit.Exit, which adds the current millisecond, keeps a static
 * latch, and defers to qqypfo.ValidateB for the result and message while that latch is false.
 * LicenseKeyGate.Validate is the entry point: it calls qqypeq.Loop with a seed, the key and
 * product.BuildTime, and turns any exception into a LicensingException. Constants, format strings
 * and message templates all come from lookups such as qqytdz.bvtfwh and qqytdy.bvtfwe, so which
 * states actually run depends on the values those lookups return.
 */
using AlleNo;
using AlleNo.Extensions;
using IronSoftware.Exceptions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the chain. Every link has the same signature so that it can forward its four
    /// arguments, out message included, unchanged to the next link.
    /// </summary>
    internal static class DecoyKeyCheck1
    {
        /// <summary>
        /// Returns either the result of DecoyKeyCheck2.Loop or qqytdz.bvtfwh(1) != 0. key and
        /// product are never read here; they are only passed along on a hand-off.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            // Holds the hash computed in the second loop; if the length test runs before the
            // hashing state, it is still 0 and its text is "0".
            int intermediate_checksum = default;
            // An out parameter must be assigned on every path before returning; null is what the
            // caller gets when no formatting state runs and no later link assigns message.
            message = null;
            // Keeps the number below the divisor. A divisor of zero would raise
            // DivideByZeroException, and a negative int cast to ulong becomes a very large divisor
            // that leaves most inputs unchanged.
            pointless_number %= (ulong)qqytdz.bvtfwh(4120);
            // State of the first loop. It is XORed with qqytdz.bvtfwh(682) at the top of each
            // pass, so a value assigned inside a case is not the next label; the next label is
            // that value XORed with the constant, minus 167.
            int selector = qqytdz.bvtfwh(9);
            // Cleared only by the two cases that end the first loop: case 1 when its remainder
            // test passes, and case 3 after it mixes the number.
            bool scrambling = true;
            while (scrambling)
            {
                selector ^= qqytdz.bvtfwh(682);
                // Subtracting 167 maps the XORed state onto cases 0 to 3. Any other result falls
                // to default, which puts back the starting selector and so repeats the first pass.
                switch (selector - 167)
                {
                    case 0:
                        // If the reduced number is still at or above this threshold, the whole
                        // call is handed to the next link and nothing below runs in this method.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4121))
                        {
                            return DecoyKeyCheck2.Loop(pointless_number, key, product, out message);
                        }
                        // The next state is this lookup value XORed with the loop constant on the
                        // following pass, not the lookup value itself.
                        selector = qqytdz.bvtfwh(16);
                        break;
                    case 1:
                        // Ends the first loop once the remainder reaches a threshold. Otherwise it
                        // stores 5 as the pre-XOR state, so the loop goes on through other cases.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(4122) >= (ulong)qqytdz.bvtfwh(4))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            selector = 5;
                        }
                        break;
                    case 2:
                        selector = 6;
                        break;
                    case 3:
                        // XORs pointless_number itself, so both the hashed copy and any value
                        // forwarded later use the mixed number.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4123);
                        scrambling = false;
                        break;
                    default:
                        selector = qqytdz.bvtfwh(9);
                        break;
                }
            }
            // Reduced copy used only for hashing. pointless_number keeps its own value and is the
            // one formatted into message or forwarded.
            ulong final_pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(3822);
            // Starting state of the second loop. Its labels are absolute values, -172 to -167,
            // compared after XOR with qqytdz.bvtfwh(515).
            int branch = qqyolu.qpvdgh(108);
            while (true)
            {
                branch ^= qqytdz.bvtfwh(515);
                switch (branch)
                {
                    case -172:
                        // Formats the number with a pattern from qqytdy.bvtfwe and hashes the
                        // text. string.GetHashCode is randomized per process on .NET Core and
                        // later, so the hash, and how many characters it prints as, can change
                        // between runs for the same input.
                        intermediate_checksum = final_pointless_number.ToString(qqytdy.bvtfwe(513585)).GetHashCode();
                        branch = -14;
                        break;
                    case -171:
                        // Counts the characters of the hash text plus a suffix; ToArray().Count()
                        // equals the string's Length. For example, a hash of -123456 contributes 7
                        // characters including the sign, one more than +123456, so negative hashes
                        // pass a length threshold more easily.
                        if (string.Concat(intermediate_checksum.ToString(), qqytdy.bvtfwe(513587)).ToArray<char>().Count() >= qqytdz.bvtfwh(6))
                        {
                            // Same hand-off as in the first loop, carrying pointless_number as it
                            // was after the first loop, not the reduced copy.
                            return DecoyKeyCheck2.Loop(pointless_number, key, product, out message);
                        }
                        branch = -1;
                        break;
                    case -170:
                        // The Substring result is not stored, so this state leaves message as it
                        // was.
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        branch = -2;
                        break;
                    case -169:
                        branch = -16;
                        break;
                    case -168:
                        // Puts pointless_number into a template from qqytdy.bvtfwe. This text is
                        // what the caller receives if this method returns instead of forwarding.
                        message = string.Format(qqytdy.bvtfwe(513546), pointless_number);
                        branch = -15;
                        break;
                    case -167:
                        // The returned value comes from a lookup; it does not depend on key,
                        // product or the number.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        branch = qqyolu.qpvdgh(108);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Second link. It has the same two-loop shape as DecoyKeyCheck1 but its own divisors, XOR
    /// constants and labels, and it forwards to DecoyKeyCheck3.
    /// </summary>
    internal static class DecoyKeyCheck2
    {
        /// <summary>
        /// Result is either DecoyKeyCheck3.Loop's result or qqytdz.bvtfwh(1) != 0; key and product
        /// pass through untouched.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int intermediate_checksum = default;
            message = null;
            // Re-reduces the number, which may already have been reduced and XORed by the previous
            // link, using this link's own divisor.
            pointless_number %= (ulong)qqytdz.bvtfwh(4124);
            int selector = qqytdz.bvtfwh(43);
            bool scrambling = true;
            while (scrambling)
            {
                // XOR with qqytdz.bvtfwh(677), then subtracting 178 selects cases 0 to 3; other
                // values restart from the starting selector.
                selector ^= qqytdz.bvtfwh(677);
                switch (selector - 178)
                {
                    case 0:
                        selector = 28;
                        break;
                    case 1:
                        // The remainder test ends the first loop. On failure it stores 27 as the
                        // pre-XOR state.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(4126) >= (ulong)qqytdz.bvtfwh(16))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            selector = 27;
                        }
                        break;
                    case 2:
                        // Threshold hand-off to the third link; it can only run after the modulo
                        // above has already bounded the number.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4125))
                        {
                            return DecoyKeyCheck3.Loop(pointless_number, key, product, out message);
                        }
                        selector = qqytdz.bvtfwh(382);
                        break;
                    case 3:
                        // The mixed number feeds both the hashed copy and any later hand-off.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4127);
                        scrambling = false;
                        break;
                    default:
                        selector = qqytdz.bvtfwh(43);
                        break;
                }
            }
            // Only this reduced copy is hashed below; the message and any hand-off use
            // pointless_number.
            ulong final_pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(4128);
            int branch = qqytdz.bvtfwh(4);
            while (true)
            {
                // In this link the second loop's labels are positive, 172 to 177, after XOR with
                // qqytdz.bvtfwh(533).
                branch ^= qqytdz.bvtfwh(533);
                switch (branch)
                {
                    case 172:
                        branch = qqytdz.bvtfwh(7);
                        break;
                    case 173:
                        // As in the first link, the hash comes from string.GetHashCode and so can
                        // differ between processes.
                        intermediate_checksum = final_pointless_number.ToString(qqytdy.bvtfwe(513563)).GetHashCode();
                        branch = 6;
                        break;
                    case 174:
                        // Passes when the hash text plus suffix is long enough, and then forwards
                        // to DecoyKeyCheck3.
                        if (string.Concat(intermediate_checksum.ToString(), qqytdy.bvtfwe(513565)).ToArray<char>().Count() >= qqytdz.bvtfwh(6))
                        {
                            return DecoyKeyCheck3.Loop(pointless_number, key, product, out message);
                        }
                        branch = 24;
                        break;
                    case 175:
                        // Result discarded; message is not changed here.
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        branch = 25;
                        break;
                    case 176:
                        // Template from qqytdy.bvtfwe filled with the unreduced pointless_number.
                        message = string.Format(qqytdy.bvtfwe(513556), pointless_number);
                        branch = 7;
                        break;
                    case 177:
                        // Same lookup-based result as every link's non-forwarding exit.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        branch = qqytdz.bvtfwh(4);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Third link; forwards to DecoyKeyCheck4.
    /// </summary>
    internal static class DecoyKeyCheck3
    {
        /// <summary>
        /// Same contract as the other links: either the fourth link's result or qqytdz.bvtfwh(1) !=
        /// 0.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int intermediate_checksum = default;
            message = null;
            pointless_number %= (ulong)qqytdz.bvtfwh(4129);
            // The starting state comes from qqyolu.qpvdgh(108), the same lookup that seeds the
            // first link's second loop.
            int selector = qqyolu.qpvdgh(108);
            bool scrambling = true;
            while (scrambling)
            {
                selector ^= qqytdz.bvtfwh(515);
                // Here the offset is added rather than subtracted: the XORed state plus 173
                // selects cases 0 to 3.
                switch (selector + 173)
                {
                    case 0:
                        // On failure the pre-XOR state becomes -15, which only lands on a case if
                        // -15 XOR qqytdz.bvtfwh(515) plus 173 falls between 0 and 3.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(692) >= (ulong)qqytdz.bvtfwh(4))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            selector = -15;
                        }
                        break;
                    case 1:
                        // Hand-off to DecoyKeyCheck4 when the number is still at or above this
                        // bound.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4130))
                        {
                            return DecoyKeyCheck4.Loop(pointless_number, key, product, out message);
                        }
                        selector = -12;
                        break;
                    case 2:
                        selector = -14;
                        break;
                    case 3:
                        // Mixes the number before the hashed copy is taken.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4131);
                        scrambling = false;
                        break;
                    default:
                        selector = qqyolu.qpvdgh(108);
                        break;
                }
            }
            ulong final_pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(4132);
            // The seed comes from ScaleXNegateYPointMap.qvnuju(64), a member of another type,
            // instead of from qqytdz.
            int branch = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(64);
            while (true)
            {
                branch ^= qqytdz.bvtfwh(682);
                switch (branch)
                {
                    case -175:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        branch = -7;
                        break;
                    case -174:
                        // Hash of the reduced copy formatted through another template; like the
                        // others, it can vary between processes.
                        intermediate_checksum = final_pointless_number.ToString(qqytdy.bvtfwe(513637)).GetHashCode();
                        branch = -4;
                        break;
                    case -173:
                        // Length threshold read from qqytdz.bvtfwh(6), the same threshold lookup
                        // used by every link.
                        if (string.Concat(intermediate_checksum.ToString(), qqytdy.bvtfwe(513639)).ToArray<char>().Count() >= qqytdz.bvtfwh(6))
                        {
                            return DecoyKeyCheck4.Loop(pointless_number, key, product, out message);
                        }
                        branch = -6;
                        break;
                    case -172:
                        branch = -5;
                        break;
                    case -171:
                        // Message built from the unreduced number; the next state comes from
                        // qvnuju(70), not from a literal.
                        message = string.Format(qqytdy.bvtfwe(513662), pointless_number);
                        branch = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(70);
                        break;
                    case -170:
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        branch = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(64);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fourth link; forwards to DecoyKeyCheck5.
    /// </summary>
    internal static class DecoyKeyCheck4
    {
        /// <summary>
        /// Either DecoyKeyCheck5's result or qqytdz.bvtfwh(1) != 0.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int intermediate_checksum = default;
            message = null;
            pointless_number %= (ulong)qqytdz.bvtfwh(4133);
            // Starting state from ScaleXNegateYPointMap.qvnuju(70); each pass XORs it with
            // qqytdz.bvtfwh(681) and adds 175 to pick a case.
            int selector = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(70);
            bool scrambling = true;
            while (scrambling)
            {
                selector ^= qqytdz.bvtfwh(681);
                switch (selector + 175)
                {
                    case 0:
                        // Remainder test against modulus lookup 405. If it fails, the pre-XOR
                        // state becomes -8.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(405) >= (ulong)qqytdz.bvtfwh(7))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            selector = -8;
                        }
                        break;
                    case 1:
                        // Forwards when the number reaches the threshold read from
                        // qqytdz.bvtfwh(4134).
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4134))
                        {
                            return DecoyKeyCheck5.Loop(pointless_number, key, product, out message);
                        }
                        selector = -3;
                        break;
                    case 2:
                        // Next state read from RefModeRecord.rgowyg(57) rather than from a
                        // literal.
                        selector = NPOI.HSSF.Record.RefModeRecord.rgowyg(57);
                        break;
                    case 3:
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4135);
                        scrambling = false;
                        break;
                    default:
                        selector = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(70);
                        break;
                }
            }
            ulong final_pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(4136);
            // Second loop seeded from RefModeRecord.rgowyg(72); the default case reseeds from the
            // same lookup.
            int branch = NPOI.HSSF.Record.RefModeRecord.rgowyg(72);
            while (true)
            {
                branch ^= qqytdz.bvtfwh(681);
                switch (branch)
                {
                    case -172:
                        // Hashed text of the reduced copy, kept for the length test at -168.
                        intermediate_checksum = final_pointless_number.ToString(qqytdy.bvtfwe(513615)).GetHashCode();
                        branch = -12;
                        break;
                    case -171:
                        // Message from a template; the following state comes from qvnuju(61).
                        message = string.Format(qqytdy.bvtfwe(513601), pointless_number);
                        branch = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(61);
                        break;
                    case -170:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        branch = -11;
                        break;
                    case -169:
                        branch = -5;
                        break;
                    case -168:
                        // Forwards to the fifth link when the hash text plus suffix is long
                        // enough.
                        if (string.Concat(intermediate_checksum.ToString(), qqytdy.bvtfwe(513618)).ToArray<char>().Count() >= qqytdz.bvtfwh(6))
                        {
                            return DecoyKeyCheck5.Loop(pointless_number, key, product, out message);
                        }
                        branch = -7;
                        break;
                    case -167:
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        branch = NPOI.HSSF.Record.RefModeRecord.rgowyg(72);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fifth link; forwards to DecoyKeyCheck6.
    /// </summary>
    internal static class DecoyKeyCheck5
    {
        /// <summary>
        /// Either DecoyKeyCheck6's result or qqytdz.bvtfwh(1) != 0.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int intermediate_checksum = default;
            message = null;
            pointless_number %= (ulong)qqytdz.bvtfwh(4137);
            // Starting state from qqytdz.bvtfwh(846); each pass XORs it with bvtfwh(677) and
            // subtracts 176.
            int selector = qqytdz.bvtfwh(846);
            bool scrambling = true;
            while (scrambling)
            {
                selector ^= qqytdz.bvtfwh(677);
                switch (selector - 176)
                {
                    case 0:
                        selector = 30;
                        break;
                    case 1:
                        // Threshold hand-off to the sixth link.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4138))
                        {
                            return DecoyKeyCheck6.Loop(pointless_number, key, product, out message);
                        }
                        selector = 28;
                        break;
                    case 2:
                        // Remainder test against modulus lookup 4139 and bound lookup 28. If it
                        // fails, the pre-XOR state becomes 29.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(4139) >= (ulong)qqytdz.bvtfwh(28))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            selector = 29;
                        }
                        break;
                    case 3:
                        // XOR constant read from lookup 4075, the only one in this chain below
                        // 4100.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4075);
                        scrambling = false;
                        break;
                    default:
                        selector = qqytdz.bvtfwh(846);
                        break;
                }
            }
            ulong final_pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(4140);
            // Second loop seeded from qqyolu.qpvdgh(98) and XORed with qqytdz.bvtfwh(671) on each
            // pass.
            int branch = qqyolu.qpvdgh(98);
            while (true)
            {
                branch ^= qqytdz.bvtfwh(671);
                switch (branch)
                {
                    case -169:
                        branch = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(61);
                        break;
                    case -168:
                        // Hash of the reduced copy, used by the length test in case -167.
                        intermediate_checksum = final_pointless_number.ToString(qqytdy.bvtfwe(513705)).GetHashCode();
                        branch = -12;
                        break;
                    case -167:
                        if (string.Concat(intermediate_checksum.ToString(), qqytdy.bvtfwe(513707)).ToArray<char>().Count() >= qqytdz.bvtfwh(6))
                        {
                            return DecoyKeyCheck6.Loop(pointless_number, key, product, out message);
                        }
                        branch = -9;
                        break;
                    case -166:
                        // Message text from a template filled with the unreduced number.
                        message = string.Format(qqytdy.bvtfwe(513699), pointless_number);
                        branch = -10;
                        break;
                    case -165:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        branch = -15;
                        break;
                    case -164:
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        branch = qqyolu.qpvdgh(98);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Sixth link; forwards to DecoyKeyCheck7.
    /// </summary>
    internal static class DecoyKeyCheck6
    {
        /// <summary>
        /// Either DecoyKeyCheck7's result or qqytdz.bvtfwh(1) != 0.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int intermediate_checksum = default;
            message = null;
            pointless_number %= (ulong)qqytdz.bvtfwh(4141);
            int selector = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(64);
            bool scrambling = true;
            while (scrambling)
            {
                selector ^= qqytdz.bvtfwh(533);
                // The XORed state plus 171 selects cases 0 to 3.
                switch (selector + 171)
                {
                    case 0:
                        // Threshold hand-off to the seventh link.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4142))
                        {
                            return DecoyKeyCheck7.Loop(pointless_number, key, product, out message);
                        }
                        selector = -1;
                        break;
                    case 1:
                        selector = -2;
                        break;
                    case 2:
                        if (pointless_number % (ulong)qqytdz.bvtfwh(414) >= (ulong)qqytdz.bvtfwh(16))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            // On failure, the next pre-XOR state comes from qqyolu.qpvdgh(103)
                            // instead of a literal.
                            selector = qqyolu.qpvdgh(103);
                        }
                        break;
                    case 3:
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4143);
                        scrambling = false;
                        break;
                    default:
                        selector = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(64);
                        break;
                }
            }
            ulong final_pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(4144);
            int branch = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(64);
            while (true)
            {
                // XOR constant qqytdz.bvtfwh(658) drives labels -173 to -168.
                branch ^= qqytdz.bvtfwh(658);
                switch (branch)
                {
                    case -173:
                        message = string.Format(qqytdy.bvtfwe(513716), pointless_number);
                        branch = -1;
                        break;
                    case -172:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        branch = -13;
                        break;
                    case -171:
                        branch = -2;
                        break;
                    case -170:
                        // Hash of the reduced copy, kept for the length test in case -169.
                        intermediate_checksum = final_pointless_number.ToString(qqytdy.bvtfwe(513668)).GetHashCode();
                        branch = -4;
                        break;
                    case -169:
                        if (string.Concat(intermediate_checksum.ToString(), qqytdy.bvtfwe(513670)).ToArray<char>().Count() >= qqytdz.bvtfwh(6))
                        {
                            return DecoyKeyCheck7.Loop(pointless_number, key, product, out message);
                        }
                        // Next state from RefModeRecord.rgowyg(72) when the length test fails.
                        branch = NPOI.HSSF.Record.RefModeRecord.rgowyg(72);
                        break;
                    case -168:
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        branch = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(64);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Seventh link; forwards to DecoyKeyCheck8.
    /// </summary>
    internal static class DecoyKeyCheck7
    {
        /// <summary>
        /// Either DecoyKeyCheck8's result or qqytdz.bvtfwh(1) != 0.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int intermediate_checksum = default;
            message = null;
            pointless_number %= (ulong)qqytdz.bvtfwh(4145);
            // Starting state from qqyolu.qpvdgh(81); each pass XORs it with bvtfwh(671) and adds
            // 176.
            int selector = qqyolu.qpvdgh(81);
            bool scrambling = true;
            while (scrambling)
            {
                selector ^= qqytdz.bvtfwh(671);
                switch (selector + 176)
                {
                    case 0:
                        // Remainder test; on failure the pre-XOR state is -2.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(4147) >= (ulong)qqytdz.bvtfwh(7))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            selector = -2;
                        }
                        break;
                    case 1:
                        // Threshold hand-off to the eighth link.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4146))
                        {
                            return DecoyKeyCheck8.Loop(pointless_number, key, product, out message);
                        }
                        selector = -3;
                        break;
                    case 2:
                        selector = -1;
                        break;
                    case 3:
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4148);
                        scrambling = false;
                        break;
                    default:
                        selector = qqyolu.qpvdgh(81);
                        break;
                }
            }
            ulong final_pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(2304);
            // Second loop seeded from qqyqih.xvbvsb(118); the default case reseeds from the same
            // lookup.
            int branch = qqyqih.xvbvsb(118);
            while (true)
            {
                branch ^= qqytdz.bvtfwh(666);
                switch (branch)
                {
                    case -175:
                        branch = NPOI.HSSF.Record.RefModeRecord.rgowyg(89);
                        break;
                    case -174:
                        // Hash of the copy reduced by lookup 2304.
                        intermediate_checksum = final_pointless_number.ToString(qqytdy.bvtfwe(513693)).GetHashCode();
                        branch = -31;
                        break;
                    case -173:
                        // Length test that forwards to DecoyKeyCheck8.
                        if (string.Concat(intermediate_checksum.ToString(), qqytdy.bvtfwe(513695)).ToArray<char>().Count() >= qqytdz.bvtfwh(6))
                        {
                            return DecoyKeyCheck8.Loop(pointless_number, key, product, out message);
                        }
                        branch = -26;
                        break;
                    case -172:
                        // Message from a template filled with the unreduced number.
                        message = string.Format(qqytdy.bvtfwe(513686), pointless_number);
                        branch = -25;
                        break;
                    case -171:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        branch = -28;
                        break;
                    case -170:
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        branch = qqyqih.xvbvsb(118);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Eighth link; forwards to DecoyKeyCheck9.
    /// </summary>
    internal static class DecoyKeyCheck8
    {
        /// <summary>
        /// Either DecoyKeyCheck9's result or qqytdz.bvtfwh(1) != 0.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int intermediate_checksum = default;
            message = null;
            pointless_number %= (ulong)qqytdz.bvtfwh(4149);
            int selector = qqytdz.bvtfwh(29);
            bool scrambling = true;
            while (scrambling)
            {
                // XOR with qqytdz.bvtfwh(492) and subtract 167 to select cases 0 to 3.
                selector ^= qqytdz.bvtfwh(492);
                switch (selector - 167)
                {
                    case 0:
                        // Threshold hand-off to the ninth link; when it does not fire, the next
                        // state comes from qqytdz.bvtfwh(0).
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4150))
                        {
                            return DecoyKeyCheck9.Loop(pointless_number, key, product, out message);
                        }
                        selector = qqytdz.bvtfwh(0);
                        break;
                    case 1:
                        // Remainder test against modulus lookup 3902; on failure the pre-XOR state
                        // is 3.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3902) >= (ulong)qqytdz.bvtfwh(28))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            selector = 3;
                        }
                        break;
                    case 2:
                        selector = 0;
                        break;
                    case 3:
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4151);
                        scrambling = false;
                        break;
                    default:
                        selector = qqytdz.bvtfwh(29);
                        break;
                }
            }
            ulong final_pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(4152);
            // Second loop seeded from qqyqih.xvbvsb(111) and XORed with bvtfwh(691), giving labels
            // -179 to -174.
            int branch = qqyqih.xvbvsb(111);
            while (true)
            {
                branch ^= qqytdz.bvtfwh(691);
                switch (branch)
                {
                    case -179:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        branch = -31;
                        break;
                    case -178:
                        // Length test forwarding to DecoyKeyCheck9. It reads
                        // intermediate_checksum, which is still 0 unless case -175 ran first.
                        if (string.Concat(intermediate_checksum.ToString(), qqytdy.bvtfwe(513766)).ToArray<char>().Count() >= qqytdz.bvtfwh(6))
                        {
                            return DecoyKeyCheck9.Loop(pointless_number, key, product, out message);
                        }
                        branch = -4;
                        break;
                    case -177:
                        message = string.Format(qqytdy.bvtfwe(513789), pointless_number);
                        branch = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(70);
                        break;
                    case -176:
                        branch = -29;
                        break;
                    case -175:
                        // Hash of the copy reduced by lookup 4152.
                        intermediate_checksum = final_pointless_number.ToString(qqytdy.bvtfwe(513742)).GetHashCode();
                        branch = -3;
                        break;
                    case -174:
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        branch = qqyqih.xvbvsb(111);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Ninth link; forwards to DecoyKeyCheck10.
    /// </summary>
    internal static class DecoyKeyCheck9
    {
        /// <summary>
        /// Either DecoyKeyCheck10's result or qqytdz.bvtfwh(1) != 0.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int intermediate_checksum = default;
            message = null;
            pointless_number %= (ulong)qqytdz.bvtfwh(4153);
            int selector = qqytdz.bvtfwh(7);
            bool scrambling = true;
            while (scrambling)
            {
                selector ^= qqytdz.bvtfwh(677);
                // XOR with bvtfwh(677) and subtract 169 to select cases 0 to 3.
                switch (selector - 169)
                {
                    case 0:
                        // Remainder test; on failure the pre-XOR state is 2.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(4155) >= (ulong)qqytdz.bvtfwh(8))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            selector = 2;
                        }
                        break;
                    case 1:
                        // Threshold hand-off to the tenth link.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4154))
                        {
                            return DecoyKeyCheck10.Loop(pointless_number, key, product, out message);
                        }
                        selector = 7;
                        break;
                    case 2:
                        selector = 5;
                        break;
                    case 3:
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4156);
                        scrambling = false;
                        break;
                    default:
                        selector = qqytdz.bvtfwh(7);
                        break;
                }
            }
            ulong final_pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(4157);
            // Second loop seeded from ScaleXNegateYPointMap.qvnuju(65) and XORed with bvtfwh(681).
            int branch = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(65);
            while (true)
            {
                branch ^= qqytdz.bvtfwh(681);
                switch (branch)
                {
                    case -172:
                        // Length test forwarding to DecoyKeyCheck10; it reads the checksum that
                        // case -169 may have set.
                        if (string.Concat(intermediate_checksum.ToString(), qqytdy.bvtfwe(513728)).ToArray<char>().Count() >= qqytdz.bvtfwh(6))
                        {
                            return DecoyKeyCheck10.Loop(pointless_number, key, product, out message);
                        }
                        branch = -12;
                        break;
                    case -171:
                        branch = -7;
                        break;
                    case -170:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        branch = -11;
                        break;
                    case -169:
                        // Hash of the copy reduced by lookup 4157.
                        intermediate_checksum = final_pointless_number.ToString(qqytdy.bvtfwe(513735)).GetHashCode();
                        branch = -8;
                        break;
                    case -168:
                        message = string.Format(qqytdy.bvtfwe(513753), pointless_number);
                        branch = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(61);
                        break;
                    case -167:
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        branch = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(65);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Last link. Its hand-offs go to DecoyKeyExit.Exit rather than to another Loop.
    /// </summary>
    internal static class DecoyKeyCheck10
    {
        /// <summary>
        /// Either DecoyKeyExit.Exit's result or qqytdz.bvtfwh(1) != 0.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int intermediate_checksum = default;
            message = null;
            pointless_number %= (ulong)qqytdz.bvtfwh(4158);
            int selector = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(70);
            bool scrambling = true;
            while (scrambling)
            {
                selector ^= qqytdz.bvtfwh(681);
                // The XORed state plus 174 selects cases 0 to 3.
                switch (selector + 174)
                {
                    case 0:
                        // Threshold hand-off to Exit; it passes the number as reduced by this
                        // link's modulo.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4159))
                        {
                            return DecoyKeyExit.Exit(pointless_number, key, product, out message);
                        }
                        selector = -8;
                        break;
                    case 1:
                        selector = -1;
                        break;
                    case 2:
                        // Remainder test against lookup 4160; on failure the pre-XOR state is -7.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(4160) >= (ulong)qqytdz.bvtfwh(28))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            selector = -7;
                        }
                        break;
                    case 3:
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4161);
                        scrambling = false;
                        break;
                    default:
                        selector = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(70);
                        break;
                }
            }
            // Hashed copy reduced by lookup 3927.
            ulong final_pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(3927);
            int branch = qqyolu.qpvdgh(97);
            while (true)
            {
                branch ^= qqytdz.bvtfwh(533);
                switch (branch)
                {
                    case -169:
                        branch = -1;
                        break;
                    case -168:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        branch = -12;
                        break;
                    case -167:
                        // Hash of the reduced copy, kept for the length test in case -166.
                        intermediate_checksum = final_pointless_number.ToString(qqytdy.bvtfwe(513834)).GetHashCode();
                        branch = -14;
                        break;
                    case -166:
                        // Length test; when it passes, control leaves the chain through Exit.
                        if (string.Concat(intermediate_checksum.ToString(), qqytdy.bvtfwe(513836)).ToArray<char>().Count() >= qqytdz.bvtfwh(6))
                        {
                            return DecoyKeyExit.Exit(pointless_number, key, product, out message);
                        }
                        branch = -13;
                        break;
                    case -165:
                        message = string.Format(qqytdy.bvtfwe(513827), pointless_number);
                        branch = -16;
                        break;
                    case -164:
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        branch = qqyolu.qpvdgh(97);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// End of the chain. Unlike the links, it reads the key and product and can defer to
    /// qqypfo.ValidateB.
    /// </summary>
    internal static class DecoyKeyExit
    {
        /// <summary>
        /// Static latch shared by every call in the process. The shown code only ever sets it to
        /// true, so once set, every later Exit call skips qqypfo.ValidateB.
        /// </summary>
        internal static bool _also_pointless;
        /// <summary>
        /// Returns qqypfo.ValidateB(key, product, out message) while the latch is false; once the
        /// latch is true, the result comes from the state loop below.
        /// </summary>
        internal static bool Exit(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            // Copy of the incoming number, taken before the millisecond is added.
            ulong intermediaryValue = pointless_number;
            DateTime now = DateTime.Now;
            // Adds DateTime.Now.Millisecond (0 to 999), so the same input can give up to 1000
            // different numbers; for example, 5000 at millisecond 250 becomes 5250. Arithmetic is
            // unchecked by default, so a number near ulong.MaxValue wraps around.
            pointless_number = (ulong)(((ulong) intermediaryValue) + ((ulong) now.Millisecond));
            // Plain decimal digits of the number, followed by key and product rendered through a
            // template from qqytdy.bvtfwe.
            string text = pointless_number.ToString() + string.Format(qqytdy.bvtfwe(513844), key, product);
            // The comparison runs only while the latch is false, so a true latch is never
            // recomputed.
            if (!DecoyKeyExit._also_pointless)
            {
                // Compares text with the same number formatted through another template. Since
                // text begins with the plain digits and appends the formatted key and product,
                // equality depends on what both templates produce.
                DecoyKeyExit._also_pointless = text == pointless_number.ToString(qqytdy.bvtfwe(513798));
            }
            if (!DecoyKeyExit._also_pointless)
            {
                // Both the result and message come from ValidateB alone; nothing after this runs
                // on this path.
                return qqypfo.ValidateB(key, product, out message);
            }
            // Inner state of a two-level machine; branch is the outer state, and the two change
            // together through the mix step.
            int selector = qqytdz.bvtfwh(0);
            int branch = 17;
            while (true)
            {
                // Reset on every pass. Any case that sets it triggers, at the bottom of the same
                // pass, the XOR of selector and the reset of branch.
                bool mix = false;
                branch ^= qqytdz.bvtfwh(515);
                switch (branch)
                {
                    case 179:
                        // Inner dispatch on selector, reached only when the XORed outer state
                        // equals 179.
                        switch (selector)
                        {
                            case 170:
                                message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                                selector = 0;
                                mix = true;
                                break;
                            case 171:
                                selector = qqytdz.bvtfwh(8);
                                mix = true;
                                break;
                            case 172:
                                // Unlike the links, which format the number, this message is built
                                // from product.
                                message = string.Format(qqytdy.bvtfwe(513816), product);
                                selector = 7;
                                mix = true;
                                break;
                            case 173:
                                // Uses lookup bvtfwh(0), not the bvtfwh(1) returned by the links,
                                // so this exit need not give the same bool.
                                return qqytdz.bvtfwh(0) != 0;
                            default:
                                // An unmatched selector sets the outer pre-XOR state to 19 without
                                // changing selector.
                                branch = 19;
                                break;
                        }
                        break;
                    case 180:
                        // Restarts the machine: selector returns to its starting lookup and branch
                        // to 17.
                        selector = qqytdz.bvtfwh(0);
                        branch = 17;
                        break;
                    case 181:
                        branch = qqytdz.bvtfwh(32);
                        break;
                    case 182:
                        // Only requests the mix step, which changes selector and resets branch.
                        mix = true;
                        break;
                    default:
                        branch = qqytdz.bvtfwh(20);
                        break;
                }
                if (mix)
                {
                    // Changes the inner state and points the outer state back at lookup 20 for the
                    // next pass.
                    selector ^= qqytdz.bvtfwh(671);
                    branch = qqytdz.bvtfwh(20);
                }
            }
        }
    }
    /// <summary>
    /// Public-facing wrapper that turns the bool check into a LicensingException whenever the check
    /// throws.
    /// </summary>
    internal static class LicenseKeyGate
    {
        /// <summary>
        /// Returns qqypeq.Loop's result for the key. Only product.BuildTime is passed to that
        /// check; product itself is used only when building the exception.
        /// </summary>
        public static bool Validate(string key, qqyoyd product)
        {
            try
            {
                // The starting number comes from lookup 4162. Because BuildTime is read inside the
                // try, any exception from reading it is also wrapped.
                return qqypeq.Loop((ulong)qqytdz.bvtfwh(4162), key, product.BuildTime);
            }
            catch (Exception ex)
            {
                // Any exception, including a LicensingException thrown further down, becomes a new
                // LicensingException with the product and a trimmed message. A null or empty
                // message becomes "", so Trim is never called on null. The caught exception is not
                // passed to the new one as its inner exception.
                throw new LicensingException(product, (string.IsNullOrEmpty(ex.Message) ? "" : ex.Message).Trim());
            }
        }
    }
}
