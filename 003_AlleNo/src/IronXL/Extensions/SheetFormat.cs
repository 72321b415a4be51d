/*
 * Describes a fixed sheet layout as a name plus six integers. The last row and column indexes are
 * derived by subtracting yexryu.qobowp(0) from the counts, and the last column's letter name is
 * taken from CellReference.xcqcut. Instances can only be the two public static presets, since the
 * constructor is private.
 */
using NPOI.SS.Util;

namespace IronXL.Extensions
{
    internal sealed class SheetFormat
    {
        private string name;
        private int rowCount;
        private int columnCount;
        private int thirdValue;
        private int fourthValue;
        private int fifthValue;
        private int sixthValue;

        /// <summary>
        /// Arguments map positionally to the fields, so the preset calls below list name, rows and
        /// columns, then the third to sixth values.
        /// </summary>
        private SheetFormat(string formatName, int rows, int columns, int third, int fourth, int fifth, int sixth)
        {
            name = formatName;
            rowCount = rows;
            columnCount = columns;
            thirdValue = third;
            fourthValue = fourth;
            fifthValue = fifth;
            sixthValue = sixth;
        }

        public string Name => name;
        public int RowCount => rowCount;

        /// <summary>
        /// Computed on each read from rowCount; LastColumnIndex follows the same rule for columns.
        /// </summary>
        public int LastRowIndex => rowCount - yexryu.qobowp(0);

        public int ColumnCount => columnCount;

        public int LastColumnIndex => columnCount - yexryu.qobowp(0);
        public int ThirdValue => thirdValue;
        public int FourthValue => fourthValue;

        /// <summary>
        /// Column Name e.g A or AA or AAA
        /// </summary>
        public string LastColumnName => CellReference.xcqcut(LastColumnIndex);
        public int FifthValue => fifthValue;
        public int SixthValue => sixthValue;

        /// <summary>
        /// Both presets are built at type initialization, and Second passes the same sixth argument
        /// as First.
        /// </summary>
        public static SheetFormat First = new SheetFormat(
            yexryt.qobowp(268747),
            yexryu.qobowp(1154),
            yexryu.qobowp(1131),
            yexryu.qobowp(568),
            yexryu.qobowp(4),
            yexryu.qobowp(2950),
            yexryu.qobowp(2925)
        );

        public static SheetFormat Second = new SheetFormat(
            yexryt.qobowp(268743),
            yexryu.qobowp(2081),
            yexryu.qobowp(2065),
            yexryu.qobowp(479),
            yexryu.qobowp(1152),
            yexryu.qobowp(3613),
            yexryu.qobowp(2925)
        );
    }
}
