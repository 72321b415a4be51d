/*
 * Writes a named date-time value into the writer's output buffer as a run of bytes, in a compact
 * layout and an indented one. The public DateTimeOffset entry points check the name, take a
 * separate path when the name holds a character flagged under gladsj.vpqsht, then choose the
 * indented or compact writer by gladsj.vpqshu. Afterwards they call vhmazw and set gladsg. Every
 * private writer follows the same steps: reserve room for the whole entry once with vhmazu, then
 * write at sbdsnt and move it forward. This makes sbdsnt the write position in gladse.jqwyrp that
 * all of these steps share.
 */
using System;
using AlleNo.Extensions;
using AlleNo;
namespace AlleNo.Extensions
{
    internal sealed partial class qqyswp : IDisposable, qqypuo
    {
        /// <summary>
        /// Compact writer for a char name and a DateTime. It writes an optional leading byte, then
        /// a delimiter, the name and a delimiter, then a separator byte, then the delimited
        /// formatted value.
        /// </summary>
        private void vhmbav(qqyrst<char> name, DateTime value)
        {
            // The whole entry is sized up front because nothing later in this method grows the
            // buffer, so every write below has to fit in this one reservation. A char name is
            // budgeted at a fixed multiple per character, unlike the byte-name variant.
            int required = name.apgpys * qqytdz.bvtfwh(6) + qqytdz.bvtfwh(1255) + qqytdz.bvtfwh(8);
            // The free space is the buffer length minus the current write position. The buffer is
            // grown only when that space is smaller than the reservation.
            if (gladse.jqwyrn - sbdsnt < required)
                vhmazu(required);

            // The buffer is read only after any growth, so the writes land in the current buffer.
            qqyrsu<byte> output = gladse.jqwyrp;
            int index;
            // The leading byte is written only while gladsi is below this threshold.
            if (gladsi < qqytdz.bvtfwh(1))
            {
                index = sbdsnt;
                sbdsnt = index + qqytdz.bvtfwh(0);
                output[index] = (byte)qqytdz.bvtfwh(1785);
            }

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(1849);

            // vhmbep writes the name and must itself advance sbdsnt, since the next write starts
            // at sbdsnt.
            vhmbep(name, output);

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(1849);

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(11);

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(1849);

            // jttvjd formats the value into the rest of the buffer and reports its length, which
            // moves the write position past the text.
            qqyswn.jttvjd(output.kjjyxe(sbdsnt), value, out int bytesWritten);
            sbdsnt += bytesWritten;

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(1849);
        }

        /// <summary>
        /// Same layout as vhmbav, but the name is already bytes, so it is copied as-is.
        /// </summary>
        private void vhmbaw(qqyrst<byte> name, DateTime value)
        {
            // A byte name needs exactly apgpys bytes, so there is no per-character multiplier
            // here.
            int required = name.apgpys + qqytdz.bvtfwh(1255) + qqytdz.bvtfwh(4) + qqytdz.bvtfwh(0);
            if (gladse.jqwyrn - sbdsnt < required)
                vhmazu(required);

            qqyrsu<byte> output = gladse.jqwyrp;
            int index;
            if (gladsi < qqytdz.bvtfwh(1))
            {
                index = sbdsnt;
                sbdsnt = index + qqytdz.bvtfwh(0);
                output[index] = (byte)qqytdz.bvtfwh(1785);
            }

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(1849);

            name.ttnrvp(output.kjjyxe(sbdsnt));
            // Copying does not move the position, so sbdsnt is advanced here by the name's length.
            sbdsnt += name.apgpys;

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(1849);

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(11);

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(1849);

            qqyswn.jttvjd(output.kjjyxe(sbdsnt), value, out int bytesWritten);
            sbdsnt += bytesWritten;

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(1849);
        }

        /// <summary>
        /// Indented writer for a char name. It adds indentation of sbdsnw bytes before the name and
        /// one extra byte after the separator.
        /// </summary>
        private void vhmbax(qqyrst<char> name, DateTime value)
        {
            int indent = sbdsnw;
            // The reservation also covers the indentation width and gladry bytes, which vhmazs may
            // use.
            int required = indent + name.apgpys * qqytdz.bvtfwh(6) + qqytdz.bvtfwh(1255) + qqytdz.bvtfwh(16) + gladry;
            if (gladse.jqwyrn - sbdsnt < required)
                vhmazu(required);

            qqyrsu<byte> output = gladse.jqwyrp;
            int index;
            if (gladsi < qqytdz.bvtfwh(1))
            {
                index = sbdsnt;
                sbdsnt = index + qqytdz.bvtfwh(0);
                output[index] = (byte)qqytdz.bvtfwh(1785);
            }

            // When gladsg is nonzero, vhmazs writes into the buffer before the indentation.
            if ((byte)gladsg != 0)
                vhmazs(output);

            qqyswn.jttvio(output.kjjyxe(sbdsnt), indent);
            sbdsnt += indent;

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(1849);

            vhmbep(name, output);

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(1849);

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(11);

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            // This extra byte after the separator appears only in the indented layout.
            output[index] = (byte)qqytdz.bvtfwh(24);

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(1849);

            qqyswn.jttvjd(output.kjjyxe(sbdsnt), value, out int bytesWritten);
            sbdsnt += bytesWritten;

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(1849);
        }

