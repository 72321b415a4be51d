/*
 * Reads a fixed sequence of records and nested blocks in the constructor and writes them back in
 * the same order in ysnxnb. Required pieces are always read, and each optional piece is read only
 * when the value from enxmrv equals its code. The constructor also counts instances under an
 * hkocgy owner, so only the first one created gets eisarj set. Two records the constructor reads
 * are dropped, and ysnxnb writes hkoccx.wwebxq and hkocec.wwebxq at those two positions instead.
 */
namespace IronXL.Extensions
{
    internal sealed class hkocgr : hkocgx
    {
        private hkobwn openingRecord;
        private hkocez propertiesRecord;
        private hkoceg optionalRecordA;
        private hkocck optionalRecordB;
        private hkocda requiredRecord;
        private hkocfm optionalRecordC;
        private hkochg firstBlock;
        private hkoces optionalRecordD;
        private hkocdv optionalRecordE;
        private hkocdo optionalRecordF;
        private hkochp secondBlock;
        private hkocha thirdBlock;
        private bool isFirst;
        /// <summary>
        /// Exposes isFirst; the constructor sets it and callers can overwrite it.
        /// </summary>
        public bool eisarj { get { return isFirst; } set { isFirst = value; } }
        public hkoces eisark { get { return optionalRecordD; } }
        public hkocgr(hkocid reader, hkocgx parent)
            : base(hkocxb.eudxrw("", 63604), parent)
        {
            // The owner's wwedef is a shared counter: the first instance sees 0, sets isFirst and
            // raises it to 1, so the next instance sees 1 and gets false.
            hkocgy owner = uiuuwc<hkocgy>(hkocxb.eudxrw("", 61014));
            isFirst = owner.wwedef == 0;
            owner.wwedef += 1;
            // Required reads are cast without a code check, so a record of another type raises
            // InvalidCastException.
            openingRecord = (hkobwn)reader.enxmrr();
            // This record is read and discarded; ysnxnb writes hkoccx.wwebxq in its place.
            reader.enxmrr();
            propertiesRecord = (hkocez)reader.enxmrr();
            // Optional pieces are checked in a fixed order, and an absent piece leaves its field
            // null, which ysnxnb uses to skip it.
            if (reader.enxmrv() == hkocwy.eudxrm(3569))
                optionalRecordA = (hkoceg)reader.enxmrr();
            if (reader.enxmrv() == hkocwy.eudxrm(3578))
                optionalRecordB = (hkocck)reader.enxmrr();
            requiredRecord = (hkocda)reader.enxmrr();
            if (reader.enxmrv() == hkocwy.eudxrm(3635))
                optionalRecordC = (hkocfm)reader.enxmrr();
            if (reader.enxmrv() == hkocwy.eudxrm(3612))
                firstBlock = new hkochg(reader, this);
            if (reader.enxmrv() == hkocwy.eudxrm(3619))
                optionalRecordD = (hkoces)reader.enxmrr();
            if (reader.enxmrv() == hkocwy.eudxrm(3558))
                optionalRecordE = (hkocdv)reader.enxmrr();
            if (reader.enxmrv() == hkocwy.eudxrm(3602))
                optionalRecordF = (hkocdo)reader.enxmrr();
            if (reader.enxmrv() == hkocwy.eudxrm(3640))
                secondBlock = new hkochp(reader, this);
            if (reader.enxmrv() == hkocwy.eudxrm(3568))
                thirdBlock = new hkocha(reader, this);
            // The closing record is consumed and dropped; ysnxnb writes hkocec.wwebxq last in its
            // place.
            reader.enxmrr();
        }

        public override void ysnxnb(hkocgo writer)
        {
            writer.yxhltr(openingRecord);
            writer.yxhltr(hkoccx.wwebxq);
            writer.yxhltr(propertiesRecord);
            if (optionalRecordA != null)
                writer.yxhltr(optionalRecordA);
            if (optionalRecordB != null)
                writer.yxhltr(optionalRecordB);
            writer.yxhltr(requiredRecord);
            if (optionalRecordC != null)
                writer.yxhltr(optionalRecordC);
            if (firstBlock != null)
                firstBlock.ysnxnb(writer);
            if (optionalRecordD != null)
                writer.yxhltr(optionalRecordD);
            if (optionalRecordE != null)
                writer.yxhltr(optionalRecordE);
            if (optionalRecordF != null)
                writer.yxhltr(optionalRecordF);
            if (secondBlock != null)
                secondBlock.ysnxnb(writer);
            if (thirdBlock != null)
                thirdBlock.ysnxnb(writer);
            uiuuwe(writer);
            writer.yxhltr(hkocec.wwebxq);
        }
    }
}
