using IronXL;
using System.Collections;

namespace IronXL.Extensions
{
    /// <summary>
    /// Collection of merged cell ranges as stored in a worksheet record.
    /// </summary>
    internal sealed class MergedCellRanges
    {
        private static yexpqt log = yexpqs.vdiywf(typeof(MergedCellRanges));
		private short count;
		private ArrayList ranges;
		#region Construction
		/// <summary>
		/// Constructor
		/// </summary>
		public MergedCellRanges()
		{
		}

		/// <summary> 
		/// Constructor 
		/// </summary>
		/// <param name="reader"></param>
        public MergedCellRanges(yexqar reader)
        {
            Read(reader);
        }


        /// <summary>
        /// Reads all entries from the record reader.
        /// </summary>
        /// <param name="reader"></param>
        public void Read(yexqar reader)
        {
            count = reader.solril();
            // The stored count sets the initial capacity, so a zero count gives an empty list and
            // the loop body never runs.
            ranges = new ArrayList(count);
            int i = 0;

            while (i < count)
            {
                short n1 = reader.solril();
                short n2 = reader.solril();

                short cch = n1;
                short rwTop = n2;

                // Each entry takes four 16-bit values. If fewer than four bytes remain after the
                // first two, the last two fall back to the first two, and setting i to count makes
                // this the final entry read.
                if (reader.cviibt >= 4)
                {
                    cch = reader.solril();
                    rwTop = reader.solril();
                }
                else
                {
                    log.xlkcbd(2, "#INFO :: S009MSODRAWING.MSODRAWING - corrupted data");
                    count = (short)(i + 1);
                    i = count;
                }

                // Read order is first row, last row, first column, last column. This matches both
                // the constructor's parameter order and the order Write emits.
                CellRange rb = new CellRange(n1, n2, cch, rwTop);

                ranges.Add(rb);
				i++;
            }
        }

        /// <summary> 
        /// Number of entries in this collection.
        /// </summary>
		public short Count
        {
            get { return count; }
        }

		/// <summary>
		/// Add a new range to this set/array.
		/// </summary>
		/// <param name="firstRow"></param>
		/// <param name="firstColumn"></param>
		/// <param name="lastRow"></param>
		/// <param name="lastColumn"></param>
        public int Add(short firstRow, short firstColumn, short lastRow, short lastColumn)
        {
            // A collection built with the parameterless constructor has no list until the first
            // Add, which starts the count at zero.
            if (ranges == null)
            {
                count = 0;
                ranges = new ArrayList(26);
            }
            // The arguments are reordered here because the constructor takes both rows first, then
            // both columns.
            CellRange rb = new CellRange(firstRow, lastRow, firstColumn, lastColumn);
            ranges.Add(rb);
            count += (short)1;
            // Returns the count after adding, so the first range added to an empty collection
            // returns 1.
            return count;
        }

        /// <summary>
        /// Remove a range from the set/array.
        /// </summary>
        /// <param name="index"></param>
        public void Remove(int index)
        {
            ranges.RemoveAt(index);
			count -= 1;
		}
		/// <summary>
		/// Gets the range at the given position.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public CellRange GetRange(int index)
        {
            return (CellRange)ranges[index];
        }

	

        /// <summary>
        /// Write all entries to a published Excel record-formatted byte array.
        /// </summary>
        /// <param name="offset"></param>
        /// <param name="buf"></param>
        public int Write(int offset, byte[] buf)
        {
            int rowBrkPos = 2;
            int index = 0;
            // Layout is a 16-bit count at offset, then 8 bytes per range starting at offset + 2.
            // The buffer needs DataLength bytes from offset.
            yexpqe.iablgp(buf, offset, Count);
            while (index < Count)
            {
                CellRange rb = GetRange(index);

                yexpqe.iablgp(buf, offset + rowBrkPos, rb.FirstRow);
                rowBrkPos += 2;
                yexpqe.iablgp(buf, offset + rowBrkPos, rb.LastRow);
                rowBrkPos += 2;
                yexpqe.iablgp(buf, offset + rowBrkPos, rb.FirstColumn);
                rowBrkPos += 2;
                yexpqe.iablgp(buf, offset + rowBrkPos, rb.LastColumn);
                rowBrkPos += 2;
                index++;
            }
            // Returns the number of ranges written, not the number of bytes.
            return count;
        }

        /// <summary>
        /// Size in bytes of the record data: the count plus eight bytes per entry.
        /// </summary>
        public int DataLength
        {
            // For example, three ranges take 2 + 3 * 8 = 26 bytes.
            get { return 2 + count * 8; }
        }

        #endregion
        #region Sub-classes
        /// <summary>
        /// Models one merged cell range.
        /// </summary>
        public class CellRange
        {

            private ushort firstRow;
            private ushort firstColumn;
            private ushort lastRow;
            private ushort lastColumn;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="inFirstRow"></param>
            /// <param name="inLastRow"></param>
            /// <param name="inFirstColumn"></param>
            /// <param name="inLastColumn"></param>
            public CellRange(short inFirstRow, short inLastRow, short inFirstColumn, short inLastColumn)
            {
                // Values are kept as ushort but exposed as short, and the casts keep the bit
                // pattern. For example, row 40000 is stored as 40000, is read back as -25536, and
                // is written as the same two bytes.
                firstRow = (ushort)inFirstRow;
                lastColumn = (ushort)inLastColumn;
                firstColumn = (ushort)inFirstColumn;
                lastRow = (ushort)inLastRow;
            }
            #region Properties
            /// <summary>
            /// First column of the range.
            /// </summary>
            public short FirstColumn
            {
                get { return (short)firstColumn; }
                set { firstColumn = (ushort)value; }
            }

            /// <summary>
            /// First row of the range.
            /// </summary>
            public short FirstRow
            {
                get { return (short)firstRow; }
                set { firstRow = (ushort)value; }
            }

            /// <summary>
            /// Last column of the range.
            /// </summary>
            public short LastColumn
            {
                get { return (short)lastColumn; }
                set { lastColumn = (ushort)value; }
            }

            /// <summary>
            /// Last row of the range.
            /// </summary>
            public short LastRow
            {
                get { return (short)lastRow; }
                set { lastRow = (ushort)value; }
            }
            #endregion
        }
        #endregion
    }
}
