/*
 * Converts colors between hex strings, RGB byte arrays and workbook color indices, and collects
 * the color indices that cell styles use. HSSF workbooks keep colors in a custom palette, and XSSF
 * workbooks keep them in the style sheet's indexed-color list. GetColorIdx and GetXSSFColorIdx
 * reuse a matching entry or claim a free slot from index 8 upward. Each claimed slot is recorded
 * in the WorkBook's _customColors set so later calls do not hand it out again. The pattern and
 * font wrappers call these helpers when a color property is read or written.
 */
namespace AlleNo.Extensions
{
    using IronXL;
    using NPOI.HSSF.Util;
    using NPOI.HSSF.UserModel;
    using NPOI.OpenXmlFormats.Spreadsheet;
    using NPOI.SS.UserModel;
    using NPOI.XSSF.UserModel;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Extension methods for <see cref="IronXL.WorkBook"/>. 
    /// </summary>
    internal static class WorkBookExtension
    {
        /// <summary>
        /// Retrieve the index of the color in the custom palette.
        /// </summary>
        internal static short GetColorIdx(WorkBook workbook, byte[] rgb)
        {
            // The cast requires an HSSF workbook; any other workbook makes it throw
            // InvalidCastException.
            HSSFPalette palette = ((HSSFWorkbook)workbook._workbook).GetCustomPalette();
            HSSFColor hssfColor = palette.FindColor(rgb[0], rgb[1], rgb[2]);
            if (hssfColor != null)
            {
                return hssfColor.Indexed;
            }
            //if no existing one found
            for (short idx = 8; idx < 64; idx++)
            {
                // Slots 8 to 63 are tried in order, and the first one not already claimed is
                // overwritten with the new color, so at most 56 colors can be added this way.
                if (!workbook._customColors.Contains(idx))
                {
                    palette.SetColorAtIndex(idx, rgb[0], rgb[1], rgb[2]);
                    workbook._customColors.Add(idx);
                    return idx;
                }
            }

            IronSoftware.Logger.Log("Exceed max(around 40 in HSSF workbook) number of custom colors, return default color", ConsoleColor.Red);
            return 0;
        }

        internal static short GetXSSFColorIdx(WorkBook workBook, byte[] rgb)
        {
            var stylesSoucrce = (workBook._workbook as XSSFWorkbook).GetStylesSource();
            var document = stylesSoucrce.GetDoc();

            CT_Colors colors = document.GetStyleSheet().colors;
            if (colors == null)
            {
                colors = new CT_Colors();
            }

            document.GetStyleSheet().colors = colors;
            // The colors element and its indexed list are created on first use and attached to the
            // style sheet.
            colors.indexedColors = colors.indexedColors ?? new List<CT_RgbColor>();

            // Stored entries carry a leading byte before R, G and B, so that byte is skipped when
            // comparing; a match returns its list position as the index.
            int idx = colors.indexedColors.FindIndex(x => x.rgb.Skip(1).SequenceEqual(rgb));
            if (idx != -1)
            {
                return (short)idx;
            }

            // A slot from 8 up to the current list length that is not yet claimed is overwritten
            // in place with the new color.
            for (short ii = 8; ii < colors.indexedColors.Count; ii++)
            {
                if (!workBook._customColors.Contains(ii))
                {
                    colors.indexedColors[ii] = new CT_RgbColor() { rgb = new byte[] { 0, rgb[0], rgb[1], rgb[2] } };
                    workBook._customColors.Add(ii);
                    return ii;
                }
            }

            // Reaching here means every slot from 8 up is claimed; once the list holds 64 entries,
            // index 0 is returned.
            if (colors.indexedColors.Count >= 64)
            {
                return 0;
            }

            // built-in slots below 8 keep their standard colours so new ones start at 8
            while (colors.indexedColors.Count < 8)
            {
                // Slots below 8 are filled from NPOI's HSSF color table at slot plus 8, or with
                // zero bytes where that table has no entry. For an empty list this adds 8 entries,
                // so the new color lands at index 8.
                int slot = colors.indexedColors.Count;
                HSSFColor standard;
                HSSFColor.GetIndexHash().TryGetValue(slot + 8, out standard);
                byte[] std = standard != null ? standard.RGB : new byte[3];
                colors.indexedColors.Add(new CT_RgbColor { rgb = new byte[] { 0, std[0], std[1], std[2] } });
            }

            colors.indexedColors.Add(new CT_RgbColor { rgb = new byte[] { 0, rgb[0], rgb[1], rgb[2] } });
            short newIdx = (short)(colors.indexedColors.Count - 1);
            workBook._customColors.Add(newIdx);
            return newIdx;
        }

