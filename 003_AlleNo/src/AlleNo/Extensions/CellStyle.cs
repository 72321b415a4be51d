using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Being a struct, a default instance skips the setters, so it starts with font slot 0,
    /// alignment value 0 and wrapping off.
    /// </summary>
    struct CellStyle
    {
        /// <summary>
        /// Max number of fonts allowed
        /// </summary>
        // ReSharper disable once InconsistentNaming
        internal const int MAX_CELL_FONTS = 64;

        int cellFontIndex;
        Alignment halign;
        bool wrapText;

        public Alignment Alignment
        {
            get { return halign; }
            set
            {
                // If this is out of range we throw and exception
                if ((int)value >= Constants.HorizontalAlignmentText.Length)
                    throw new ArgumentOutOfRangeException("value", "Alignment is not a known value.");
                // Only values below the length of Constants.HorizontalAlignmentText get here, so
                // each stored alignment has an entry in that table.
                halign = value;
            }
        }

        public int CellFontIndex
        {
            get { return cellFontIndex; }
            set
            {
                // This MUST be a positive number or zero.
                if (value < 0)
                {
                    throw new Exception("CellFontIndex must be greater than or equal to 0");
                }
                cellFontIndex = value;
            }
        }

        public bool WrapText
        {
            get { return wrapText; }
            set { wrapText = value; }
        }

        internal ExcelCellStyle ToExcelCellStyle()
        {
            // A new record is built on every call, so later changes to this style do not alter
            // records already returned.
            ExcelCellStyle result = new ExcelCellStyle();

            result.AlignmentIndex = Alignment;
            result.FontIndex = CellFontIndex;
            result.WordwrapFlag = WrapText;

            return result;
        }
    }
}
