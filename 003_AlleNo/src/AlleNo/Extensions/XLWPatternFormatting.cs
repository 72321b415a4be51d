/*
 * Adapts an NPOI fill pattern formatting to the IronXL interface and keeps the visible background
 * colour consistent while the pattern changes. A solid fill keeps its colour in the background
 * slot and other patterns keep it in the foreground slot. The BackgroundColor accessors and the
 * FillPattern setter therefore move colours between slots. Colours go through delegates chosen
 * once at construction for the workbook kind.
 */
using IronXL.DotNetCore;
using IronXL.Styles;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal class XLWPatternFormatting : IronXL.Formatting.IPatternFormatting
    {
        public string BackgroundColor
        {
            get
            {
                // If cell fill colour is solid, the foreground and background colours are swapped
                return this.GetColor((this.FillPattern == FillPattern.SOLID_FOREGROUND) ? 
                    this.Styles.FillBackgroundColor : 
                    this.Styles.FillForegroundColor);
            }
            set
            {
                // The colour is converted to an index first, which may add a palette entry even
                // when the colour is later written to the foreground slot.
                short colorIndex = this.SetColor(value);
                FillPattern fillPattern = this.FillPattern;
                // The colour will be set to the background if no fill,
                // or is currently a background fill,
                // otherwise, a foreground fill
                if (fillPattern == FillPattern.NO_FILL || fillPattern == FillPattern.SOLID_FOREGROUND)
                {
                    // The pattern is set before the colour for a reason. From NO_FILL the pattern
                    // setter returns without moving colours, and from SOLID_FOREGROUND it returns
                    // at once, so the new index then lands in the background slot.
                    this.FillPattern = FillPattern.SOLID_FOREGROUND;
                    this.Styles.FillBackgroundColor = colorIndex;
                }
                else
                {
                    this.Styles.FillForegroundColor = colorIndex;
                }
            }
        }
        public FillPattern FillPattern
        {
            get { return (IronXL.Styles.FillPattern)this.Styles.FillPattern; }
            set
            {
                if (this.FillPattern == value)
                {
                    // Do nothing if the pattern is the same
                    return;
                }

                // The old pattern is read before writing so that the slot moves below can compare
                // the old and new patterns.
                FillPattern oldValue = this.FillPattern;
                this.Styles.FillPattern = (NPOI.SS.UserModel.FillPattern)value;
                if (oldValue == FillPattern.NO_FILL)
                {
                    return;
                }
                // For example, switching a solid fill whose background index is 10 to another
                // pattern leaves foreground 10 and background 0. A change between two non-solid
                // patterns moves nothing.
                if (oldValue == FillPattern.SOLID_FOREGROUND && value != FillPattern.SOLID_FOREGROUND)
                {
                    // If changing away from a solid fill, swap background and foreground colours
                    this.Styles.FillForegroundColor = this.Styles.FillBackgroundColor;
                    this.Styles.FillBackgroundColor = 0;
                    return;
                }
                if (oldValue != FillPattern.SOLID_FOREGROUND && value == FillPattern.SOLID_FOREGROUND)
                {
                    // If changing to a solid fill, swap foreground and background colours
                    this.Styles.FillBackgroundColor = this.Styles.FillForegroundColor;
                    this.Styles.FillForegroundColor = 0;
                    return;
                }
            }
        }
        readonly NPOI.SS.UserModel.IPatternFormatting PatternFormatting;
        readonly Func<short, string> GetColor;
        readonly Func<string, short> SetColor;
        /// <summary>
        /// Legacy workbooks resolve colours through the custom palette, and XSSF workbooks through
        /// the stylesheet's indexed colour list.
        /// </summary>
        internal XLWPatternFormatting(NPOI.SS.UserModel.IPatternFormatting patternFormatting, IronXL.WorkBook workBook)
        {
            PatternFormatting = patternFormatting;

            if (workBook.NpoiWorkbook is HSSFWorkbook hssfWorkbook)
            {
                GetColor = (colorIndex) => XLWUtilities.GetStringColor(hssfWorkbook, colorIndex);
                SetColor = (colorStr) => XLWUtilities.GetColorIndex(workBook, XLWUtilities.GetByteColor(colorStr));
            }
            else if (workBook.NpoiWorkbook is XSSFWorkbook xssfWorkbook)
            {
                GetColor = (colorIndex) => XLWUtilities.GetStringColor(xssfWorkbook, colorIndex);
                SetColor = (colorStr) => XLWUtilities.GetXssfColorIndex(workBook, XLWUtilities.GetByteColor(colorStr));
            }
        }
        internal NPOI.SS.UserModel.IPatternFormatting Styles => PatternFormatting;
    }
}
