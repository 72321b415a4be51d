/*
 * Presents an NPOI border formatting object through the IronXL border interface. Border styles
 * cross between the two enums by plain numeric casts. Colours go through two converters picked
 * once in the constructor from the concrete NPOI workbook behind the IronXL workbook: one pair for
 * the binary HSSF format and one for XSSF. Every getter and setter works on the wrapped object
 * directly, so nothing is cached here.
 */
using System;
using IronXL;
using IronXL.Formatting;
using IronXL.Styles;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Workbook styling for bordering
    /// </summary>
    /// <inheritdoc/>
    internal class BorderFormattingAdapter : IronXL.Formatting.IBorderFormatting

    {
        /// <summary>
        /// Turns an NPOI colour index into the string form the IronXL interface uses; it is bound
        /// in the constructor to the workbook it was built for.
        /// </summary>
        private readonly Func<short, string> indexToColor;

        /// <summary>
        /// Reverse of indexToColor: runs the string through vnhupt.uljrjz, then through a
        /// format-specific lookup against the IronXL workbook, to get a short index.
        /// </summary>
        private readonly Func<string, short> colorToIndex;

        private readonly NPOI.SS.UserModel.IBorderFormatting borderFormatting;

        /// <summary>
        /// The converters capture both the NPOI workbook and ironWb, so colour indexes are read and
        /// written against that workbook.
        /// </summary>
        internal BorderFormattingAdapter(NPOI.SS.UserModel.IBorderFormatting npoiBorderFormatting, WorkBook ironWb)
        {
            // The NPOI workbook held by ironWb decides which converter pair is bound below.
            var containerWb = ironWb.dgcbye;
            {
                switch (containerWb)
                {
                    case HSSFWorkbook hssf:
                        this.indexToColor = new Func<short, string>(x => vnhupt.uljrke(hssf, x));
                        this.colorToIndex = new Func<string, short>(y => vnhupt.uljrjx(ironWb, vnhupt.uljrjz(y)));
                        break;

                    case XSSFWorkbook xssf:
                        this.indexToColor = new Func<short, string>(x => vnhupt.uljrkf(xssf, x));
                        this.colorToIndex = new Func<string, short>(y => vnhupt.uljrjy(ironWb, vnhupt.uljrjz(y)));
                        break;
                    // For any other workbook type neither converter is assigned, so both fields
                    // stay null while the border type properties still work.
                    default:
                        break;
                }
            }
            this.borderFormatting = npoiBorderFormatting;
        }

        /// <summary>
        /// Gives code in this assembly the wrapped NPOI object; each property below reads and
        /// writes through it.
        /// </summary>
        internal NPOI.SS.UserModel.IBorderFormatting NpoiBorderFormatting
        {
            get
            {
                return this.borderFormatting;
            }
        }

        /// <inheritdoc/>
        public BorderType BottomBorderType { get { return (BorderType)NpoiBorderFormatting.BorderBottom; } set { NpoiBorderFormatting.BorderBottom = (NPOI.SS.UserModel.BorderStyle)value; } }

        /// <inheritdoc/>
        public BorderType DiagonalBorderType { get { return (BorderType)NpoiBorderFormatting.BorderDiagonal; } set { NpoiBorderFormatting.BorderDiagonal = (NPOI.SS.UserModel.BorderStyle)value; } }

        /// <inheritdoc/>
        public BorderType LeftBorderType { get { return (BorderType)NpoiBorderFormatting.BorderLeft; } set { NpoiBorderFormatting.BorderLeft = (NPOI.SS.UserModel.BorderStyle)value; } }

        /// <inheritdoc/>
        public BorderType RightBorderType { get { return (BorderType)NpoiBorderFormatting.BorderRight; } set { NpoiBorderFormatting.BorderRight = (NPOI.SS.UserModel.BorderStyle)value; } }

        /// <inheritdoc/>
        public BorderType TopBorderType { get { return (BorderType)NpoiBorderFormatting.BorderTop; } set { NpoiBorderFormatting.BorderTop = (NPOI.SS.UserModel.BorderStyle)value; } }

        /// <inheritdoc/>
        public string BottomBorderColor
        {
            // Reads the raw index from NPOI and converts it on every call, so a colour changed
            // directly on the NPOI object shows up here at once.
            get => indexToColor.Invoke(NpoiBorderFormatting.BottomBorderColor);
            set
            {
                // A result of 0 counts as no match, and the setter then keeps the existing colour
                // rather than writing index 0; the other four colour setters follow the same rule.
                var colourIndex = colorToIndex.Invoke(value);
                if (colourIndex != 0)
                {
                    NpoiBorderFormatting.BottomBorderColor = colourIndex;
                }
            }
        }

        /// <inheritdoc/>
        public string DiagonalBorderColor
        {
            get => indexToColor.Invoke(NpoiBorderFormatting.DiagonalBorderColor);
            set
            {
                var colourIndex = colorToIndex.Invoke(value);
                if (colourIndex != 0)
                {
                    NpoiBorderFormatting.DiagonalBorderColor = colourIndex;
                }
            }
        }

        /// <inheritdoc/>
        public string LeftBorderColor
        {
            get => indexToColor.Invoke(NpoiBorderFormatting.LeftBorderColor);
            set
            {
                var colourIndex = colorToIndex.Invoke(value);
                if (colourIndex != 0)
                {
                    NpoiBorderFormatting.LeftBorderColor = colourIndex;
                }
            }
        }

        /// <inheritdoc/>
        public string RightBorderColor
        {
            get => indexToColor.Invoke(NpoiBorderFormatting.RightBorderColor);
            set
            {
                var colourIndex = colorToIndex.Invoke(value);
                if (colourIndex != 0)
                {
                    NpoiBorderFormatting.RightBorderColor = colourIndex;
                }
            }
        }

        /// <inheritdoc/>
        public string TopBorderColor
        {
            get => indexToColor.Invoke(NpoiBorderFormatting.TopBorderColor);
            set
            {
                var colourIndex = colorToIndex.Invoke(value);
                if (colourIndex != 0)
                {
                    NpoiBorderFormatting.TopBorderColor = colourIndex;
                }
            }
        }
    }
}
