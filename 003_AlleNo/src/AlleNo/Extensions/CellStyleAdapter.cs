/*
 * Gives a single IronXL style for a cell that may come from either a binary or an XML-based
 * workbook. The constructor builds both a BinaryCellStyle and a vnhuqp over the same cell and
 * workbook, then records once whether the cell is an XSSFCell. Each member forwards to exactly one
 * of the two: the vnhuqp style for XSSF cells, and the BinaryCellStyle for every other cell.
 * Getters test the negated flag and setters test the flag itself, but both route the same way.
 */
namespace AlleNo.Extensions
{
    class CellStyleAdapter : IronXL.Styles.IStyle
    {
        /// <summary>
        /// Set once in the constructor. The adapter keeps no reference to the cell, only to the two
        /// style objects.
        /// </summary>
        private readonly bool isXssf;

        /// <summary>
        /// Both styles exist for every adapter; which one a member uses depends only on isXssf.
        /// </summary>
        private readonly IronXL.Styles.IStyle hssfStyle;

        private readonly IronXL.Styles.IStyle xssfStyle;

        internal const string DefaultBackgroundColor = "#ffffff";

        private bool IsXssf
        {
            get
            {
                return this.isXssf;
            }
        }

        internal CellStyleAdapter(NPOI.SS.UserModel.ICell cell, IronXL.WorkBook workBook)
        {
            this.hssfStyle = new BinaryCellStyle(cell, workBook);
            this.xssfStyle = new vnhuqp(cell, workBook);
            // The test is on the cell's runtime type, not the workbook's. An XSSFCell routes to
            // the vnhuqp style, while an HSSF cell, or any other ICell implementation, falls to
            // BinaryCellStyle.
            this.isXssf = (object)cell is NPOI.XSSF.UserModel.XSSFCell;
        }

        internal IronXL.Styles.IStyle HssfStyle
        {
            get
            {
                return this.hssfStyle;
            }
        }

        internal IronXL.Styles.IStyle XssfStyle
        {
            get
            {
                return this.xssfStyle;
            }
        }

        /// <summary>
        /// The font comes from the selected style. For a non-XSSF cell it is the BinaryCellFont
        /// created in the BinaryCellStyle constructor, and the same instance is returned on every
        /// call.
        /// </summary>
        public IronXL.Styles.IFont Font
        {
            get
            {
                if (!this.IsXssf)
                {
                    return this.HssfStyle.Font;
                }
                return this.XssfStyle.Font;
            }
        }

        /// <summary>
        /// For non-XSSF cells this is the BinaryCellBorder built for the left side. Like the other
        /// border getters, it returns the same object on every call, and that object reads the live
        /// style each time.
        /// </summary>
        public IronXL.Styles.IBorder LeftBorder
        {
            get
            {
                if (!this.IsXssf)
                {
                    return this.HssfStyle.LeftBorder;
                }
                return this.XssfStyle.LeftBorder;
            }
        }

        public IronXL.Styles.IBorder RightBorder
        {
            get
            {
                if (!this.IsXssf)
                {
                    return this.HssfStyle.RightBorder;
                }
                return this.XssfStyle.RightBorder;
            }
        }

        public IronXL.Styles.IBorder TopBorder
        {
            get
            {
                if (!this.IsXssf)
                {
                    return this.HssfStyle.TopBorder;
                }
                return this.XssfStyle.TopBorder;
            }
        }

        public IronXL.Styles.IBorder BottomBorder
        {
            get
            {
                if (!this.IsXssf)
                {
                    return this.HssfStyle.BottomBorder;
                }
                return this.XssfStyle.BottomBorder;
            }
        }

        public IronXL.Styles.IBorder DiagonalBorder
        {
            get
            {
                if (!this.IsXssf)
                {
                    return this.HssfStyle.DiagonalBorder;
                }
                return this.XssfStyle.DiagonalBorder;
            }
        }

        /// <summary>
        /// The getter and setter test the flag in opposite senses, but both reach the same
        /// underlying style.
        /// </summary>
        public IronXL.Styles.DiagonalBorderDirection DiagonalBorderDirection
        {
            get
            {
                if (!this.IsXssf)
                {
                    return this.HssfStyle.DiagonalBorderDirection;
                }
                return this.XssfStyle.DiagonalBorderDirection;
            }
            set
            {
                if (this.IsXssf)
                {
                    this.XssfStyle.DiagonalBorderDirection = value;
                    return;
                }
                this.HssfStyle.DiagonalBorderDirection = value;
            }
        }

