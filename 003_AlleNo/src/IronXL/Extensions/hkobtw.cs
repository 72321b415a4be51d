/*
 * Holds a counted list of entries, each made of four short values, which are either read from an
 * hkobzu reader or added one at a time. The count field is kept apart from the list length. bjbphc
 * sets it from the reader, bjbphd and bjbphe step it up or down, bctcur returns it and bctcus
 * scales it into a size. The default constructor leaves the list null, so bjbphd must run before
 * bjbphe or bjbphf is called.
 */
namespace IronXL.Extensions
{
    using System.Collections;

    internal sealed class hkobtw
    {
        private short count;
        private ArrayList items;
        private static hkobpw log = hkobpv.uylvcr(typeof(hkobtw));

        public hkobtw()
        {
        }

        public hkobtw(hkobzu reader)
        {
            this.bjbphc(reader);
        }

        public void bjbphc(hkobzu reader)
        {
            // The stored count comes straight from the stream and sizes the list; it is not
            // recomputed from the entries actually read.
            this.count = reader.wocrhu();
            this.items = new ArrayList(this.count);
            for (int index = hkocwy.eudxrm(1); index < this.count; index += hkocwy.eudxrm(0))
            {
                short first = reader.wocrhu();
                short last = reader.wocrhu();
                short firstOffset = first;
                short lastOffset = last;
                // The offset pair is read only when reader.htcdbm reaches the threshold; otherwise
                // each offset falls back to its first or last value.
                if (reader.htcdbm >= hkocwy.eudxrm(5))
                {
                    firstOffset = reader.wocrhu();
                    lastOffset = reader.wocrhu();
                }
                else
                {
                    log.jagbjz(hkocwy.eudxrm(2), "MMCFlags");
                    // Setting index to count ends the loop after this entry, and that entry is
                    // still added below.
                    index = this.count;
                }
                hqhdky item = new hqhdky(first, last, firstOffset, lastOffset);
                this.items.Add(item);
            }
        }

        public int bjbphd(short first, short firstOffset, short last, short lastOffset)
        {
            // A list made by the default constructor is started here, and its count is reset from
            // a constant, so later counts build on that base rather than on the list length.
            if (this.items == null)
            {
                this.count = (short) hkocwy.eudxrm(1);
                this.items = new ArrayList(hkocwy.eudxrm(26));
            }
            // The parameters arrive as first, firstOffset, last, lastOffset, but hqhdky takes
            // first, last, firstOffset, lastOffset, so they are reordered here.
            hqhdky value = new hqhdky(first, last, firstOffset, lastOffset);
            this.count = (short) (this.count + hkocwy.eudxrm(0));
            this.items.Add(value);
            return this.count;
        }

        public void bjbphe(int index)
        {
            // An out-of-range index removes nothing, but the count below is still stepped down.
            if (index >= 0 && index < this.items.Count)
            {
                this.items.RemoveAt(index);
            }
            this.count = (short) (this.count - hkocwy.eudxrm(0));
        }

        public hqhdky bjbphf(int index)
        {
            // The ArrayList indexer throws for an index outside the list.
            return (hqhdky) this.items[index];
        }

        public short bctcur
        {
            get
            {
                return this.count;
            }
        }

        public int bctcus
        {
            get
            {
                // The size grows linearly with count: a fixed part plus a fixed amount for each
                // entry.
                return hkocwy.eudxrm(3) + (this.count * hkocwy.eudxrm(11));
            }
        }

        /// <summary>
        /// Plain settable holder: qpnktx and qpnktz expose first and last, and qpnktw and qpnkty
        /// expose their offsets.
        /// </summary>
        public class hqhdky
        {
            private short first;
            private short firstOffset;
            private short last;
            private short lastOffset;

            public hqhdky(short first, short last, short firstOffset, short lastOffset)
            {
                this.first = first;
                this.last = last;
                this.firstOffset = firstOffset;
                this.lastOffset = lastOffset;
            }

            public short qpnktw
            {
                get
                {
                    return this.firstOffset;
                }
                set
                {
                    this.firstOffset = value;
                }
            }

            public short qpnktx
            {
                get
                {
                    return this.first;
                }
                set
                {
                    this.first = value;
                }
            }

            public short qpnkty
            {
                get
                {
                    return this.lastOffset;
                }
                set
                {
                    this.lastOffset = value;
                }
            }

            public short qpnktz
            {
                get
                {
                    return this.last;
                }
                set
                {
                    this.last = value;
                }
            }
        }
    }
}
