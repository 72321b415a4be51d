/*
 * Presents one IStyle over an NPOI cell that may belong to either an HSSF (binary .xls) or an XSSF
 * (.xlsx) workbook. The constructor builds an HssfCellStyle and a cypkuy over the same cell and
 * WorkBook, and records whether the cell is an NPOI XSSFCell. Every IStyle member then forwards
 * its read, write or call to exactly one of the two, chosen by that flag; the other object is
 * built but not touched by these members. The flag is fixed at construction, so a proxy stays
 * bound to the format its cell had when it was wrapped.
 */
using IronXL;
using IronXL.Styles;
using Color = IronSoftware.Drawing.Color;

namespace AlleNo.Extensions
{
    internal class CellStyleProxy : IStyle
    {
        /// <summary>
        /// Set once from the cell's runtime type. True sends every IStyle member to xssfStyle.
        /// False sends them to hssfStyle, and that includes any cell that is not an XSSFCell.
        /// </summary>
        private readonly bool isXssf;
        private readonly IStyle hssfStyle;
        private readonly IStyle xssfStyle;


        internal const string DefaultBackgroundColor = "#ffffff";

        private bool IsXssf => this.isXssf;

        /// <summary>
        /// Both implementations are created over the same cell and workbook whatever the cell's
        /// format; only the type test decides which one answers later.
        /// </summary>
        internal CellStyleProxy(NPOI.SS.UserModel.ICell _Cell, WorkBook _WorkBook)
        {
            this.hssfStyle = new HssfCellStyle(_Cell, _WorkBook);
            this.xssfStyle = new cypkuy(_Cell, _WorkBook);
            this.isXssf = _Cell is NPOI.XSSF.UserModel.XSSFCell;
        }

        /// <summary>
        /// Unlike the IStyle members, these accessors ignore the flag and return their object
        /// whatever the cell's format.
        /// </summary>
        internal IStyle HssfStyle => this.hssfStyle;
        internal IStyle XssfStyle => this.xssfStyle;

        /// <summary>
        /// The font and border getters return the chosen implementation's own object, so changes
        /// made through it go straight to that implementation and do not pass back through this
        /// proxy.
        /// </summary>
        public IFont Font
        {
            get
            {
                return this.IsXssf ? this.XssfStyle.Font : this.HssfStyle.Font;
            }
        }

        public IBorder LeftBorder
        {
            get
            {
                return this.IsXssf ? this.XssfStyle.LeftBorder : this.HssfStyle.LeftBorder;
            }
        }

        public IBorder RightBorder
        {
            get
            {
                return this.IsXssf ? this.XssfStyle.RightBorder : this.HssfStyle.RightBorder;
            }
        }

        public IBorder TopBorder
        {
            get
            {
                return this.IsXssf ? this.XssfStyle.TopBorder : this.HssfStyle.TopBorder;
            }
        }

        public IBorder BottomBorder
        {
            get
            {
                return this.IsXssf ? this.XssfStyle.BottomBorder : this.HssfStyle.BottomBorder;
            }
        }

        public IBorder DiagonalBorder
        {
            get
            {
                return this.IsXssf ? this.XssfStyle.DiagonalBorder : this.HssfStyle.DiagonalBorder;
            }
        }

        public DiagonalBorderDirection DiagonalBorderDirection
        {
            get
            {
                return this.IsXssf ? this.XssfStyle.DiagonalBorderDirection : this.HssfStyle.DiagonalBorderDirection;
            }
            set
            {
                // A write reaches only the implementation that matches the flag.
                if (this.IsXssf)
                    this.XssfStyle.DiagonalBorderDirection = value;
                else
                    this.HssfStyle.DiagonalBorderDirection = value;
            }
        }

        public HorizontalAlignment HorizontalAlignment
        {
            get
            {
                return this.IsXssf ? this.XssfStyle.HorizontalAlignment : this.HssfStyle.HorizontalAlignment;
            }
            set
            {
                if (this.IsXssf)
                    this.XssfStyle.HorizontalAlignment = value;
                else
                    this.HssfStyle.HorizontalAlignment = value;
            }
        }

        public VerticalAlignment VerticalAlignment
        {
            get
            {
                return this.IsXssf ? this.XssfStyle.VerticalAlignment : this.HssfStyle.VerticalAlignment;
            }
            set
            {
                if (this.IsXssf)
                    this.XssfStyle.VerticalAlignment = value;
                else
                    this.HssfStyle.VerticalAlignment = value;
            }
        }

        /// <summary>
        /// The pattern is forwarded unchanged. Any effect a pattern change has on the fill colours
        /// comes from the chosen implementation; HssfCellStyle.FillPattern, for example, moves
        /// colour indexes between slots.
        /// </summary>
        public FillPattern FillPattern
        {
            get
            {
                return this.IsXssf ? this.XssfStyle.FillPattern : this.HssfStyle.FillPattern;
            }
            set
            {
                if (this.IsXssf)
                    this.XssfStyle.FillPattern = value;
                else
                    this.HssfStyle.FillPattern = value;
            }
        }

        /// <summary>
        /// Rotation and Indention are plain short values passed through with no range check here.
        /// </summary>
        public short Rotation
        {
            get
            {
                return this.IsXssf ? this.XssfStyle.Rotation : this.HssfStyle.Rotation;
            }
            set
            {
                if (this.IsXssf)
                    this.XssfStyle.Rotation = value;
                else
                    this.HssfStyle.Rotation = value;
            }
        }

        public short Indention
        {
            get
            {
                return this.IsXssf ? this.XssfStyle.Indention : this.HssfStyle.Indention;
            }
            set
            {
                if (this.IsXssf)
                    this.XssfStyle.Indention = value;
                else
                    this.HssfStyle.Indention = value;
            }
        }

        public bool WrapText
        {
            get
            {
                return this.IsXssf ? this.XssfStyle.WrapText : this.HssfStyle.WrapText;
            }
            set
            {
                if (this.IsXssf)
                    this.XssfStyle.WrapText = value;
                else
                    this.HssfStyle.WrapText = value;
            }
        }

        public bool ShrinkToFit
        {
            get
            {
                return this.IsXssf ? this.XssfStyle.ShrinkToFit : this.HssfStyle.ShrinkToFit;
            }
            set
            {
                if (this.IsXssf)
                    this.XssfStyle.ShrinkToFit = value;
                else
                    this.HssfStyle.ShrinkToFit = value;
            }
        }

        /// <summary>
        /// The getter picks the implementation itself, but the setter goes through
        /// SetBackgroundColor(string), so assigning a string and calling the method follow one
        /// path.
        /// </summary>
        public string BackgroundColor
        {
            get
            {
                return this.IsXssf ? this.XssfStyle.BackgroundColor : this.HssfStyle.BackgroundColor;
            }
            set
            {
                this.SetBackgroundColor(value);
            }
        }


        /// <summary>
        /// The colour string is handed over as given; any parsing happens in the chosen
        /// implementation.
        /// </summary>
        public void SetBackgroundColor(string colorCode)
        {
            if (this.IsXssf)
                this.XssfStyle.SetBackgroundColor(colorCode);
            else
                this.HssfStyle.SetBackgroundColor(colorCode);
        }

        /// <summary>
        /// This IronSoftware.Drawing Color overload dispatches on the same flag, so both overloads
        /// of one proxy always target the same implementation.
        /// </summary>
        public void SetBackgroundColor(Color color)
        {
            if (this.IsXssf)
                this.XssfStyle.SetBackgroundColor(color);
            else
                this.HssfStyle.SetBackgroundColor(color);
        }
    }
}
