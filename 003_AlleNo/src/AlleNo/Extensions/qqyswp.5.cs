/*
 * Writes DateTime, DateTimeOffset, decimal, double, float and ready-made UTF-8 number bytes into
 * the buffer held by gladse, advancing the write position sbdsnt. Each public entry runs the same
 * sequence: vhmbky unless gladsj.vpqshv is set, then an indented or a minimized writer chosen by
 * gladsj.vpqshu, then vhmazw, then a fixed qqysvq value stored in gladsg. Every writer first makes
 * sure maxRequired bytes are free, growing through vhmazu if not, may emit a leading byte
 * depending on gladsi, and then writes the value bytes. The double and float paths format through
 * invariant-culture strings, and vhmbkl and vhmbkr send NaN and infinities to vhmbmd instead.
 */
using System;
using System.Globalization;
using System.Text;

namespace AlleNo.Extensions
{
    internal sealed partial class qqyswp : IDisposable, qqypuo
    {
        /// <summary>
        /// The order matters: vhmazw and the gladsg update run only after the value bytes are in
        /// the buffer, and the indented writers read gladsg to decide whether to emit vhmazs and
        /// indentation before the next value.
        /// </summary>
        public void vhmbjw(DateTime value)
        {
            if (!gladsj.vpqshv)
            {
                vhmbky();
            }
            if (gladsj.vpqshu)
            {
                vhmbjy(value);
            }
            else
            {
                WriteDateTimeMinimized(value);
            }
            vhmazw();
            // Both date entries store the same gladsg value here and at the DateTimeOffset entry,
            // while every numeric entry below stores a different shared one.
            gladsg = (qqysvq)(byte)qqytdz.bvtfwh(16);
        }

        private void WriteDateTimeMinimized(DateTime value)
        {
            int bytesWritten = default(int);
            // The budget is a fixed constant that does not depend on the value. It is compared
            // with the free space jqwyrn minus sbdsnt.
            int maxRequired = qqytdz.bvtfwh(2212);
            if (gladse.jqwyrn - sbdsnt < maxRequired)
            {
                vhmazu(maxRequired);
            }
            // The span is read only after the possible vhmazu call, so it reflects whatever buffer
            // gladse holds once it has grown.
            qqyrsu<byte> destination = gladse.jqwyrp;
            int position;
            // The leading byte is written only while gladsi is below the threshold, so the output
            // differs depending on gladsi.
            if (gladsi < qqytdz.bvtfwh(1))
            {
                position = sbdsnt;
                // Every single-byte write uses this pattern: capture sbdsnt, advance it, then
                // store the byte at the captured position.
                sbdsnt = position + qqytdz.bvtfwh(0);
                destination[position] = (byte)qqytdz.bvtfwh(1785);
            }
            position = sbdsnt;
            sbdsnt = position + qqytdz.bvtfwh(0);
            // The formatted value is framed by the same byte, written once before it and once
            // after it.
            destination[position] = (byte)qqytdz.bvtfwh(1849);
            // jttvjd formats into the span that starts at the current sbdsnt and reports the byte
            // count, which is added to sbdsnt before the closing byte is written.
            qqyswn.jttvjd(destination.kjjyxe(sbdsnt), value, out bytesWritten);
            sbdsnt += bytesWritten;
            position = sbdsnt;
            sbdsnt = position + qqytdz.bvtfwh(0);
            destination[position] = (byte)qqytdz.bvtfwh(1849);
        }

        /// <summary>
        /// Unlike the DateTime entry, both branches here are writers defined in this file and share
        /// the same framing.
        /// </summary>
        public void vhmbjz(DateTimeOffset value)
        {
            if (!gladsj.vpqshv)
            {
                vhmbky();
            }
            if (gladsj.vpqshu)
            {
                WriteDateTimeOffsetIndented(value);
            }
            else
            {
                WriteDateTimeOffsetMinimized(value);
            }
            vhmazw();
            gladsg = (qqysvq)(byte)qqytdz.bvtfwh(16);
        }

