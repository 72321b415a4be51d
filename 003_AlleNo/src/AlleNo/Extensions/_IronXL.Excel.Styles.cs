using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using IronXL.Styles;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Cell Styles Extension Internal Gateway for Users
    /// </summary>
    internal class ExcelCellStyles : IStyle
    {
        #region Props
        /// <summary>
        /// The format is fixed when this object is built. Any cell that is not an XSSFCell,
        /// including one of another type, uses the HSSF handler.
        /// </summary>
        private readonly bool _isXSSFCell;
        private bool IsXSSFCell => _isXSSFCell;
        internal IStyle XSSFStyle { get; }
        internal IStyle HSSFStyle { get; }

        #endregion

        /// <summary>
        /// Both handlers are built for every cell, even though only one is ever used, so both
        /// constructors must accept a cell of either format.
        /// </summary>
        internal ExcelCellStyles(ICell cell, IronXL.WorkBook workbook)
        {
            HSSFStyle = new ExcelHSSFCellStyle(cell, workbook);
            XSSFStyle = new ExcelXSSFCellStyles(cell, workbook);
            _isXSSFCell = cell is XSSFCell;
        }

        /// <summary>
        /// This is a hex RGB string in the same "#rrggbb" form that BackgroundColor uses.
        /// </summary>
        internal const string DefaultBackgroundColor = "#ffffff";


        /// <summary>
        /// Font  of the cell to edit underlying Style
        /// </summary>
        public IronXL.Styles.IFont Font
        {
            // The font and border properties are read-only here. Changes go through the returned
            // objects, which come from the handler chosen by the cell's format.
            get => IsXSSFCell ? XSSFStyle.Font : HSSFStyle.Font;
        }

        /// <summary>
        /// Left Border Style of the Cell
        /// </summary>
        public IronXL.Styles.IBorder LeftBorder
        {
            get => IsXSSFCell ? XSSFStyle.LeftBorder : HSSFStyle.LeftBorder;
        }
        /// <summary>
        /// Right Border Style of Cell
        /// </summary>
        public IronXL.Styles.IBorder RightBorder
        {
            get => IsXSSFCell ? XSSFStyle.RightBorder : HSSFStyle.RightBorder;
        }
        /// <summary>
        /// Top Border Style of Cell
        /// </summary>
        public IronXL.Styles.IBorder TopBorder
        {
            get => IsXSSFCell ? XSSFStyle.TopBorder : HSSFStyle.TopBorder;
        }

        /// <summary>
        /// Bottom Border Style of Cell
        /// </summary>
        public IronXL.Styles.IBorder BottomBorder
        {
            get => IsXSSFCell ? XSSFStyle.BottomBorder : HSSFStyle.BottomBorder;
        }

        /// <summary>
        /// Diagonal Border Style of Cell
        /// </summary>
        public IronXL.Styles.IBorder DiagonalBorder
        {
            get => IsXSSFCell ? XSSFStyle.DiagonalBorder : HSSFStyle.DiagonalBorder;
        }

        /// <summary>
        /// Diagonal Border Direction Cell
        /// </summary>
        public DiagonalBorderDirection DiagonalBorderDirection
        {
            get => IsXSSFCell ? XSSFStyle.DiagonalBorderDirection : HSSFStyle.DiagonalBorderDirection;
            set
            {
                // Each setter writes to one handler only, so reading back gives the value from
                // that same handler.
                if (IsXSSFCell)
                    XSSFStyle.DiagonalBorderDirection = value;
                else HSSFStyle.DiagonalBorderDirection = value;
            }
        }

        /// <summary>
        /// Internal Horizontal Align Cell
        /// </summary>
        public IronXL.Styles.HorizontalAlignment HorizontalAlignment
        {
            get => IsXSSFCell ? XSSFStyle.HorizontalAlignment : HSSFStyle.HorizontalAlignment;
            set
            {
                if (IsXSSFCell)
                    XSSFStyle.HorizontalAlignment = value;
                else HSSFStyle.HorizontalAlignment = value;
            }
        }

        /// <summary>
        /// Internal Vertical Align Cell
        /// </summary>
        public IronXL.Styles.VerticalAlignment VerticalAlignment
        {
            get => IsXSSFCell ? XSSFStyle.VerticalAlignment : HSSFStyle.VerticalAlignment;
            set
            {
                if (IsXSSFCell)
                    XSSFStyle.VerticalAlignment = value;
                else HSSFStyle.VerticalAlignment = value;
            }
        }

        /// <summary>
        /// Internal Fill Pattern Of Cell
        /// </summary>
        public IronXL.Styles.FillPattern FillPattern
        {
            get => IsXSSFCell ? XSSFStyle.FillPattern : HSSFStyle.FillPattern;
            set
            {
                if (IsXSSFCell)
                    XSSFStyle.FillPattern = value;
                else HSSFStyle.FillPattern = value;
            }
        }

        /// <summary>
        /// Internal Cell Rotattion 
        /// </summary>
        public short Rotation
        {
            get => IsXSSFCell ? XSSFStyle.Rotation : HSSFStyle.Rotation;
            set
            {
                if (IsXSSFCell)
                    XSSFStyle.Rotation = value;
                else HSSFStyle.Rotation = value;
            }
        }

        /// <summary>
        /// Internal Cell Indention
        /// </summary>
        public short Indention
        {
            get => IsXSSFCell ? XSSFStyle.Indention : HSSFStyle.Indention;
            set
            {
                if (IsXSSFCell)
                    XSSFStyle.Indention = value;
                else HSSFStyle.Indention = value;
            }
        }

        /// <summary>
        /// Internal Cell Wrap Text
        /// </summary>
        public bool WrapText
        {
            get => IsXSSFCell ? XSSFStyle.WrapText : HSSFStyle.WrapText;
            set
            {
                if (IsXSSFCell)
                    XSSFStyle.WrapText = value;
                else HSSFStyle.WrapText = value;
            }
        }

        /// <summary>
        /// Internal Cell Shrink To Fit
        /// </summary>
        public bool ShrinkToFit
        {
            get => IsXSSFCell ? XSSFStyle.ShrinkToFit : HSSFStyle.ShrinkToFit;
            set
            {
                if (IsXSSFCell)
                    XSSFStyle.ShrinkToFit = value;
                else HSSFStyle.ShrinkToFit = value;
            }
        }

        /// <summary>
        /// Internal Cell Background Color
        /// </summary>
        public string BackgroundColor
        {
            get => IsXSSFCell ? XSSFStyle.BackgroundColor : HSSFStyle.BackgroundColor;
            // The setter goes through SetBackgroundColor, so the string and property paths pick
            // the handler in the same way.
            set => SetBackgroundColor(value);
        }

        /// <summary>
        /// Set Background Color
        /// </summary>
        /// <param name="color"></param>
        public void SetBackgroundColor(string color)
        {
            // The colour string is passed to the handler without being checked, so each format
            // parses or rejects it on its own terms.
            if (IsXSSFCell)
                XSSFStyle.SetBackgroundColor(color);
            else HSSFStyle.SetBackgroundColor(color);
        }

        /// <summary>
        /// Set Background Color
        /// </summary>
        /// <param name="color"></param>
        public void SetBackgroundColor(IronSoftware.Drawing.Color color)
        {
            // This overload follows the same routing as the string version; only the handler's
            // conversion of the colour differs.
            if (IsXSSFCell)
                XSSFStyle.SetBackgroundColor(color);
            else HSSFStyle.SetBackgroundColor(color);
        }
    }
}
