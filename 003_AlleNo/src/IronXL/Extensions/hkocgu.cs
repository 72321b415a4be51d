/*
 * Holds two records, a nested hkocgr and a closing record, all required and read in that fixed
 * order, and writes them back in the same order.
 */
namespace IronXL.Extensions
{
    internal sealed class hkocgu : hkocgx
    {
        private hkocfw firstRecord;
        private hkocdk secondRecord;
        private hkocgr nestedBlock;
        private hkocdg lastRecord;
        public hkocgu(hkocid reader, hkocgx parent)
            : base(hkocxb.eudxrw("", 63371), parent)
        {
            firstRecord = (hkocfw)reader.enxmrr();
            secondRecord = (hkocdk)reader.enxmrr();
            nestedBlock = new hkocgr(reader, this);
            lastRecord = (hkocdg)reader.enxmrr();
        }

        public override void ysnxnb(hkocgo writer)
        {
            uiuuwd(writer);
            writer.yxhltr(firstRecord);
            writer.yxhltr(secondRecord);
            // lhsriu is true only while the nested block writes, and it is reset before the
            // closing record is written.
            lhsriu = true;
            nestedBlock.ysnxnb(writer);
            lhsriu = false;
            writer.yxhltr(lastRecord);
        }
    }
}