        private void WriteDateTimeOffsetMinimized(DateTimeOffset value)
        {
            int bytesWritten = default(int);
            int maxRequired = qqytdz.bvtfwh(2212);
            if (gladse.jqwyrn - sbdsnt < maxRequired)
            {
                vhmazu(maxRequired);
            }
            qqyrsu<byte> destination = gladse.jqwyrp;
            int position;
            if (gladsi < qqytdz.bvtfwh(1))
            {
                position = sbdsnt;
                sbdsnt = position + qqytdz.bvtfwh(0);
                destination[position] = (byte)qqytdz.bvtfwh(1785);
            }
            position = sbdsnt;
            sbdsnt = position + qqytdz.bvtfwh(0);
            destination[position] = (byte)qqytdz.bvtfwh(1849);
            qqyswn.jttvje(destination.kjjyxe(sbdsnt), value, out bytesWritten);
            sbdsnt += bytesWritten;
            position = sbdsnt;
            sbdsnt = position + qqytdz.bvtfwh(0);
            destination[position] = (byte)qqytdz.bvtfwh(1849);
        }

        private void WriteDateTimeOffsetIndented(DateTimeOffset value)
        {
            int bytesWritten = default(int);
            int indent = sbdsnw;
            // The indented budget grows with the current indentation sbdsnw and with gladry, on
            // top of two fixed constants.
            int maxRequired = indent + qqytdz.bvtfwh(1255) + qqytdz.bvtfwh(6) + gladry;
            if (gladse.jqwyrn - sbdsnt < maxRequired)
            {
                vhmazu(maxRequired);
            }
            qqyrsu<byte> destination = gladse.jqwyrp;
            int position;
            if (gladsi < qqytdz.bvtfwh(1))
            {
                position = sbdsnt;
                sbdsnt = position + qqytdz.bvtfwh(0);
                destination[position] = (byte)qqytdz.bvtfwh(1785);
            }
            // Indentation is written only when gladsg differs from this value. Within that case
            // vhmazs runs only for a nonzero gladsg, so a zero gladsg still gets indented but
            // without vhmazs.
            if ((byte)gladsg != qqytdz.bvtfwh(4))
            {
                if ((byte)gladsg != 0)
                {
                    vhmazs(destination);
                }
                // jttvio fills the next indent bytes, and sbdsnt then moves forward by exactly
                // that count.
                qqyswn.jttvio(destination.kjjyxe(sbdsnt), indent);
                sbdsnt += indent;
            }
            position = sbdsnt;
            sbdsnt = position + qqytdz.bvtfwh(0);
            destination[position] = (byte)qqytdz.bvtfwh(1849);
            qqyswn.jttvje(destination.kjjyxe(sbdsnt), value, out bytesWritten);
            sbdsnt += bytesWritten;
            position = sbdsnt;
            sbdsnt = position + qqytdz.bvtfwh(0);
            destination[position] = (byte)qqytdz.bvtfwh(1849);
        }

        /// <summary>
        /// The decimal path stores the same gladsg value as double, float and raw numbers.
        /// </summary>
        public void vhmbkc(decimal value)
        {
            if (!gladsj.vpqshv)
            {
                vhmbky();
            }
            if (gladsj.vpqshu)
            {
                vhmbke(value);
            }
            else
            {
                WriteDecimalMinimized(value);
            }
            vhmazw();
            gladsg = (qqysvq)(byte)qqytdz.bvtfwh(9);
        }

        private void WriteDecimalMinimized(decimal value)
        {
            // The fixed budget is checked first, so uqpefc below is handed a span with at least
            // this many bytes free.
            int maxRequired = qqytdz.bvtfwh(24);
            if (gladse.jqwyrn - sbdsnt < maxRequired)
            {
                vhmazu(maxRequired);
            }
            qqyrsu<byte> destination = gladse.jqwyrp;
            if (gladsi < qqytdz.bvtfwh(1))
            {
                int position = sbdsnt;
                sbdsnt = position + qqytdz.bvtfwh(0);
                destination[position] = (byte)qqytdz.bvtfwh(1785);
            }
            // The returned flag is not read. sbdsnt advances by whatever written reports.
            bool flag = qqyrtx.uqpefc(value, destination.kjjyxe(sbdsnt), out int written, default(qqyrtp));
            sbdsnt += written;
        }

        public void vhmbkg(double value)
        {
            // jttvis inspects the value before vhmbky runs and before any byte or state is
            // touched.
            qqyswn.jttvis(value);
            if (!gladsj.vpqshv)
            {
                vhmbky();
            }
            if (gladsj.vpqshu)
            {
                WriteDoubleIndented(value);
            }
            else
            {
                WriteDoubleMinimized(value);
            }
            vhmazw();
            gladsg = (qqysvq)(byte)qqytdz.bvtfwh(9);
        }