        private void vhmbay(qqyrst<byte> name, DateTime value)
        {
            int indent = sbdsnw;
            int required = indent + name.apgpys + qqytdz.bvtfwh(1255) + qqytdz.bvtfwh(8) + qqytdz.bvtfwh(0) + gladry;
            if (gladse.jqwyrn - sbdsnt < required)
                vhmazu(required);

            qqyrsu<byte> output = gladse.jqwyrp;
            int index;
            if (gladsi < qqytdz.bvtfwh(1))
            {
                index = sbdsnt;
                sbdsnt = index + qqytdz.bvtfwh(0);
                output[index] = (byte)qqytdz.bvtfwh(1785);
            }

            if ((byte)gladsg != 0)
                vhmazs(output);

            qqyswn.jttvio(output.kjjyxe(sbdsnt), indent);
            sbdsnt += indent;

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(1849);

            name.ttnrvp(output.kjjyxe(sbdsnt));
            sbdsnt += name.apgpys;

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(1849);

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(11);

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(24);

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(1849);

            qqyswn.jttvjd(output.kjjyxe(sbdsnt), value, out int bytesWritten);
            sbdsnt += bytesWritten;

            index = sbdsnt;
            sbdsnt = index + qqytdz.bvtfwh(0);
            output[index] = (byte)qqytdz.bvtfwh(1849);
        }

        /// <summary>
        /// The name is already encoded, so no check or escape scan is done, and it goes straight to
        /// vhmbbj.
        /// </summary>
        public void vhmbba(qqysvo name, DateTimeOffset value)
        {
            qqyrst<byte> encodedName = name.uupytf;
            vhmbbj(encodedName, value);
            vhmazw();
            // Every entry point sets gladsg after writing. The indented writers read gladsg on the
            // next entry to decide whether to call vhmazs.
            gladsg = (qqysvq)(byte)qqytdz.bvtfwh(16);
        }

        [qqysub(1)]
        public void vhmbbb(string name, DateTimeOffset value)
        {
            string text = name;
            // A null name is rejected before it is converted into a span.
            if (name == null)
                throw new ArgumentNullException(qqytdy.bvtfwe(1029322));
            vhmbbc(qqyrsr.kmtaox(text), value);
        }

        public void vhmbbc(qqyrst<char> name, DateTimeOffset value)
        {
            // The name is checked before anything is written, so an invalid name leaves the buffer
            // untouched.
            qqyswn.jttviu(name);
            vhmbbe(name, value);
            vhmazw();
            gladsg = (qqysvq)(byte)qqytdz.bvtfwh(16);
        }

        public void vhmbbd(qqyrst<byte> name, DateTimeOffset value)
        {
            qqyswn.jttvip(name);
            vhmbbf(name, value);
            vhmazw();
            gladsg = (qqysvq)(byte)qqytdz.bvtfwh(16);
        }

        private void vhmbbe(qqyrst<char> name, DateTimeOffset value)
        {
            // A result of -1 means no character needs escaping. Any other value is the first such
            // index, and it is passed on so the escaping path can start there.
            int escapeIndex = qqyswn.jttvjj(name, gladsj.vpqsht);
            if (escapeIndex != -1)
                vhmbbg(name, value, escapeIndex);
            else
                vhmbbi(name, value);
        }

        private void vhmbbf(qqyrst<byte> name, DateTimeOffset value)
        {
            int escapeIndex = qqyswn.jttvji(name, gladsj.vpqsht);
            if (escapeIndex != -1)
                vhmbbh(name, value, escapeIndex);
            else
                vhmbbj(name, value);
        }

        private void vhmbbi(qqyrst<char> name, DateTimeOffset value)
        {
            // vhmbej always runs first; then gladsj.vpqshu picks the indented or the compact
            // writer.
            vhmbej();
            if (gladsj.vpqshu)
                vhmbbm(name, value);
            else
                vhmbbk(name, value);
        }

        private void vhmbbj(qqyrst<byte> name, DateTimeOffset value)
        {
            vhmbej();
            if (gladsj.vpqshu)
                vhmbbn(name, value);
            else
                vhmbbl(name, value);
        }
    }
}
