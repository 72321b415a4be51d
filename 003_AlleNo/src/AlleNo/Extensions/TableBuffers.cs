/*
 * Groups a link field with four arrays, each allocated when the instance is created, sized by
 * maflmq.lhgaqa.
 */
namespace AlleNo.Extensions
{
    internal sealed class TableBuffers
    {
        public maffzp Link;

        public int[] FirstValues = new int[maflmq.lhgaqa(36)];

        public int[] SecondValues = new int[maflmq.lhgaqa(35)];

        public int[] Entries = new int[maflmq.lhgaqa(1099)];

        /// <summary>
        /// Gets the same size argument as Entries.
        /// </summary>
        public byte[] EntryBytes = new byte[maflmq.lhgaqa(1099)];
    }
}
