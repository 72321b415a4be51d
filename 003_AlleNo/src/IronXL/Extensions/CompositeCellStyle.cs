/*
 * Chooses, once per cell, which of two style objects backs a cell's formatting, and sends every
 * read and write to that one. The constructor builds both a yexmrr and a yexmru from the same cell
 * and workbook, then fixes the choice by testing whether the cell is a yexqqd. Each property and
 * both SetBackgroundColor overloads then forward to the chosen style through the same conditional.
 * Nothing here copies values between the two styles, so a write through this class changes only
 * the chosen style.
 */
using IronXL.Styles;

namespace IronXL.Extensions
{
    /// <summary>
    /// Represents a cell's style/formatting.
    /// </summary>
    internal class CompositeCellStyle : IStyle
    {
        /// <summary>
        /// Set only in the constructor, so the choice between the two styles stays the same for
        /// this instance's whole life.
        /// </summary>
        private readonly bool useAlternateStyle;
        /// <summary>
        /// The style used when the cell is not a yexqqd.
        /// </summary>
        private readonly IStyle primaryStyle;

        /// <summary>
        /// The style used when the cell is a yexqqd.
        /// </summary>
        private readonly IStyle alternateStyle;
        internal const string DefaultBackgroundColor = "#ffffff";


        /// <summary>
        /// Every member below reads this flag on each call rather than caching a selected
        /// reference.
        /// </summary>
        private bool UseAlternateStyle => this.useAlternateStyle;

        /// <summary>
        /// Both styles are built here, even though only one will ever be used by this instance.
        /// </summary>
        internal CompositeCellStyle(NPOI.SS.UserModel.ICell cell, WorkBook workBook)
        {
            primaryStyle = new yexmrr(cell, workBook);
            alternateStyle = new yexmru(cell, workBook);
            // The type test alone decides the choice; a null cell makes this false, so it selects
            // the primary style.
            useAlternateStyle = cell is yexqqd;
        }

        /// <summary>
        /// Returns the primary style whatever the flag says, so code in the same assembly can reach
        /// the style this instance does not use.
        /// </summary>
        internal IStyle PrimaryStyle => this.primaryStyle;

        /// <summary>
        /// Returns the alternate style whatever the flag says; the same caution applies as for
        /// PrimaryStyle.
        /// </summary>
        internal IStyle AlternateStyle => this.alternateStyle;

        /// <summary>
        /// Read-only: there is no setter, so the font is changed through the returned IFont object,
        /// which comes from the chosen style.
        /// </summary>
        public IFont Font
        {
            get
            {
                return UseAlternateStyle ? AlternateStyle.Font : PrimaryStyle.Font;
            }
        }

        /// <summary>
        /// Each of the five border getters returns the chosen style's border object for that side,
        /// in the same way as Font.
        /// </summary>
        public IBorder LeftBorder
        {
            get
            {
                return UseAlternateStyle ? AlternateStyle.LeftBorder : PrimaryStyle.LeftBorder;
            }
        }

        public IBorder RightBorder
        {
            get
            {
                return UseAlternateStyle ? AlternateStyle.RightBorder : PrimaryStyle.RightBorder;
            }
        }

        public IBorder TopBorder
        {
            get
            {
                return UseAlternateStyle ? AlternateStyle.TopBorder : PrimaryStyle.TopBorder;
            }
        }

        public IBorder BottomBorder
        {
            get
            {
                return UseAlternateStyle ? AlternateStyle.BottomBorder : PrimaryStyle.BottomBorder;
            }
        }

        public IBorder DiagonalBorder
        {
            get
            {
                return UseAlternateStyle ? AlternateStyle.DiagonalBorder : PrimaryStyle.DiagonalBorder;
            }
        }

        /// <summary>
        /// From here on, each read-write property follows one pattern: the getter reads from the
        /// chosen style and the setter writes only to it.
        /// </summary>
        public IronXL.Styles.DiagonalBorderDirection DiagonalBorderDirection
        {
            get
            {
                return UseAlternateStyle ? AlternateStyle.DiagonalBorderDirection : PrimaryStyle.DiagonalBorderDirection;
            }
            set
            {
                if (UseAlternateStyle)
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
                return UseAlternateStyle ? AlternateStyle.HorizontalAlignment : PrimaryStyle.HorizontalAlignment;
            }
            set
            {
                if (UseAlternateStyle)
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
                return UseAlternateStyle ? AlternateStyle.VerticalAlignment : PrimaryStyle.VerticalAlignment;
            }
            set
            {
                if (UseAlternateStyle)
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
                return UseAlternateStyle ? AlternateStyle.FillPattern : PrimaryStyle.FillPattern;
            }
            set
            {
                if (UseAlternateStyle)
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
        /// The value is passed on unchanged; any range check is up to the chosen style.
        /// </summary>
        public short Rotation
        {
            get
            {
                return UseAlternateStyle ? AlternateStyle.Rotation : PrimaryStyle.Rotation;
            }
            set
            {
                if (UseAlternateStyle)
                {
                    AlternateStyle.Rotation = value;
                }
                else
                {
                    PrimaryStyle.Rotation = value;
                }
            }
        }

        /// <summary>
        /// As with Rotation, this class does no check on the value before passing it on.
        /// </summary>
        public short Indention
        {
            get
            {
                return UseAlternateStyle ? AlternateStyle.Indention : PrimaryStyle.Indention;
            }
            set
            {
                if (UseAlternateStyle)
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
                return UseAlternateStyle ? AlternateStyle.WrapText : PrimaryStyle.WrapText;
            }
            set
            {
                if (UseAlternateStyle)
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
                return UseAlternateStyle ? AlternateStyle.ShrinkToFit : PrimaryStyle.ShrinkToFit;
            }
            set
            {
                if (UseAlternateStyle)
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
        /// The setter calls SetBackgroundColor(string), so assigning the property and calling the
        /// method take the same path.
        /// </summary>
        public string BackgroundColor
        {
            get
            {
                return UseAlternateStyle ? AlternateStyle.BackgroundColor : PrimaryStyle.BackgroundColor;
            }
            set { SetBackgroundColor(value); }
        }

        /// <summary>
        /// The string is passed on unparsed; the chosen style decides how to read it.
        /// </summary>
        public void SetBackgroundColor(string rgb)
        {
            if (UseAlternateStyle)
            {
                AlternateStyle.SetBackgroundColor(rgb);
            }
            else
            {
                PrimaryStyle.SetBackgroundColor(rgb);
            }
        }

        /// <summary>
        /// Overload for a System.Drawing.Color, routed by the same flag as the string form.
        /// </summary>
        public void SetBackgroundColor(System.Drawing.Color color)
        {
            if (UseAlternateStyle)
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
