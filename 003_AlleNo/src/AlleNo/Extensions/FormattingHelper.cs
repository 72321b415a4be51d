using System;
using System.Collections.Generic;
using System.Linq;
using IronXL;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using IronXL.Xml.Spreadsheet;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Palette helpers shared by the xls and xlsx paths; both record the indexes they hand out in
    /// the workbook's UsedColorIndexes.
    /// </summary>
    internal static class FormattingHelper
    {
        /// <summary>
        /// Returns the palette index of the given color, adding the color
        /// at the first free custom index when it is not in the palette yet.
        /// This method does not take Alpha into consideration
        /// </summary>
        /// <param name="workbook"></param>
        /// <param name="rgb"></param>
        /// <returns></returns>
        internal static short GetHssfColorIndex(WorkBook workbook, byte[] rgb)
        {
            HSSFPalette palette = ((HSSFWorkbook) workbook.NpoiWorkbook).GetCustomPalette();

            // Only the first three bytes are compared, so a longer ARGB array is treated by its
            // first three bytes.
            HSSFColor existingColor = palette.FindColor(rgb[0], rgb[1], rgb[2]);
            // Check if color already exist
            if (existingColor != null)
            {
                return existingColor.Indexed;
            }

            // get the first available custom index
            for (short i = 11; i <= 63; i++)
            {
                if (!workbook.UsedColorIndexes.Contains(i))
                {
                    palette.SetColorAtIndex(i, rgb[0], rgb[1], rgb[2]);
                    workbook.UsedColorIndexes.Add(i);
                    return i;
                }
            }

            // When every index from 11 to 63 is taken, 0 is returned instead of an exception.
            IronSoftware.Logger.Log("No index is available to set color", ConsoleColor.Magenta);
            return 0;
        }

        internal static short GetXssfColorIndex(WorkBook workbook, byte[] rgb)
        {
            XSSFWorkbook xssfWorkbook = workbook.NpoiWorkbook as XSSFWorkbook;
            StyleSheetDocument styleSheet = xssfWorkbook.GetStylesSource().GetDoc();
            CT_Colors colors = styleSheet.GetStyleSheet().colors;
            if (colors == null)
            {
                colors = new CT_Colors();
            }
            // The colours block is assigned back so a newly made one is attached to the
            // stylesheet.
            styleSheet.GetStyleSheet().colors = colors;
            // Check if color already exist
            if (colors.indexedColors == null)
            {
                colors.indexedColors = new List<CT_RgbColor>();
            }
            // Stored colours carry a leading byte before RGB, so it is skipped before comparing
            // against the three given bytes.
            var existingIndex = colors.indexedColors.FindIndex(r => r.rgb.Skip(1).SequenceEqual(rgb));
            if (existingIndex != -1)
            {
                return (short) existingIndex;
            }

            // get the first available custom index

            short index;
            // Existing slots from index 11 on are reused before the list grows.
            for (index = 11; index < colors.indexedColors.Count; index++)
            {
                if (!workbook.UsedColorIndexes.Contains(index))
                {
                    colors.indexedColors[index] =
                        new CT_RgbColor {rgb = new[] {(byte) 0, rgb[0], rgb[1], rgb[2]}};
                    workbook.UsedColorIndexes.Add(index);
                    return index;
                }
            }

            // Once the list holds 63 or more entries no new colour is added and 0 is returned.
            if (colors.indexedColors.Count >= 63)
            {
                return 0;
            }

            // built-in slots below 11 keep their standard colours so new ones start at 11
            while (colors.indexedColors.Count < 11)
            {
                int slot = colors.indexedColors.Count;
                HSSFColor standard;
                HSSFColor.GetIndexHash().TryGetValue(slot < 8 ? slot + 8 : slot, out standard);
                byte[] std = standard != null ? standard.RGB : new byte[3];
                colors.indexedColors.Add(new CT_RgbColor {rgb = new[] {(byte) 0, std[0], std[1], std[2]}});
            }

            // add a new one if no index found
            colors.indexedColors.Add(new CT_RgbColor {rgb = new[] {(byte) 0, rgb[0], rgb[1], rgb[2]}});
            index = (short) (colors.indexedColors.Count - 1);
            workbook.UsedColorIndexes.Add(index);
            return index;
        }

        internal static byte[] HexToBytes(this string hex)
        {
            if (hex.StartsWith("#"))
            {
                hex = hex.Substring(1);
            }

            // Two hex digits make one byte, e.g. "#FF8000" gives 255, 128, 0; an odd length throws
            // on the last substring.
            var bytes = Enumerable.Range(0, hex.Length)
                .Where(x => (x)%2 == 0)
                .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                .ToArray();

            return bytes;
        }

        internal static string ToRgbHex(this byte[] bytes)
        {
            if (bytes.Length != 3)
            {
                throw new ArgumentException("Expected byte[3] argb");
            }

            // Formats three bytes as uppercase hex, e.g. 255, 128, 0 gives "#FF8000".
            return "#" + string.Format("{0:X2}{1:X2}{2:X2}", bytes[0], bytes[1], bytes[2]);
        }

        internal static string ToArgbHex(this byte[] bytes)
        {
            if (bytes.Length != 4)
            {
                throw new ArgumentException("Expected byte[4] argba");
            }

            return "#" + string.Format("{0:X2}{1:X2}{2:X2}{3:X2}", bytes[0], bytes[1], bytes[2], bytes[3]);
        }

        /// <summary>
        /// Gets the diff colors.
        /// </summary>
        ///
        /// <param name="workbook">The workbook.</param>
        ///
        /// <returns>
        /// The diff colors.
        /// </returns>
        internal static HashSet<short> getDiffColors(NPOI.SS.UserModel.IWorkbook workbook)
        {
            var colors = new HashSet<short>();
            // for all sheets in the workbook
            for (var i = 0; i < workbook.NumberOfSheets; i++)
            {
                var sheet = workbook.GetSheetAt(i);
                // Sheet sets are merged, so each colour index appears once however often it is
                // used.
                colors.UnionWith(getDiffColors(sheet));
            }

            return colors;
        }

        /// <summary>
        /// Gets the diff colors.
        /// </summary>
        ///
        /// <param name="sheet">The sheet.</param>
        ///
        /// <returns>
        /// The diff colors.
        /// </returns>
        internal static HashSet<short> getDiffColors(NPOI.SS.UserModel.ISheet sheet)
        {
            var colors = new HashSet<short>();
            var rows = sheet.GetRowEnumerator();
            while (rows.MoveNext())
            {
                var row = (IRow) rows.Current;

                foreach (var cell in row.Cells)
                {
                    // Border, fill and font colour indexes are all collected, so an index used by
                    // any of them counts as taken.
                    colors.Add(cell.CellStyle.BorderDiagonalColor);
                    colors.Add(cell.CellStyle.BottomBorderColor);
                    colors.Add(cell.CellStyle.FillBackgroundColor);
                    colors.Add(cell.CellStyle.FillForegroundColor);
                    colors.Add(cell.CellStyle.LeftBorderColor);
                    colors.Add(cell.CellStyle.RightBorderColor);
                    colors.Add(cell.CellStyle.TopBorderColor);
                    var font = cell.CellStyle.GetFont(sheet.Workbook);
                    colors.Add(font.Color);
                }
            }

            return colors;
        }

        /// <summary>
        /// Gets the color HEX.
        /// </summary>
        /// 
        /// <param name="colorIndex">The color index.</param>
        /// <param name="workbook">The workbook.</param>
        ///
        /// <returns>
        /// The color HEX.
        /// </returns>
        internal static string getColorHex(NPOI.HSSF.UserModel.HSSFWorkbook workbook, short colorIndex)
        {
            // Any alpha is dropped; the palette colour is returned as "#RRGGBB", or null when the
            // palette has no entry for the index.
            return workbook.GetCustomPalette().GetColor(colorIndex)?.RGB.ToRgbHex();
        }

        /// <summary>
        /// Gets the color HEX.
        /// </summary>
        /// 
        /// <param name="colorIndex">The color index.</param>
        /// <param name="workbook">The workbook.</param>
        ///
        /// <returns>
        /// The color HEX.
        /// </returns>
        internal static string getColorHex(NPOI.XSSF.UserModel.XSSFWorkbook workbook, short colorIndex)
        {
            var colors = workbook.GetStylesSource().GetDoc().GetStyleSheet().colors;
            // Null means the stylesheet has no custom indexed colours or the index lies past their
            // end.
            if (colors?.indexedColors == null || colors.indexedColors.Count == 0)
            {
                return null;
            }

            if (colorIndex >= colors.indexedColors.Count)
            {
                return null;
            }

            // The leading byte is skipped so the RGB part alone is formatted.
            return colors.indexedColors[colorIndex].rgb.Skip(1).ToArray().ToRgbHex();
        }
    }
}
