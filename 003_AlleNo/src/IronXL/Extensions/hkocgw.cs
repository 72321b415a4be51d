/*
 * Reads a fixed sequence of records and nested parts from a reader in the constructor, and writes
 * them back to a writer through ysnxnb in the same order. Before it builds each optional or
 * repeated part, the constructor compares the reader's enxmrv result with a constant. That check
 * decides whether the part is present and how many items to collect, so the field order mirrors
 * the input order. Nested parts get this object or its parent as their parent and write themselves
 * out. Runner handles one repeated element: a block with optional framing records around it.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed class hkocgw : hkocgx
    {
        private hkocdi beginRecord;
        private hkocac firstRecord;
        private hkocex secondRecord;
        private hkochg group;
        private hkocfr middleRecord;
        private hkoccq closingRecord;
        private hkocgt primaryBlock;
        private hkocgt secondaryBlock;
        private hkocdm optionalRecord;
        private hkochb optionalSection;
        private hkocha leadTrailer;
        private hkochp optionalTail;
        private List<hkochf> leadingItems = new List<hkochf>();
        private List<hkochm> numberedItems = new List<hkochm>();
        private List<hkocho> preItems = new List<hkocho>();
        private List<hkochc> middleItems = new List<hkochc>();
        private List<hkocgr> blocks = new List<hkocgr>();
        private List<hkocgw.Runner> runs = new List<hkocgw.Runner>();
        private List<hkocha> trailers = new List<hkocha>();

        public hkocgw(hkocid reader, hkocgx parent) : base("CT_Object", parent)
        {
            // The record after beginRecord is read and dropped. ysnxnb writes hkoccx.wwebxq at
            // that position instead.
            beginRecord = (hkocdi)reader.enxmrr(); reader.enxmrr();
            while (reader.enxmrv() == hkocwy.eudxrm(3595)) { leadingItems.Add(new hkochf(reader, this)); }
            firstRecord = (hkocac)reader.enxmrr();
            secondRecord = (hkocex)reader.enxmrr();
            if (reader.enxmrv() == hkocwy.eudxrm(3612))
                group = new hkochg(reader, this);
            while (reader.enxmrv() == hkocwy.eudxrm(3634))
                numberedItems.Add(new hkochm(reader, this));
            while (reader.enxmrv() == hkocwy.eudxrm(3606))
                preItems.Add(new hkocho(reader, this));
            middleRecord = (hkocfr)reader.enxmrr();
            // Either of two constants keeps this loop going, so items of both kinds land in one
            // list in input order.
            while (reader.enxmrv() == hkocwy.eudxrm(3607) || reader.enxmrv() == hkocwy.eudxrm(3597))
                middleItems.Add(new hkochc(reader, this));
            closingRecord = (hkoccq)reader.enxmrr();
            // primaryBlock is built with no check, so the input must hold it at this point.
            // secondaryBlock is built only when the check below matches.
            primaryBlock = new hkocgt(reader, this);
            if (reader.enxmrv() == hkocwy.eudxrm(3573))
                secondaryBlock = new hkocgt(reader, this);
            if (reader.enxmrv() == hkocwy.eudxrm(3601))
                optionalRecord = (hkocdm)reader.enxmrr();
            if (reader.enxmrv() == hkocwy.eudxrm(2765)) {
                optionalSection = new hkochb(reader, parent); }
            if (reader.enxmrv() == hkocwy.eudxrm(3505)) { while (reader.enxmrv() == hkocwy.eudxrm(3505)) {
                blocks.Add(new hkocgr(reader, this)); } }
            if (reader.enxmrv() == hkocwy.eudxrm(3568))
                leadTrailer = new hkocha(reader, parent);
            // The loop keeps going while the next element matches either of the two starts Runner
            // accepts. Runner itself decides whether its framing records are present.
            while (reader.enxmrv() == hkocwy.eudxrm(3597) || reader.enxmrv() == hkocwy.eudxrm(3505))
                runs.Add(new hkocgw.Runner(reader, this));
            if (reader.enxmrv() == hkocwy.eudxrm(3640))
                optionalTail = new hkochp(reader, parent);
            while (reader.enxmrv() == hkocwy.eudxrm(3568))
                trailers.Add(new hkocha(reader, parent));
            // Reads the closing record without keeping it. ysnxnb writes hkocec.wwebxq in its
            // place, after uiuuwe.
            reader.enxmrr();
        }

        /// <summary>
        /// Parts are written in exactly the order the constructor read them, so the two orders must
        /// change together.
        /// </summary>
        public override void ysnxnb(hkocgo writer)
        {
            writer.yxhltr(beginRecord);
            writer.yxhltr(hkoccx.wwebxq);
            foreach (var item in leadingItems) item.ysnxnb(writer);
            writer.yxhltr(firstRecord); writer.yxhltr(secondRecord); if (group != null) group.ysnxnb(writer);
            short id = (short)hkocwy.eudxrm(1);
            // Each numbered item is written first and then gets the counter's pre-step value in
            // ehoofc. The counter starts at eudxrm(1) and advances by eudxrm(0) per item, so the
            // numbering follows list order.
            foreach (var item in numberedItems) { item.ysnxnb(writer); var current = id; id = (short)(current + hkocwy.eudxrm(0)); item.ehoofc = current; }
            foreach (var item in preItems) { item.ysnxnb(writer); }
            writer.yxhltr(middleRecord);
            foreach (var item in middleItems) { item.ysnxnb(writer); }
            writer.yxhltr(closingRecord);
            primaryBlock.ysnxnb(writer); if (secondaryBlock != null) secondaryBlock.ysnxnb(writer); if (optionalRecord != null) { writer.yxhltr(optionalRecord); }
            if (optionalSection != null) { optionalSection.ysnxnb(writer); }
            foreach (var block in blocks) block.ysnxnb(writer);
            if (leadTrailer != null) leadTrailer.ysnxnb(writer);
            foreach (var run in runs) run.ysnxnb(writer);
            if (optionalTail != null) optionalTail.ysnxnb(writer);
            foreach (var trailer in trailers) trailer.ysnxnb(writer);
            uiuuwe(writer); writer.yxhltr(hkocec.wwebxq);
        }

        /// <summary>
        /// Holds one block, which may have a start and link record before it and an end record
        /// after it.
        /// </summary>
        private class Runner : hkocgx
        {
            private hkocdw startRecord;
            private hkocdk linkRecord;
            private hkocgr block;
            private hkocdg endRecord;

            public Runner(hkocid reader, hkocgx parent) : base("CT_Runner", parent)
            {
                // The start and link records are read as a pair, only when the next element
                // matches. endRecord is read only when linkRecord is non-null, so a run without
                // the pair holds just the block.
                if (reader.enxmrv() == hkocwy.eudxrm(3597)) { startRecord = (hkocdw)reader.enxmrr(); linkRecord = (hkocdk)reader.enxmrr(); } block = new hkocgr(reader, this); if (linkRecord != null)
                    endRecord = (hkocdg)reader.enxmrr();
            }

            public override void ysnxnb(hkocgo writer)
            {
                if (startRecord != null
                ) {
                    writer.yxhltr(startRecord);
                    writer.yxhltr(linkRecord);
                    // lhsriu is set here, before the block is written, and set again after the
                    // block, just before endRecord is written.
                    lhsriu = hkocwy.eudxrm(0) != 0;
                }
                block.ysnxnb(writer);
                if (endRecord != null
                ) {
                    lhsriu = hkocwy.eudxrm(1) != 0;
                    writer.yxhltr(endRecord);
                }
            }
        }
    }
}
