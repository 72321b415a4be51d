/*
 * Presents a single IStyle for a cell by holding two style implementations built over the same
 * cell and workbook, then forwarding each member to one of them. The choice is made once, in the
 * constructor: cells whose runtime type is hkocpg go to hknyth, and every other cell goes to
 * hknyte. Each getter, each setter and both SetBackgroundColor overloads test UsesAlternate and
 * pass the call on unchanged. Validation, defaults and side effects therefore belong to the chosen
 * implementation, not to this class. Both objects are always created, but the public members only
 * ever reach one of them.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace IronXL.Extensions
{
    internal class CellStyle : IronXL.Styles.IStyle
    {
        /// <summary>
        /// Readonly and set only from the cell's runtime type, so one instance never switches
        /// between the two implementations.
        /// </summary>
        private readonly bool usesAlternate;

        private readonly IronXL.Styles.IStyle primaryStyle;
        private readonly IronXL.Styles.IStyle alternateStyle;

        /// <summary>
        /// Hex text in #RRGGBB form with every channel at its maximum.
        /// </summary>
        internal const string DefaultBackgroundColor = "#ffffff";

        private bool UsesAlternate
        {
            get
            {
                return usesAlternate;
            }
        }

        /// <summary>
        /// Both implementations are built eagerly, whichever one is selected. The "is" test also
        /// selects hknyth for subclasses of hkocpg and gives false for a null cell.
        /// </summary>
        internal CellStyle(NPOI.SS.UserModel.ICell cell, WorkBook workBook)
        {
            primaryStyle = new hknyte(cell, workBook);
            alternateStyle = new hknyth(cell, workBook);

            usesAlternate = cell is hkocpg;
        }

        /// <summary>
        /// Internal callers can reach either implementation through these accessors, even the one
        /// the public members never use.
        /// </summary>
        internal IronXL.Styles.IStyle PrimaryStyle
        {
            get
            {
                return primaryStyle;
            }
        }

        internal IronXL.Styles.IStyle AlternateStyle
        {
            get
            {
                return alternateStyle;
            }
        }

        /// <summary>
        /// Font and border objects are fetched from the chosen implementation on every access;
        /// nothing is cached here.
        /// </summary>
        public IronXL.Styles.IFont Font
        {
            get
            {
                return UsesAlternate
                    ? AlternateStyle.Font
                    : PrimaryStyle.Font;
            }
        }

        public IronXL.Styles.IBorder LeftBorder
        {
            get
            {
                return UsesAlternate
                    ? AlternateStyle.LeftBorder
                    : PrimaryStyle.LeftBorder;
            }
        }

        public IronXL.Styles.IBorder RightBorder
        {
            get
            {
                return UsesAlternate
                    ? AlternateStyle.RightBorder
                    : PrimaryStyle.RightBorder;
            }
        }

        public IronXL.Styles.IBorder TopBorder
        {
            get
            {
                return UsesAlternate
                    ? AlternateStyle.TopBorder
                    : PrimaryStyle.TopBorder;
            }
        }

        public IronXL.Styles.IBorder BottomBorder
        {
            get
            {
                return UsesAlternate
                    ? AlternateStyle.BottomBorder
                    : PrimaryStyle.BottomBorder;
            }
        }

        public IronXL.Styles.IBorder DiagonalBorder
        {
            get
            {
                return UsesAlternate
                    ? AlternateStyle.DiagonalBorder
                    : PrimaryStyle.DiagonalBorder;
            }
        }

        /// <summary>
        /// Every read-write property below uses the same pattern: read from the selected style,
        /// write to the selected style, and never touch the other one.
        /// </summary>
        public IronXL.Styles.DiagonalBorderDirection DiagonalBorderDirection
        {
            get
            {
                return UsesAlternate
                    ? AlternateStyle.DiagonalBorderDirection
                    : PrimaryStyle.DiagonalBorderDirection;
            }
            set
            {
                if (UsesAlternate)
                {
                    AlternateStyle.DiagonalBorderDirection = value;
                }
                else
                {
                    PrimaryStyle.DiagonalBorderDirection = value;
                }
            }
        }

        public IronXL.Styles.HorizontalAlignment HorizontalAlignment
        {
            get
            {
                return UsesAlternate
                    ? AlternateStyle.HorizontalAlignment
                    : PrimaryStyle.HorizontalAlignment;
            }
            set
            {
                if (UsesAlternate)
                {
                    AlternateStyle.HorizontalAlignment = value;
                }
                else
                {
                    PrimaryStyle.HorizontalAlignment = value;
                }
            }
        }

        public IronXL.Styles.VerticalAlignment VerticalAlignment
        {
            get
            {
                return UsesAlternate
                    ? AlternateStyle.VerticalAlignment
                    : PrimaryStyle.VerticalAlignment;
            }
            set
            {
                if (UsesAlternate)
                {
                    AlternateStyle.VerticalAlignment = value;
                }
                else
                {
                    PrimaryStyle.VerticalAlignment = value;
                }
            }
        }

        public IronXL.Styles.FillPattern FillPattern
        {
            get
            {
                return UsesAlternate
                    ? AlternateStyle.FillPattern
                    : PrimaryStyle.FillPattern;
            }
            set
            {
                if (UsesAlternate)
                {
                    AlternateStyle.FillPattern = value;
                }
                else
                {
                    PrimaryStyle.FillPattern = value;
                }
            }
        }

        /// <summary>
        /// Rotation and Indention pass through as short with no range check here, so any limits
        /// come from the selected implementation.
        /// </summary>
        public short Rotation
        {
            get
            {
                return UsesAlternate
                    ? AlternateStyle.Rotation
                    : PrimaryStyle.Rotation;
            }
            set
            {
                if (UsesAlternate)
                {
                    AlternateStyle.Rotation = value;
                }
                else
                {
                    PrimaryStyle.Rotation = value;
                }
            }
        }

        public short Indention
        {
            get
            {
                return UsesAlternate
                    ? AlternateStyle.Indention
                    : PrimaryStyle.Indention;
            }
            set
            {
                if (UsesAlternate)
                {
                    AlternateStyle.Indention = value;
                }
                else
                {
                    PrimaryStyle.Indention = value;
                }
            }
        }

        public bool WrapText
        {
            get
            {
                return UsesAlternate
                    ? AlternateStyle.WrapText
                    : PrimaryStyle.WrapText;
            }
            set
            {
                if (UsesAlternate)
                {
                    AlternateStyle.WrapText = value;
                }
                else
                {
                    PrimaryStyle.WrapText = value;
                }
            }
        }

        public bool ShrinkToFit
        {
            get
            {
                return UsesAlternate
                    ? AlternateStyle.ShrinkToFit
                    : PrimaryStyle.ShrinkToFit;
            }
            set
            {
                if (UsesAlternate)
                {
                    AlternateStyle.ShrinkToFit = value;
                }
                else
                {
                    PrimaryStyle.ShrinkToFit = value;
                }
            }
        }

        /// <summary>
        /// The setter routes through SetBackgroundColor(string), which keeps the choice of
        /// implementation in one place.
        /// </summary>
        public string BackgroundColor
        {
            get
            {
                return UsesAlternate
                    ? AlternateStyle.BackgroundColor
                    : PrimaryStyle.BackgroundColor;
            }
            set
            {
                SetBackgroundColor(value);
            }
        }

        public void SetBackgroundColor(string rgb)
        {
            if (UsesAlternate)
            {
                AlternateStyle.SetBackgroundColor(rgb);
            }
            else
            {
                PrimaryStyle.SetBackgroundColor(rgb);
            }
        }

        /// <summary>
        /// The Color overload is forwarded as is, so conversion to the cell's color form happens
        /// inside the selected implementation.
        /// </summary>
        public void SetBackgroundColor(System.Drawing.Color color)
        {
            if (UsesAlternate)
            {
                AlternateStyle.SetBackgroundColor(color);
            }
            else
            {
                PrimaryStyle.SetBackgroundColor(color);
            }
        }
    }
}
