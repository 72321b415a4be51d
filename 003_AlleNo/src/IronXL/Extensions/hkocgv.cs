/*
 * Reads a run of pieces that are all optional, each taken only when the value from enxmrv matches
 * its code, and ysnxnb writes the pieces that are present back in the same order. If no code
 * matches, the constructor reads nothing and ysnxnb writes nothing. Repeated pieces are kept in
 * lists, and trailer items are read only after a trailer record.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed class hkocgv : hkocgx
    {
        private hkocek firstRecord;
        private hkobwo secondRecord;
        private hkoceg thirdRecord;
        /// <summary>
        /// pairFirsts and pairSeconds are filled together, one of each per loop pass, so their
        /// counts always match and index i links the two halves of one pair.
        /// </summary>
        private List<hkoccs> pairFirsts = new List<hkoccs>();
        private List<hkocen> pairSeconds = new List<hkocen>();
        private hkoccl fourthRecord;
        private hkochh block;
        private hkocfu trailerRecord;
        private List<hkochn> blocks = new List<hkochn>();
        private List<hkobws> trailerItems = new List<hkobws>();
        public hkocgv(hkocid reader, hkocgx parent)
            : base(hkocxb.eudxrw("", 58043), parent)
        {
            if (reader.enxmrv() == hkocwy.eudxrm(3614))
                firstRecord = (hkocek)reader.enxmrr();
            if (reader.enxmrv() == hkocwy.eudxrm(3069))
                secondRecord = (hkobwo)reader.enxmrr();
            if (reader.enxmrv() == hkocwy.eudxrm(3569))
                thirdRecord = (hkoceg)reader.enxmrr();
            // The outer check and the loop test the same code, so the loop alone sets how many
            // pairs are read; the second record of each pair has no code check, and a record of
            // another type raises InvalidCastException.
            if (reader.enxmrv() == hkocwy.eudxrm(3583))
            {
                while (reader.enxmrv() == hkocwy.eudxrm(3583))
                {
                    pairFirsts.Add((hkoccs)reader.enxmrr());
                    pairSeconds.Add((hkocen)reader.enxmrr());
                }
            }
            if (reader.enxmrv() == hkocwy.eudxrm(3579))
                fourthRecord = (hkoccl)reader.enxmrr();
            if (reader.enxmrv() == hkocwy.eudxrm(3613))
                block = new hkochh(reader, this);
            while (reader.enxmrv() == hkocwy.eudxrm(3637))
                blocks.Add(new hkochn(reader, this));
            if (reader.enxmrv() == hkocwy.eudxrm(3640))
            {
                trailerRecord = (hkocfu)reader.enxmrr();
                // Trailer items are looked for only after a trailer record, so in the output they
                // always follow that record.
                while (reader.enxmrv() == hkocwy.eudxrm(3508))
                    trailerItems.Add((hkobws)reader.enxmrr());
            }
        }

        public override void ysnxnb(hkocgo writer)
        {
            if (firstRecord != null)
                writer.yxhltr(firstRecord);
            if (secondRecord != null)
                writer.yxhltr(secondRecord);
            if (thirdRecord != null)
                writer.yxhltr(thirdRecord);
            // Pairs are written interleaved, first then second, in the order they were read.
            for (int i = 0; i < pairFirsts.Count; i++)
            {
                writer.yxhltr(pairFirsts[i]);
                writer.yxhltr(pairSeconds[i]);
            }
            if (fourthRecord != null)
                writer.yxhltr(fourthRecord);
            if (block != null)
                block.ysnxnb(writer);
            using (List<hkochn>.Enumerator enumerator = blocks.GetEnumerator())
            {
                while (enumerator.MoveNext())
                    enumerator.Current.ysnxnb(writer);
            }
            if (trailerRecord != null)
            {
                writer.yxhltr(trailerRecord);
                using (List<hkobws>.Enumerator enumerator = trailerItems.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        hkobws item = enumerator.Current;
                        writer.yxhltr(item);
                    }
                }
            }
        }
    }
}
