/*
 * Runs a key check through three forwarding steps that share one shape of control flow.
 * KeyCheckStage1.Loop and KeyCheckStage2.Loop each reduce the incoming number by a looked-up
 * modulus and then drive two switch-based state machines whose state is XORed with a looked-up
 * value on every pass. Each of these methods either returns the bool taken from maflmq.lhgaqa(1)
 * or forwards the number, key and product to the next step. KeyCheckExit.Exit mixes in the current
 * millisecond and may latch a process-wide static flag. Otherwise it leaves the result and Message
 * to mafgzf.ValidateB.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{
    internal static class KeyCheckStage1
    {
        /// <summary>
        /// Message starts null and is set only by the format step below or by whichever later step
        /// this call forwards to. Key and Product are only passed along here and are never read.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
        {
            Message = null;
            int pointless_variable = default;
            // Bounds the number below the looked-up modulus. If that lookup returns 0, the ulong
            // remainder throws DivideByZeroException. A negative lookup cast to ulong becomes a
            // value near 2^64, which leaves most numbers unchanged.
            pointless_number %= (ulong)maflmq.lhgaqa(4136);
            int pointless_state = mafjhz.obkfos(109);
            bool pointless_done = false;
            while (!pointless_done)
            {
                // The state is XORed before the switch and the result is offset by 156, so case k
                // is taken when the XORed state equals k - 156. A value written in a case, such as
                // -60, selects its next case only after the following XOR, which is why written
                // values differ from the case labels.
                pointless_state ^= maflmq.lhgaqa(1925);
                switch (pointless_state + 156)
                {
                    case 0:
                        pointless_state = -60;
                        break;

                    case 1:
                        // Leaves the first machine once the number's remainder reaches the
                        // looked-up bound. Otherwise it writes a new state and loops again.
                        if (pointless_number % (ulong)maflmq.lhgaqa(680) >= (ulong)maflmq.lhgaqa(19))
                        {
                            pointless_done = true;
                            break;
                        }

                        pointless_state = -57;
                        break;

                    case 2:
                        // This is the first machine's only early exit. A number at or above the
                        // looked-up limit skips the rest of this method, and the result comes
                        // wholly from KeyCheckStage2.
                        if (pointless_number >= (ulong)maflmq.lhgaqa(4137))
                        {
                            return KeyCheckStage2.Loop(pointless_number, Key, Product, out Message);
                        }

                        pointless_state = -59;
                        break;

                    case 3:
                        // Alters the number by XOR before leaving, so the index and message
                        // computed below see the changed value.
                        pointless_number ^= (ulong)maflmq.lhgaqa(4138);
                        pointless_done = true;
                        break;

                    // Any state that matches no case is reset to the starting seed, which is XORed
                    // again on the next pass.
                    default:
                        pointless_state = mafjhz.obkfos(109);
                        break;
                }
            }

            // The index only feeds the hash taken in case -150.
            ulong pointless_index = pointless_number % (ulong)maflmq.lhgaqa(4139);
            // Unlike the first machine, this switch uses the XORed step directly, with no offset.
            int pointless_step = mafllw.wpymoq.cmdinf(61);
            while (true)
            {
                pointless_step ^= maflmq.lhgaqa(995);
                switch (pointless_step)
                {
                    case -152:
                        pointless_step = Org.BouncyCastle.Asn1.X509.AttributeTable.fcdhnr(97);
                        break;

                    case -151:
                        // Counts the characters of the hash's decimal text plus a looked-up
                        // suffix. An int renders as 1 to 11 characters ("0" up to "-2147483648").
                        // If case -150 has not run yet, the hash is still 0, which gives one
                        // character plus the suffix length.
                        if ($"{pointless_variable.ToString()}{maflmp.lhgapx(518444)}".ToArray().Count() >= maflmq.lhgaqa(6))
                        {
                            return KeyCheckStage2.Loop(pointless_number, Key, Product, out Message);
                        }

                        pointless_step = -9;
                        break;

                    case -150:
                        // Formats the index with a looked-up format string and hashes the text. An
                        // invalid format string makes ToString throw FormatException.
                        pointless_variable = pointless_index.ToString(maflmp.lhgapx(518443)).GetHashCode();
                        pointless_step = -11;
                        break;

                    case -149:
                        // Only the number is supplied to the format, so a format string that
                        // refers to any index above {0} throws FormatException.
                        Message = string.Format(maflmp.lhgapx(518437), pointless_number);
                        pointless_step = -16;
                        break;

                    case -148:
                        // The returned bool comes from the lookup. Message is still null here
                        // unless case -149 ran earlier in this loop.
                        return maflmq.lhgaqa(1) != 0;

                    default:
                        pointless_step = mafllw.wpymoq.cmdinf(61);
                        break;
                }
            }
        }
    }

    internal static class KeyCheckStage2
    {
        /// <summary>
        /// Has the same shape as KeyCheckStage1.Loop but with its own lookups and an offset of 150.
        /// A number at or above the limit in case 0 goes straight to KeyCheckExit.Exit.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
        {
            Message = null;
            int pointless_variable = default;
            pointless_number %= (ulong)maflmq.lhgaqa(4140);
            int pointless_state = mafllw.wpymoq.cmdinf(78);
            bool pointless_done = false;
            while (!pointless_done)
            {
                pointless_state ^= maflmq.lhgaqa(994);
                // Case k is taken when the XORed state equals k - 150.
                switch (pointless_state + 150)
                {
                    case 0:
                        if (pointless_number >= (ulong)maflmq.lhgaqa(4141))
                        {
                            return KeyCheckExit.Exit(pointless_number, Key, Product, out Message);
                        }

                        pointless_state = -7;
                        break;

                    case 1:
                        pointless_state = mafllw.wpymoq.cmdinf(80);
                        break;

                    case 2:
                        if (pointless_number % (ulong)maflmq.lhgaqa(2242) >= (ulong)maflmq.lhgaqa(25))
                        {
                            pointless_done = true;
                            break;
                        }

                        pointless_state = -8;
                        break;

                    case 3:
                        pointless_number ^= (ulong)maflmq.lhgaqa(4142);
                        pointless_done = true;
                        break;

                    default:
                        pointless_state = mafllw.wpymoq.cmdinf(78);
                        break;
                }
            }

            ulong pointless_index = pointless_number % (ulong)maflmq.lhgaqa(4143);
            int pointless_step = mafllw.wpymoq.cmdinf(77);
            while (true)
            {
                pointless_step ^= maflmq.lhgaqa(982);
                switch (pointless_step)
                {
                    case -148:
                        pointless_variable = pointless_index.ToString(maflmp.lhgapx(518422)).GetHashCode();
                        pointless_step = -9;
                        break;

                    case -147:
                        Message = string.Format(maflmp.lhgapx(518416), pointless_number);
                        pointless_step = -23;
                        break;

                    case -146:
                        // Uses the same length test as KeyCheckStage1. The hash text is 1 to 11
                        // characters long, and it is "0" if case -148 has not run.
                        if ($"{pointless_variable.ToString()}{maflmp.lhgapx(518400)}".ToArray().Count() >= maflmq.lhgaqa(6))
                        {
                            return KeyCheckExit.Exit(pointless_number, Key, Product, out Message);
                        }

                        pointless_step = Org.BouncyCastle.Asn1.X509.AttributeTable.fcdhnr(97);
                        break;

                    case -145:
                        pointless_step = -10;
                        break;

                    case -144:
                        // Message stays null unless case -147 ran before this return.
                        return maflmq.lhgaqa(1) != 0;

                    default:
                        pointless_step = mafllw.wpymoq.cmdinf(77);
                        break;
                }
            }
        }
    }

    internal static class KeyCheckExit
    {
        /// <summary>
        /// Shared by every call in the process. Nothing in this file sets it back to false, so
        /// while it stays true, calls take the early return below and never reach mafgzf.ValidateB.
        /// </summary>
        internal static bool _also_pointless = false;

        internal static bool Exit(ulong pointless_number, string Key, mafgsj Product, out string Message)
        {
            // Adds the current millisecond (0 to 999) through a signed long, so the same input
            // yields different values at different times. For example, 5 at millisecond 250
            // becomes 255. In an unchecked context, a number above long.MaxValue turns negative in
            // the long before being cast back.
            long pointless_now = (long)pointless_number + DateTime.Now.Millisecond;
            pointless_number = (ulong)pointless_now;
            string verification;
            // Joins the number's decimal digits with the key and product, formatted by a looked-up
            // format string. The product is rendered through its own string conversion.
            string pointless_binding = $"{pointless_number.ToString()}{string.Format(maflmp.lhgapx(497407), Key, Product)}";
            verification = pointless_binding;
            if (!_also_pointless)
            {
                // The comparison runs only while the flag is false. For the flag to latch, the
                // joined text must equal the number formatted with another looked-up format.
                _also_pointless = verification == pointless_number.ToString(maflmp.lhgapx(497385));
            }

            if (_also_pointless)
            {
                // Message names the product through a looked-up format, and the result comes from
                // maflmq.lhgaqa(0).
                Message = string.Format(maflmp.lhgapx(497387), Product);
                return maflmq.lhgaqa(0) != 0;
            }

            // Otherwise both the result and Message are whatever mafgzf.ValidateB produces for the
            // unchanged key and product.
            return mafgzf.ValidateB(Key, Product, out Message);
        }
    }
}