        /// <summary>
        /// Convert a hex string to byte array in R,G,B format.
        /// </summary>
        /// <returns>The byte array in R,G,B format.</returns>
        internal static byte[] ConvertHexColorIntoRGB(string color)
        {
            // A leading "#" is dropped and each pair of hex digits becomes one byte, so "#FF8000"
            // yields 255, 128, 0; an odd digit count makes the last Substring throw.
            if (color.StartsWith("#"))
            {
                color = color.Substring(1);
            }
            return Enumerable.Range(0, color.Length)
                 .Where(x => x % 2 == 0)
                 .Select(x => Convert.ToByte(color.Substring(x, 2), 16))
                 .ToArray();
        }

        /// <summary>
        /// Convert byte array in R,G,B format to hex string.
        /// </summary>
        /// <returns>The string start with "#".</returns>
        internal static string ConvertByteArrayIntoRGB(byte[] rgb)
        {
            if (rgb.Length != 3)
            {
                throw new ArgumentException("The Length of paramerter must be 3");
            }
            // For example 255, 128, 0 becomes "#FF8000".
            return "#" + $"{rgb[0]:X2}{rgb[1]:X2}{rgb[2]:X2}";
        }

        internal static string ConvertByteArrayIntoARGB(byte[] rgb)
        {
            if (rgb.Length != 4)
            {
                throw new ArgumentException("The Length of paramerter must be 3");
            }
            // Four bytes give eight hex digits in stored order, so 255, 0, 0, 255 becomes
            // "#FF0000FF".
            return "#" + $"{rgb[0]:X2}{rgb[1]:X2}{rgb[2]:X2}{rgb[3]:X2}";
        }

        /// <summary>
        /// Get all the colors in the workbook.
        /// </summary>
        internal static HashSet<short> GetColors(NPOI.SS.UserModel.IWorkbook workbook)
        {
            HashSet<short> colors = new HashSet<short>();
            for (int i = 0; i < workbook.NumberOfSheets; i++)
            {
                var sheet = workbook.GetSheetAt(i);
                colors.UnionWith(GetColors(sheet));
            }

            return colors;
        }

        internal static HashSet<short> GetColors(ISheet sheet)
        {
            HashSet<short> colors = new HashSet<short>();
            var rowEnumerator = sheet.GetRowEnumerator();
            while (rowEnumerator.MoveNext())
            {
                var row = ((IRow)rowEnumerator.Current);
                foreach (var cell in row.Cells)
                {
                    // Cells without a style are skipped. For each styled cell, its seven border
                    // and fill color indices and its font color are added.
                    if (cell == null || cell.CellStyle == null)
                    {
                        continue;
                    }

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

        internal static string ConvertIndexIntoRGB(HSSFWorkbook workbook, short index)
        {
            var color = workbook.GetCustomPalette().GetColor(index);
            if (color == null)
            {
                return null;
            }
            return ConvertByteArrayIntoRGB(color.RGB);
        }

        internal static string ConvertIndexIntoRGB(XSSFWorkbook workbook, short index)
        {
            var colors = workbook.GetStylesSource().GetDoc().GetStyleSheet().colors;
            // A missing or empty indexed list, or an index past its end, yields null rather than a
            // color.
            if (colors == null || colors.indexedColors == null || colors.indexedColors.Count == 0)
            {
                return null;
            }

            if (index >= colors.indexedColors.Count)
            {
                return null;
            }

            // The leading byte is dropped to leave the three RGB bytes that
            // ConvertByteArrayIntoRGB requires.
            return ConvertByteArrayIntoRGB(colors.indexedColors[index].rgb.Skip(1).ToArray());
        }
    }
}
