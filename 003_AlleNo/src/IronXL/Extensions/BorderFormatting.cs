/*
 * Exposes the border part of a cell style through the library's border interface, sending every
 * read and write to the wrapped ExCellBorderStyle. Border types cross over by enum cast. Colors go
 * through two delegates chosen once in the constructor from the workbook's concrete type: names
 * become indices on write, and indices become names on read. The wrapped style is the shared
 * state, and it is read back through SetBorderStyle.
 */
using System;
using NPOI.HSSF.UserModel;

namespace IronXL.Extensions
{
    internal class BorderFormatting : Formatting.IBorderFormatting
    {
        /// <inheritdoc />
        public Styles.BorderType BottomBorderType
        {
            // The casts keep the numeric value, so Styles.BorderType and the NPOI BorderStyle enum
            // must keep the same numbering for each side's getter and setter to round-trip.
            get => (Styles.BorderType) _border.BorderBottom;
            set => _border.BorderBottom = (NPOI.SS.UserModel.BorderStyle) value;
        }

        /// <inheritdoc />
        public Styles.BorderType DiagonalBorderType
        {
            get => (Styles.BorderType) _border.BorderDiagonal;
            set => _border.BorderDiagonal = (NPOI.SS.UserModel.BorderStyle) value;
        }

        /// <inheritdoc />
        public Styles.BorderType LeftBorderType
        {
            get => (Styles.BorderType) _border.BorderLeft;
            set => _border.BorderLeft = (NPOI.SS.UserModel.BorderStyle) value;
        }

        /// <inheritdoc />
        public Styles.BorderType RightBorderType
        {
            get => (Styles.BorderType) _border.BorderRight;
            set => _border.BorderRight = (NPOI.SS.UserModel.BorderStyle) value;
        }

        /// <inheritdoc />
        public Styles.BorderType TopBorderType
        {
            get => (Styles.BorderType) _border.BorderTop;
            set => _border.BorderTop = (NPOI.SS.UserModel.BorderStyle) value;
        }

        /// <inheritdoc />
        public string BottomBorderColor
        {
            get => GetColorByIndex(_border.BottomBorderColor);
            set
            {
                // The name is turned into an index for this side, and the other four color setters
                // follow the same steps.
                var colorIndex = GetIndexByColor(value);
                // A lookup result of 0 leaves the stored index as it was instead of writing it.
                if (colorIndex != 0) _border.BottomBorderColor = colorIndex;
            }
        }

        /// <inheritdoc />
        public string DiagonalBorderColor
        {
            get => GetColorByIndex(_border.DiagonalBorderColor);
            set
            {
                var colorIndex = GetIndexByColor(value);
                if (colorIndex != 0) _border.DiagonalBorderColor = colorIndex;
            }
        }

        /// <inheritdoc />
        public string LeftBorderColor
        {
            get => GetColorByIndex(_border.LeftBorderColor);
            set
            {
                var colorIndex = GetIndexByColor(value);
                if (colorIndex != 0) _border.LeftBorderColor = colorIndex;
            }
        }

        /// <inheritdoc />
        public string RightBorderColor
        {
            get => GetColorByIndex(_border.RightBorderColor);
            set
            {
                var colorIndex = GetIndexByColor(value);
                if (colorIndex != 0) _border.RightBorderColor = colorIndex;
            }
        }

        /// <inheritdoc />
        public string TopBorderColor
        {
            get => GetColorByIndex(_border.TopBorderColor);
            set
            {
                var colorIndex = GetIndexByColor(value);
                if (colorIndex != 0) _border.TopBorderColor = colorIndex;
            }
        }

        /// <summary>
        /// Both delegates are set once in the constructor for the workbook kind, and if the
        /// workbook is neither kind they stay null.
        /// </summary>
        private readonly Func<short, string> GetColorByIndex;
        private readonly Func<string, short> GetIndexByColor;
        private readonly ExCellBorderStyle _border;

        internal ExCellBorderStyle SetBorderStyle => _border;

        /// <summary>
        /// Only stores the style and binds the delegates; book.SetWorkBook is read once, and the
        /// lambdas keep the typed workbook and the book.
        /// </summary>
        internal BorderFormatting(ExCellBorderStyle styleBorder, WorkBook book)
        {
            var workbook = book.SetWorkBook;
            _border = styleBorder;

            if (workbook is HSSFWorkbook hssfWorkbook)
            {
                GetColorByIndex = (index) => CustomNpoiHelper.GetColorByIndex(hssfWorkbook, index);
                GetIndexByColor = (color) => CustomNpoiHelper.GetIndexByColor(book, CustomNpoiHelper.GetRGBColorFromName(color)); // converting to rgb to'll be able to call a get index
                return;
            }

            // For the ExXssfWorkbook kind the reverse lookup uses GetXssfIndexByColor, while
            // reading still goes through GetColorByIndex with the typed workbook.
            if (workbook is ExXssfWorkbook xssfWorkbook)
            {
                GetColorByIndex = (index) => CustomNpoiHelper.GetColorByIndex(xssfWorkbook, index);
                GetIndexByColor = (color) => CustomNpoiHelper.GetXssfIndexByColor(book, CustomNpoiHelper.GetRGBColorFromName(color));
            }
        }
    }
}