        /// <summary>
        /// Writes go straight to the selected style; the adapter neither checks nor converts the
        /// value.
        /// </summary>
        public IronXL.Styles.HorizontalAlignment HorizontalAlignment
        {
            get
            {
                if (!this.IsXssf)
                {
                    return this.HssfStyle.HorizontalAlignment;
                }
                return this.XssfStyle.HorizontalAlignment;
            }
            set
            {
                if (this.IsXssf)
                {
                    this.XssfStyle.HorizontalAlignment = value;
                    return;
                }
                this.HssfStyle.HorizontalAlignment = value;
            }
        }

        public IronXL.Styles.VerticalAlignment VerticalAlignment
        {
            get
            {
                if (!this.IsXssf)
                {
                    return this.HssfStyle.VerticalAlignment;
                }
                return this.XssfStyle.VerticalAlignment;
            }
            set
            {
                if (this.IsXssf)
                {
                    this.XssfStyle.VerticalAlignment = value;
                    return;
                }
                this.HssfStyle.VerticalAlignment = value;
            }
        }

        /// <summary>
        /// A fill pattern change goes to the same style whose BackgroundColor reads it. This
        /// matters for BinaryCellStyle, whose background getter picks the foreground or background
        /// slot by pattern.
        /// </summary>
        public IronXL.Styles.FillPattern FillPattern
        {
            get
            {
                if (!this.IsXssf)
                {
                    return this.HssfStyle.FillPattern;
                }
                return this.XssfStyle.FillPattern;
            }
            set
            {
                if (this.IsXssf)
                {
                    this.XssfStyle.FillPattern = value;
                    return;
                }
                this.HssfStyle.FillPattern = value;
            }
        }

        /// <summary>
        /// The value is passed through unchanged, so any range limits are those of the selected
        /// style.
        /// </summary>
        public short Rotation
        {
            get
            {
                if (!this.IsXssf)
                {
                    return this.HssfStyle.Rotation;
                }
                return this.XssfStyle.Rotation;
            }
            set
            {
                if (this.IsXssf)
                {
                    this.XssfStyle.Rotation = value;
                    return;
                }
                this.HssfStyle.Rotation = value;
            }
        }

        public short Indention
        {
            get
            {
                if (!this.IsXssf)
                {
                    return this.HssfStyle.Indention;
                }
                return this.XssfStyle.Indention;
            }
            set
            {
                if (this.IsXssf)
                {
                    this.XssfStyle.Indention = value;
                    return;
                }
                this.HssfStyle.Indention = value;
            }
        }

        public bool WrapText
        {
            get
            {
                if (!this.IsXssf)
                {
                    return this.HssfStyle.WrapText;
                }
                return this.XssfStyle.WrapText;
            }
            set
            {
                if (this.IsXssf)
                {
                    this.XssfStyle.WrapText = value;
                    return;
                }
                this.HssfStyle.WrapText = value;
            }
        }

        public bool ShrinkToFit
        {
            get
            {
                if (!this.IsXssf)
                {
                    return this.HssfStyle.ShrinkToFit;
                }
                return this.XssfStyle.ShrinkToFit;
            }
            set
            {
                if (this.IsXssf)
                {
                    this.XssfStyle.ShrinkToFit = value;
                    return;
                }
                this.HssfStyle.ShrinkToFit = value;
            }
        }

        /// <summary>
        /// Setting this property calls the string overload of SetBackgroundColor, so the property
        /// and the method share one path.
        /// </summary>
        public string BackgroundColor
        {
            get
            {
                if (!this.IsXssf)
                {
                    return this.HssfStyle.BackgroundColor;
                }
                return this.XssfStyle.BackgroundColor;
            }
            set
            {
                this.SetBackgroundColor(value);
            }
        }

        /// <summary>
        /// Each overload forwards its argument as it is. For non-XSSF cells, BinaryCellStyle
        /// converts it to RGB bytes and skips the write when the color is unchanged.
        /// </summary>
        public void SetBackgroundColor(string color)
        {
            if (this.IsXssf)
            {
                this.XssfStyle.SetBackgroundColor(color);
                return;
            }
            this.HssfStyle.SetBackgroundColor(color);
        }

        public void SetBackgroundColor(IronSoftware.Drawing.Color color)
        {
            if (this.IsXssf)
            {
                this.XssfStyle.SetBackgroundColor(color);
                return;
            }
            this.HssfStyle.SetBackgroundColor(color);
        }
    }

}
