/*
 * Reads and writes one record that is either a container, whose body is a run of child records
 * built by a factory, or a leaf, whose body is kept as raw bytes in recordData. yrkiia parses from
 * a byte array, taking the container branch when the inherited flag ybiuec is set. yrkiib writes
 * the header fields, recordData and each child's own output back to an array, and reports the
 * start and end of the write to a listener. ToString and yrkiic render the same state as text,
 * recursing into the children.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace IronXL.Extensions
{
    internal sealed class hkoclo : hkoclc
    {
        /// <summary>
        /// Body bytes of a leaf record; starts as the shared EmptyData array, and yrkiia replaces
        /// it with a fresh array, not a copy into this one.
        /// </summary>
        private byte[] recordData = EmptyData;
        /// <summary>
        /// Child records in parse or insertion order; both yrkiib and yrkiic walk them in this
        /// order.
        /// </summary>
        private List<hkoclc> childRecords = new List<hkoclc>();
        private readonly static byte[] EmptyData = new byte[hkocwy.eudxrm(1)];
        public hkoclo()
        {
        }

        /// <summary>
        /// Returns how many bytes it consumed from data at offset, so the caller can step to the
        /// next sibling record.
        /// </summary>
        public sealed override int yrkiia(byte[] data, int offset, hkocld recordFactory)
        {
            // The body length from bbbjbo is clamped to what the buffer still holds past the fixed
            // header offset, so a length that claims more bytes than remain cannot make the copy
            // below read past the end of data.
            int bytesRemaining = bbbjbo(data, offset);
            int available = data.Length - (offset + hkocwy.eudxrm(11));
            if (bytesRemaining > available)
            {
                bytesRemaining = available;
            }
            // Container branch: the body is parsed as child records instead of being stored.
            if (ybiuec)
            {
                int bytesWritten = hkocwy.eudxrm(1);
                // A container keeps no raw body of its own, so recordData is reset and yrkiib
                // writes only the children after the header.
                recordData = new byte[hkocwy.eudxrm(1)];
                offset += hkocwy.eudxrm(11);
                bytesWritten += hkocwy.eudxrm(11);
                // Each child parses itself and returns its own size, which moves offset forward
                // and counts down the budget; the loop stops when the budget no longer exceeds
                // hkocwy.eudxrm(1).
                while (bytesRemaining > hkocwy.eudxrm(1))
                {
                    hkoclc child = recordFactory.xsqgib(data, offset);
                    int childBytesWritten = child.yrkiia(data, offset, recordFactory);
                    bytesWritten += childBytesWritten;
                    offset += childBytesWritten;
                    bytesRemaining -= childBytesWritten;
                    ybiueg.Add(child);
                }
                return bytesWritten;
            }
            // Leaf branch: the clamped body is copied from just past the header, and the result is
            // the body length plus the header offset.
            recordData = new byte[bytesRemaining];
            Array.Copy(data, offset + hkocwy.eudxrm(11), recordData, hkocwy.eudxrm(1), bytesRemaining);
            return bytesRemaining + hkocwy.eudxrm(11);
        }

        /// <summary>
        /// Writes the record at offset in data and returns the number of bytes written.
        /// </summary>
        public sealed override int yrkiib(int offset, byte[] data, hkoclf listener)
        {
            listener.xwviqm(offset, ybiuef, this);
            hkobph.qfdsjp(data, offset, ybiuei);
            hkobph.qfdsjp(data, offset + hkocwy.eudxrm(3), ybiuef);
            // The length field counts recordData plus each child's ybiued, so it matches the body
            // that the loops below lay down.
            int remainingBytes = recordData.Length;
            foreach (hkoclc child in ybiueg)
            {
                remainingBytes += child.ybiued;
            }
            hkobph.qfdsju(data, offset + hkocwy.eudxrm(5), remainingBytes);
            Array.Copy(recordData, hkocwy.eudxrm(1), data, offset + hkocwy.eudxrm(11), recordData.Length);
            int position = offset + hkocwy.eudxrm(11) + recordData.Length;
            foreach (hkoclc child in ybiueg)
            {
                // Each child writes at the running position and returns its size, which places the
                // next child right after it.
                position += child.bbbjbr(position, data);
            }
            listener.xwviqn(position, ybiuef, position - offset, this);
            return position - offset;
        }

        public byte[] fpgnhi
        {
            get
            {
                return recordData;
            }
        }

        /// <summary>
        /// Covers the header offset and recordData only; children are not included in this total.
        /// </summary>
        public sealed override int ybiued
        {
            get
            {
                return hkocwy.eudxrm(11) + recordData.Length;
            }
        }

        public sealed override System.Collections.Generic.List<hkoclc> ybiueg
        {
            get
            {
                return childRecords;
            }
            set
            {
                childRecords = value;
            }
        }

        public sealed override string ybiuee
        {
            get
            {
                return hkocxb.eudxrw("", 63489) + hkobpb.mvthlj(ybiuef);
            }
        }

        /// <summary>
        /// Joins the pieces with string.Concat in the order of the array slots that hkocwy.eudxrm
        /// gives, not in the order of the statements below.
        /// </summary>
        public sealed override string ToString()
        {
            string newLine = Environment.NewLine;
            StringBuilder children = new StringBuilder();
            if (ybiueg.Count > hkocwy.eudxrm(1))
            {
                children.Append(hkocxb.eudxrw("", 63533) + newLine);
                foreach (hkoclc child in ybiueg)
                {
                    children.Append(child.ToString());
                    children.Append(newLine);
                }
            }
            string dump = "";
            // If the hex dump throws, a fixed message takes its place, so ToString itself does not
            // throw on that step.
            try
            {
                if (recordData.Length != 0)
                {
                    dump = hkocxb.eudxrw("", 60799) + recordData.Length + hkocxb.eudxrw("", 61035) + newLine;
                    dump += hkobpb.mvthky(recordData, hkocwy.eudxrm(1), hkocwy.eudxrm(1));
                }
            }
            catch (Exception)
            {
                dump = hkocxb.eudxrw("", 61220);
            }
            string[] array = new string[hkocwy.eudxrm(9)];
            array[hkocwy.eudxrm(1)] = GetType().Name;
            array[hkocwy.eudxrm(0)] = hkocxb.eudxrw("", 62173);
            array[hkocwy.eudxrm(3)] = newLine;
            array[hkocwy.eudxrm(4)] = hkocxb.eudxrw("", 62653);
            array[hkocwy.eudxrm(5)] = ybiuec.ToString();
            array[hkocwy.eudxrm(2)] = newLine;
            array[hkocwy.eudxrm(8)] = hkocxb.eudxrw("", 58413);
            array[hkocwy.eudxrm(22)] = hkobpb.mvthlj(ybiuej);
            array[hkocwy.eudxrm(11)] = newLine;
            array[hkocwy.eudxrm(29)] = hkocxb.eudxrw("", 63672);
            array[hkocwy.eudxrm(26)] = hkobpb.mvthlj(ybiueh);
            array[hkocwy.eudxrm(28)] = newLine;
            array[hkocwy.eudxrm(12)] = hkocxb.eudxrw("", 62669);
            array[hkocwy.eudxrm(25)] = hkobpb.mvthlj(ybiuef);
            array[hkocwy.eudxrm(34)] = newLine;
            array[hkocwy.eudxrm(32)] = hkocxb.eudxrw("", 61672);
            array[hkocwy.eudxrm(35)] = ybiueg.Count.ToString();
            array[hkocwy.eudxrm(36)] = newLine;
            array[hkocwy.eudxrm(37)] = dump;
            array[hkocwy.eudxrm(38)] = children.ToString();
            return string.Concat(array);
        }

        /// <summary>
        /// Indented text form: tab is put before each line of this record, and each child gets tab
        /// plus one more indent unit, so nesting depth shows as indentation.
        /// </summary>
        public sealed override string yrkiic(string tab)
        {
            string dump = hkobpb.mvthlp(recordData, hkocwy.eudxrm(31));
            StringBuilder builder = new StringBuilder();
            builder.Append(tab).Append(bbbjbt(GetType().Name, hkobpb.mvthlj(ybiuef), hkobpb.mvthlj(ybiuej), hkobpb.mvthlj(ybiueh))).Append(tab).Append(hkocxb.eudxrw("", 61766)).Append(hkocxb.eudxrw("", 57983))
                .Append(ybiuec)
                .Append(hkocxb.eudxrw("", 60849))
                .Append(tab)
                .Append(hkocxb.eudxrw("", 61766))
                .Append(hkocxb.eudxrw("", 58229))
                .Append(hkobpb.mvthlk(childRecords.Count))
                .Append(hkocxb.eudxrw("", 59427));
            foreach (hkoclc child in childRecords)
            {
                builder.Append(child.yrkiic(tab + hkocxb.eudxrw("", 61766)));
            }
            builder.Append(dump).Append(hkocxb.eudxrw("", 57781));
            builder.Append(tab).Append(hkocxb.eudxrw("", 63651)).Append(GetType().Name)
                .Append(hkocxb.eudxrw("", 62588));
            return builder.ToString();
        }

        /// <summary>
        /// Appends to the end of the list that ybiueg returns, so the child is written after those
        /// already present.
        /// </summary>
        public void jrqwai(hkoclc child)
        {
            ybiueg.Add(child);
        }

    }
}