        private void WriteDoubleMinimized(double value)
        {
            // The minimized double and float writers use the same fixed budget.
            int maxRequired = qqytdz.bvtfwh(350);
            if (gladse.jqwyrn - sbdsnt < maxRequired)
            {
                vhmazu(maxRequired);
            }
            qqyrsu<byte> destination = gladse.jqwyrp;
            if (gladsi < qqytdz.bvtfwh(1))
            {
                int position = sbdsnt;
                sbdsnt = position + qqytdz.bvtfwh(0);
                destination[position] = (byte)qqytdz.bvtfwh(1785);
            }
            bool flag = vhmbkj(value, destination.kjjyxe(sbdsnt), out int written);
            sbdsnt += written;
        }

        private void WriteDoubleIndented(double value)
        {
            int written = default(int);
            int indent = sbdsnw;
            // This budget uses a different fixed constant from the minimized path, plus the
            // indentation and gladry.
            int maxRequired = indent + qqytdz.bvtfwh(347) + qqytdz.bvtfwh(0) + gladry;
            if (gladse.jqwyrn - sbdsnt < maxRequired)
            {
                vhmazu(maxRequired);
            }
            qqyrsu<byte> destination = gladse.jqwyrp;
            if (gladsi < qqytdz.bvtfwh(1))
            {
                int position = sbdsnt;
                sbdsnt = position + qqytdz.bvtfwh(0);
                destination[position] = (byte)qqytdz.bvtfwh(1785);
            }
            if ((byte)gladsg != qqytdz.bvtfwh(4))
            {
                if ((byte)gladsg != 0)
                {
                    vhmazs(destination);
                }
                qqyswn.jttvio(destination.kjjyxe(sbdsnt), indent);
                sbdsnt += indent;
            }
            // This is the same formatter as the minimized path, writing after any indentation has
            // been added.
            bool flag = vhmbkj(value, destination.kjjyxe(sbdsnt), out written);
            sbdsnt += written;
        }

        private static bool vhmbkj(double value, qqyrsu<byte> destination, out int bytesWritten)
        {
            bool result = default(bool);
            // The invariant culture makes the text independent of the current thread culture, for
            // example for the decimal separator.
            string text = value.ToString(qqytdy.bvtfwe(1029520), CultureInfo.InvariantCulture);
            // This check can reject early because UTF-8 never needs fewer bytes than a string has
            // UTF-16 chars. For example, 30 chars against an anddxh of 24 fails without encoding
            // anything.
            if (text.Length > destination.anddxh)
            {
                bytesWritten = qqytdz.bvtfwh(1);
                return qqytdz.bvtfwh(1) != 0;
            }
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                // This second check catches text whose non-ASCII chars expand to more bytes than
                // the span holds, even though the char count fit.
                if (bytes.Length > destination.anddxh)
                {
                    bytesWritten = qqytdz.bvtfwh(1);
                    result = qqytdz.bvtfwh(1) != 0;
                }
                else
                {
                    // The encoded bytes are copied to the start of the destination, and
                    // bytesWritten becomes their exact count.
                    qqyrsr.kmtanx<byte>(bytes, destination);
                    result = qqytdz.bvtfwh(0) != 0;
                    bytesWritten = bytes.Length;
                }
            }
            catch
            {
                // Any exception from encoding or copying produces the same outcome as both length
                // failures above.
                bytesWritten = qqytdz.bvtfwh(1);
                result = qqytdz.bvtfwh(1) != 0;
            }
            return result;
        }

        /// <summary>
        /// Only finite doubles reach vhmbkg. NaN, positive infinity and negative infinity each go
        /// to vhmbmd with their own qqysvg member.
        /// </summary>
        internal void vhmbkl(double bcwo)
        {
            if (double.IsNaN(bcwo))
            {
                vhmbmd(qqysvg.tpbyiw);
            }
            else if (double.IsPositiveInfinity(bcwo))
            {
                vhmbmd(qqysvg.tpbyix);
            }
            else if (double.IsNegativeInfinity(bcwo))
            {
                vhmbmd(qqysvg.tpbyiy);
            }
            else
            {
                vhmbkg(bcwo);
            }
        }

