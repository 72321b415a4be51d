using System;
using System.Collections.Generic;
using System.Linq;
using IronXL.Logging;
using IronXL.Xml.Spreadsheet;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace IronXL.Extensions
{
    /// <summary>
    /// Collection of helper methods to use with NPOI library.
    /// </summary>
    internal static partial class UsingNPOI
    {
        /// <summary>
        /// Retrieves the palette index of the specified color in an XL file with extension .xls.
        /// If the color is not in the workbook's palette yet, it is written into the first
        /// custom palette slot that is not in use.
        /// </summary>
        /// <param name="workbook">the workbook to work on</param>
        /// <param name="color">the color as a byte array consisting of RGB in that order, where each byte ranges from 0 to 255</param>
        /// <returns>the index of the color in the palette, or 0 if no free palette slot is left</returns>
        internal static short MatchIndexedColor(WorkBook workbook, byte[] color)
        {
            HSSFPalette palette = ((HSSFWorkbook)workbook.InnerWorkbook).GetCustomPalette();
            HSSFColor match = palette.FindColor(color[0], color[1], color[2]);
            if (match != null)
                return match.Indexed;
            for (short idx = 8; idx < 64; ++idx)
            {
                if (!workbook.UsedColorIndexes.Contains(idx))
                {
                    palette.SetColorAtIndex(idx, color[0], color[1], color[2]);
                    workbook.UsedColorIndexes.Add(idx);
                    return idx;
                }
            }
            Logger.Log("Failed to match indexed color in XLS file");
            return 0;
        }

        /// <summary>
        /// Retrieves the index of the specified color from an XL file with extension .xlsx.
        /// The color is added to the palette in the appropriate place if necessary.
        /// </summary>
        /// <param name="workbook">the workbook to work on</param>
        /// <param name="color">the color as a byte array consisting of RGB in that order, where each byte ranges from 0 to 255</param>
        /// <returns>the index of the specified color in the workbook, or 0 if the palette is full</returns>
        internal static short MatchIndexedColorXlsx(WorkBook workbook, byte[] color)
        {
            var document = (workbook.InnerWorkbook as XSSFWorkbook).GetStylesSource().GetStyleSheetDocument();
            var edoc = document.GetStyleSheet();
            var background = edoc.colors ?? new CT_Colors();
            var edoc2 = document.GetStyleSheet();
            edoc2.colors = background;
            background.indexedColors = background.indexedColors ?? new List<CT_RgbColor>();

            int pidx = background.indexedColors.FindIndex(c => c.rgb.Skip(1).SequenceEqual(color));
            if (pidx != -1)
                return (short)pidx;
            short idx;
            for (idx = 8; idx < background.indexedColors.Count; ++idx)
            {
                if (!workbook.UsedColorIndexes.Contains(idx))
                {
                    background.indexedColors[idx] = new CT_RgbColor
                    {
                        rgb = new byte[] { 0, color[0], color[1], color[2] },
                    };
                    workbook.UsedColorIndexes.Add(idx);
                    return idx;
                }
            }

            // built-in slots below 8 keep their standard colours so new ones start at 8
            while (background.indexedColors.Count < 8)
            {
                int slot = background.indexedColors.Count;
                HSSFColor standard;
                HSSFColor.GetIndexHash().TryGetValue(slot + 8, out standard);
                byte[] std = standard != null ? standard.RGB : new byte[3];
                background.indexedColors.Add(new CT_RgbColor { rgb = new byte[] { 0, std[0], std[1], std[2] } });
            }

            if (background.indexedColors.Count < 64)
                background.indexedColors.Add(new CT_RgbColor
                {
                    rgb = new byte[] { 0, color[0], color[1], color[2] },
                });
            else
                return 0;
            idx = (short)(background.indexedColors.Count - 1);
            workbook.UsedColorIndexes.Add(idx);
            return idx;
        }

        /// <summary>
        /// Converts a hex string in format RRGGBB (optionally starting with '#') to a byte array.
        /// </summary>
        /// <param name="hex">the hex string</param>
        /// <returns>the bytes in order, with each value ranging from 0 to 255</returns>
        internal static byte[] HexStringToByteArray(string hex)
        {
            if (hex.StartsWith("#"))
                hex = hex.Substring(1);

            return Enumerable.Range(0, hex.Length)
                .Where(i => i % 2 == 0)
                .Select(i => Convert.ToByte(hex.Substring(i, 2), 16))
                .ToArray();
        }

        /// <summary>
        /// Converts an RGB byte array to an uppercase html string of #RRGGBB.
        /// </summary>
        /// <param name="rgb">three bytes in the order RGB, each ranging from 0 to 255</param>
        /// <returns>the html string of the color</returns>
        internal static string GetHash(byte[] rgb)
        {
            if (rgb.Length == 3)
                return $"#{rgb[0]:X2}{rgb[1]:X2}{rgb[2]:X2}";
            throw new ArgumentException("Must be 3 or 4 bytes long");
        }

        /// <summary>
        /// Converts a four-byte color array to a lowercase html string in format "rgba(r, g, b, a)".
        /// </summary>
        /// <param name="argb">four bytes, each ranging from 0 to 255</param>
        /// <returns>the html string of the color with an alpha component</returns>
        internal static string GetAlphaHash(byte[] argb)
        {
            if (argb.Length == 4)
                return FormattableString.Invariant($"rgba({argb[0]}, {argb[1]}, {argb[2]}, {argb[3] / 255.0:#0.##})");
            throw new ArgumentException("Must be 3 or 4 bytes long");
        }

        /// <summary>
        /// Returns a set of all the colors used in any of the sheets in the specified workbook.
        /// </summary>
        /// <param name="workbook">the workbook whose sheets are scanned</param>
        /// <returns>the indexes of all cell background colors</returns>
        internal static HashSet<short> GetAllCellBackgroundColors(IWorkbook workbook)
        {
            HashSet<short> colors = new HashSet<short>();
            for (int sheetid = 0; sheetid < workbook.NumberOfSheets; ++sheetid)
            {
                var sheet = workbook.GetSheetAt(sheetid);
                colors.UnionWith(GetAllCellBackgroundColors(sheet));
            }

            return colors;
        }

        /// <summary>
        /// Converts an indexed color to an RGB html string.
        /// Beware that the returned string is uppercase.
        /// </summary>
        /// <param name="workbook">the XLS file</param>
        /// <param name="index">the index of the color</param>
        /// <returns>the html string of the color in #RRGGBB format, in uppercase</returns>
        internal static string LookupColor(HSSFWorkbook workbook, short index)
        {
            var color = workbook.GetCustomPalette().GetColor(index);
            if (color == null)
                return null;
            return GetHash(color.RGB);
        }

        /// <summary>
        /// Converts an indexed color of an XLSX file to an RGB html string.
        /// Beware that the returned string is uppercase.
        /// </summary>
        /// <param name="workbook">the XLSX file</param>
        /// <param name="index">the index of the color</param>
        /// <returns>the html string of the color in #RRGGBB format, or null if no color is found</returns>
        internal static string LookupAlphaColor(XSSFWorkbook workbook, short index)
        {
            var colors = workbook.GetStylesSource().GetStyleSheetDocument().GetStyleSheet().colors;

            if (colors != null &&
                colors.indexedColors != null &&
                colors.indexedColors.Count != 0 &&
                index < colors.indexedColors.Count)
                return GetHash(colors.indexedColors[index].rgb.Skip(1).ToArray());

            return null;
        }
    }
}
