using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using IronXL.Logging;
using IronXL.Xml.Spreadsheet;

namespace IronXL.Extensions
{
    /// <summary>
    /// Extensions method for Formatting
    /// </summary>
    internal static class Formatting
    {
        /// <summary>
        /// Registers a colour in the color palette and return the index.
        /// If the color is already being used then the index is just returned.
        /// </summary>
        internal static short RegisterColour(WorkBook book, byte[] colorRgb)
        {
            // Only valid for legacy XLS workbooks; the cast throws for any other workbook type.
            var palette = ((HSSFWorkbook) book.WorkBook).GetCustomPalette();
            // Reuse an existing palette slot with the exact same RGB so repeated calls for one
            // colour never consume extra indices.
            var color = palette.FindColor(colorRgb[0], colorRgb[1], colorRgb[2]);
            if (color != null)
                return color.Indexed;

            // Slots 8 to 63 are the ones this method overwrites; the first free one is taken, so
            // after 56 distinct colours the scan ends without a match.
            for (short i = 8; i < 0x40/*64*/; i += 1)
            {
                // The workbook's own set records which indices are already claimed, so a slot
                // holding another custom colour is never overwritten.
                if (!book.WorkBook.Contains(i))
                {
                    // color hasn't been used in this workbook yet, but may be defined or used by builtin styles
                    // regardless, let's mark it as used and reset it to our color
                    book.WorkBook.Add(i);
                    // The claim is recorded before the palette entry is changed, so the slot is
                    // marked used even if the colour later differs.
                    palette.SetColorAtIndex(i, colorRgb[0], colorRgb[1], colorRgb[2]);
                    return i;
                }
            }

            Logger.Log("All available colors have already been used in this workbook");
            // Zero is returned when no slot is free; callers get that index rather than an
            // exception.
            return 0;
        }

        ///<summary>
        /// Create a XSSFColor instance from provided colour
        ///</summary>
        /// <param name="book"></param>
        /// <param name="colorRgb"></param>
        /// <returns></returns>
        internal static short RegisterXSSFColour(WorkBook book, byte[] colorRgb)
        {
            // Only valid for XLSX workbooks; with another type the as-cast yields null and this
            // line throws.
            var styleDoc = (book.WorkBook as XLSXWorkBook).GetXSSFWorkBook().GetStylesSourceAsXml();
            var colors = styleDoc.GetStyleSheet().colors;
            // A stylesheet without a colors element gets one created and attached, so later writes
            // persist in the styles document.
            colors = colors ?? new IronXL.Xml.Spreadsheet.CT_Colors();
            styleDoc.GetStyleSheet().colors = colors;
            colors.indexedColors = colors.indexedColors ?? new List<CT_RgbColor>();

            // First check if we have pre-defined color
            // or newly added custom color
            var index = colors.indexedColors.FindIndex(p => p.rgb.Skip(1).SequenceEqual(colorRgb));
            if (index != -1)
                return (short)index;

            // Go thru all colors and return an index of unused color
            for (short i = 8; i < colors.indexedColors.Count; i += 1)
            {
                if (!book.WorkBook.Contains(i))
                {
                    colors.indexedColors[i] = new CT_RgbColor { rgb = new byte[] { 0, colorRgb[0], colorRgb[1], colorRgb[2] } } ;
                    book.WorkBook.Add(i);
                    return i;
                }
            }

            // If all pre-defined and added colors are used
            // and colors collection is not yet reached its limit add a new color at the end
            if (colors.indexedColors.Count < 64)
            {
                // built-in slots below 8 keep their standard colours so new ones start at 8
                while (colors.indexedColors.Count < 8)
                {
                    int slot = colors.indexedColors.Count;
                    NPOI.HSSF.Util.HSSFColor standard;
                    NPOI.HSSF.Util.HSSFColor.GetIndexHash().TryGetValue(slot + 8, out standard);
                    byte[] std = standard != null ? standard.RGB : new byte[3];
                    colors.indexedColors.Add(new CT_RgbColor { rgb = new byte[] { 0, std[0], std[1], std[2] } });
                }
                colors.indexedColors.Add(new  CT_RgbColor { rgb = new byte[] { 0, colorRgb[0], colorRgb[1], colorRgb[2] }});
                var colorIndex = (short)(colors.indexedColors.Count - 1);
                book.WorkBook.Add(colorIndex);
                return colorIndex;
            }

            return 0;
        }