        public void vhmbkm(float value)
        {
            // jttvit checks the float before any buffer work, mirroring the double entry.
            qqyswn.jttvit(value);
            if (!gladsj.vpqshv)
            {
                vhmbky();
            }
            if (gladsj.vpqshu)
            {
                vhmbko(value);
            }
            else
            {
                WriteSingleMinimized(value);
            }
            vhmazw();
            gladsg = (qqysvq)(byte)qqytdz.bvtfwh(9);
        }

        private void WriteSingleMinimized(float value)
        {
            int maxRequired = qqytdz.bvtfwh(350);
            if (gladse.jqwyrn - sbdsnt < maxRequired)
            {
                vhmazu(maxRequired);
            }
            qqyrsu<byte> destination = gladse.jqwyrp;
            if (gladsi < qqytdz.bvtfwh(1))
            {
                int position = sbdsnt;
                sbdsnt = position + qqytdz.bvtfwh(0);
                destination[position] = (byte)qqytdz.bvtfwh(1785);
            }
            // vhmbkp reports its own byte count, and sbdsnt advances by it whatever the returned
            // flag says.
            bool flag = vhmbkp(value, destination.kjjyxe(sbdsnt), out int written);
            sbdsnt += written;
        }

        private static bool vhmbkp(float value, qqyrsu<byte> destination, out int bytesWritten)
        {
            bool result = default(bool);
            // A separate format string from qqytdy is used for float, with the same invariant
            // culture as double.
            string text = value.ToString(qqytdy.bvtfwe(1029524), CultureInfo.InvariantCulture);
            // As with double, a string longer than the span cannot fit once encoded, so it fails
            // before encoding.
            if (text.Length > destination.anddxh)
            {
                bytesWritten = qqytdz.bvtfwh(1);
                return qqytdz.bvtfwh(1) != 0;
            }
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                if (bytes.Length > destination.anddxh)
                {
                    bytesWritten = qqytdz.bvtfwh(1);
                    result = qqytdz.bvtfwh(1) != 0;
                }
                else
                {
                    qqyrsr.kmtanx<byte>(bytes, destination);
                    result = qqytdz.bvtfwh(0) != 0;
                    bytesWritten = bytes.Length;
                }
            }
            catch
            {
                bytesWritten = qqytdz.bvtfwh(1);
                result = qqytdz.bvtfwh(1) != 0;
            }
            return result;
        }

        /// <summary>
        /// This mirrors vhmbkl for float, routing the three non-finite cases to vhmbmd and all
        /// other values to vhmbkm.
        /// </summary>
        internal void vhmbkr(float value)
        {
            if (float.IsNaN(value))
            {
                vhmbmd(qqysvg.tpbyiw);
            }
            else if (float.IsPositiveInfinity(value))
            {
                vhmbmd(qqysvg.tpbyix);
            }
            else if (float.IsNegativeInfinity(value))
            {
                vhmbmd(qqysvg.tpbyiy);
            }
            else
            {
                vhmbkm(value);
            }
        }

        internal void vhmbks(qqyrst<byte> utf8Number)
        {
            // Both checks run on the raw bytes before any state or buffer change.
            qqyswn.jttviq(utf8Number);
            qqyswn.jttvjc(utf8Number);
            if (!gladsj.vpqshv)
            {
                vhmbky();
            }
            if (gladsj.vpqshu)
            {
                vhmbku(utf8Number);
            }
            else
            {
                WriteRawNumberMinimized(utf8Number);
            }
            vhmazw();
            gladsg = (qqysvq)(byte)qqytdz.bvtfwh(9);
        }

        private void WriteRawNumberMinimized(qqyrst<byte> utf8Number)
        {
            // The budget depends on the input length apgpys plus a constant, not on a fixed
            // maximum.
            int maxRequired = utf8Number.apgpys + qqytdz.bvtfwh(0);
            if (gladse.jqwyrn - sbdsnt < maxRequired)
            {
                vhmazu(maxRequired);
            }
            qqyrsu<byte> destination = gladse.jqwyrp;
            if (gladsi < qqytdz.bvtfwh(1))
            {
                int position = sbdsnt;
                sbdsnt = position + qqytdz.bvtfwh(0);
                destination[position] = (byte)qqytdz.bvtfwh(1785);
            }
            // The input bytes are copied verbatim without reformatting, and sbdsnt advances by
            // exactly their length.
            utf8Number.ttnrvp(destination.kjjyxe(sbdsnt));
            sbdsnt += utf8Number.apgpys;
        }
    }
}
