/*
 * Seeks to an offset and checks a leading value there, then either returns a maflme or passes the
 * rest of the read to RecordEntryReader.ReadEntry.
 */
namespace AlleNo.Extensions
{
    internal static class RecordOffsetReader
    {
        public static maflln ReadRecordAt(mafldi stream, long offset, mafljj context, System.Func<ushort, mafljj, mafldi, long, maflln> createRecord)
        {
            maflln record = default;
            stream.ggpalq(offset, (System.IO.SeekOrigin)maflmq.lhgaqa(1));
            if (stream.ggpamc() != maflmq.lhgaqa(0))
            {
                record = new maflme();
                return record;
            }
            // The same offset becomes the base that ReadEntry adds the record's relative offset
            // to.
            record = RecordEntryReader.ReadEntry(stream, offset, context, createRecord);
            return record;
        }
    }
}