        /// <summary>
        /// Gets the string representation of the HTML color, ie "#AABBCC"
        /// </summary>
        internal static string GetHTMLColor(HSSFWorkbook xlw, short index) 
        {
            // Palette colours are 3-byte RGB, which the byte overload requires.
            var color = xlw.GetCustomPalette().GetColor(index);
            if (color == null)
                return null;
            return GetHTMLColor(color.RGB);
        }
        /// <summary>
        /// Gets the string representation of the HTML color, ie "#AABBCC"
        /// If index is not found or is out of bounds null is returned
        /// </summary>
        internal static string GetHTMLColor(XLSXWorkBook xlw, short index)
        {
            var colors = xlw.GetXSSFWorkBook().GetStylesSourceAsXml().GetStyleSheet().colors;
            // Null is returned for a missing, empty or too-short list, so callers must handle a
            // null colour text.
            if (colors?.indexedColors == null || colors.indexedColors.Count == 0 ||
                index >= colors.indexedColors.Count)
                return null;

            // Drops the alpha byte so the 3-byte overload accepts it; an entry with fewer than
            // four bytes throws there.
            return GetHTMLColor(colors.indexedColors[index].rgb.Skip(1).ToArray());
        }
        /// <summary>
        /// Gets the string representation of the HTML color, ie "#AABBCC"
        /// </summary>
        internal static string GetHTMLColor(byte[] colorRgb)
        {
            // Only exactly 3 bytes are accepted; for example { 170, 187, 204 } gives "#AABBCC".
            if (colorRgb.Length == 3)
                return string.Format("#{0:X2}{1:X2}{2:X2}", colorRgb[0], colorRgb[1], colorRgb[2]);

            throw new ArgumentException("Wrong number of bytes in source");
        }

        /// <summary>
        /// Convert string is provided HTML representation '#AABBCC' to bytes array, raises an exception if invalid input
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        internal static byte[] GetColorRgb(string color)
        {
            // Remove the leading # from the string
            if (color.StartsWith("#"))
                color = color.Substring(1);

            // Takes two hex digits per byte: "AABBCC" gives { 170, 187, 204 }. An odd length makes
            // the last Substring throw, as does a non-hex digit.
            return Enumerable.Range(0, color.Length).Where(x=> x % 2 == 0).Select(i => Convert.ToByte(color.Substring(i,2), 16)).ToArray();
        }

        /// <summary>
        /// Get the string HTML representation of the specified color with the alpha part included, ie "FFAABBCC"
        /// </summary>
        internal static string GetHTMLColorAlpha(byte[] colorRgb)
        {
            // Needs exactly 4 bytes, alpha first: { 255, 170, 187, 204 } gives "FFAABBCC", with no
            // leading '#'.
            if (colorRgb.Length == 4)
                return string.Format("{0:X2}{1:X2}{2:X2}{3:X2}", colorRgb[0], colorRgb[1], colorRgb[2], colorRgb[3]);

            throw new ArgumentException("Wrong number of bytes in source");
        }

        /// <summary>
        /// Returns a collection of template border colors in this workbook
        /// </summary>
        internal static HashSet<short> GetUsedBorderColours(IWorkbook wb)
        {
            var usedColours = new HashSet<short>();

            for (int i = 0; i < wb.NumberOfSheets; i++)
            {
                var sheet = wb.GetSheetAt(i);
                usedColours.UnionWith(GetUsedBorderColours(sheet));
            }
            return usedColours;
        }

        /// <summary>
        /// Returns a collection of template border colors in this sheet
        /// </summary>
        internal static HashSet<short> GetUsedBorderColours(ISheet sheet)
        {
            var usedColours = new HashSet<short>();
            
            // Only rows and cells that exist are visited, so empty cells add nothing to the set.
            var rows = sheet.GetRowEnumerator();
            while (rows.MoveNext())
            {
                var row = (IRow) rows.Current;
                
                foreach (var cell in row.Cells)
                {
                    usedColours.Add(cell.CellStyle.BorderDiagonalColor);
                    usedColours.Add(cell.CellStyle.TopBorderColor);
                    usedColours.Add(cell.CellStyle.RightBorderColor);
                    usedColours.Add(cell.CellStyle.LeftBorderColor);
                    usedColours.Add(cell.CellStyle.BottomBorderColor);
                    
                    // Also collects the differential style's border colour, and the fill colours
                    // below, so all colours the cell references are reported.
                    var style = cell.CellStyle.GetRCDifferentialStyle(sheet.Workbook);
                    usedColours.Add(style.BorderColor);
                    
                    usedColours.Add(cell.CellStyle.FillForegroundColor);
                    usedColours.Add(cell.CellStyle.FillBackgroundColor);
                    
                }
            }

            return usedColours;
        }
    }
}
