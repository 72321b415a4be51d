/*
 * Reads a record's type code and relative offset, then builds the record through the supplied
 * factory unless the type matches a marker value.
 */
namespace AlleNo.Extensions
{
    internal static class RecordEntryReader
    {
        public static maflln ReadEntry(mafldi stream, long baseOffset, mafljj context, System.Func<ushort, mafljj, mafldi, long, maflln> createRecord)
        {
            uint relativeOffset = default;
            ushort recordType = stream.ggpamc();
            relativeOffset = stream.ggpamo();
            if (recordType == maflmq.lhgaqa(26))
            {
                return new maflme();
            }
            // The offset read is relative, so adding baseOffset gives the absolute stream position
            // handed to the factory.
            return createRecord(recordType, context, stream, baseOffset + relativeOffset);
        }
    }
}
