/*
 * Colour helpers shared by the formatting wrappers convert hex strings to RGB bytes and back, and
 * map RGB values to palette indices. Legacy workbooks use the custom palette and XSSF workbooks
 * use the stylesheet's indexed colour list. Both paths read and extend the workbook's
 * InternalColourIndices set, so an index handed out once is not overwritten later. CollectColours
 * gathers the colour indices that cell styles and fonts already use.
 */
using IronXL.Drawing.Charts;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.OpenXmlFormats.Dml.Chart;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class XLWUtilities
    {
        #region Colours

        /// <summary>
        /// Returns a legacy palette index for an RGB triple, reusing an exact match or claiming the
        /// first index from 8 to 63 not in the workbook's used set.
        /// </summary>
        internal static short GetColorIndex(IronXL.WorkBook wb, byte[] color)
        {
            // The cast assumes a legacy workbook; the callers shown check for HSSFWorkbook before
            // calling.
            var palette = ((HSSFWorkbook)wb.NpoiWorkbook).GetCustomPalette();
            var cclr = palette.FindColor(color[0], color[1], color[2]);

            // Colour already present in the palette
            if (cclr != null)
                return cclr.Indexed;

            // Add a new colour to the palette
            for (short index = 0x8; index < 0x40; ++index)
            {
                // Claimed indices come from the workbook's set, not from the palette, so a slot
                // still holding a default colour can be reused.
                if (!wb.InternalColourIndices.Contains(index))
                {
                    palette.SetColorAtIndex(index, color[0], color[1], color[2]);
                    wb.InternalColourIndices.Add(index);
                    return index;
                }
            }

            // The palette is full.
            IronSoftware.Logger.Log("Excel colour palette is full.", ConsoleColor.Yellow);
            // Index 0 is returned when every slot from 8 to 63 is claimed, so callers get no
            // error.
            return 0;
        }

        internal static short GetXssfColorIndex(IronXL.WorkBook wb, byte[] color)
        {
            var stylesExternal = ((XSSFWorkbook)wb.NpoiWorkbook).GetStylesSource();
            var stylesheet = stylesExternal.GetDoc();
            var colorsheet = stylesheet.GetStyleSheet().colors;
            // A missing colors element is created and assigned back so that added colours are kept
            // in the stylesheet.
            if (colorsheet == null)
            {
                colorsheet = new CT_Colors();
            }
            
            stylesheet.GetStyleSheet().colors = colorsheet;

            // Is the colour already present in the indexedColors array
            if (colorsheet.indexedColors == null)
                colorsheet.indexedColors = new();
            // Stored entries carry a leading alpha byte, so Skip(1) compares only R, G and B; a
            // match returns its position in the list.
            var matchIndex = colorsheet.indexedColors.FindIndex(x => x.rgb.Skip(1).SequenceEqual(color));
            if (matchIndex != -1) return (short)matchIndex;

            // Add a new colour to the indexedColors
            for(var index = 0x8; index < colorsheet.indexedColors.Count; ++index)
            {
                if (!wb.InternalColourIndices.Contains((short)index))
                {
                    colorsheet.indexedColors[index] = new CT_RgbColor() { rgb = new byte[] { 0, color[0], color[1], color[2] } };
                    wb.InternalColourIndices.Add((short)index);
                    return (short)index;
                }
            }
            
            // Try to add a new colour onto the end of the indexedColors
            if (colorsheet.indexedColors.Count >= 0x40)
            { 
                // The palette is full.
                return 0;
            }
            else
            {
                // built-in slots below 8 keep their standard colours so new ones start at 8
                while (colorsheet.indexedColors.Count < 0x8)
                {
                    int slot = colorsheet.indexedColors.Count;
                    HSSFColor standard;
                    // Entries missing from the HSSF index table are filled with zero bytes.
                    HSSFColor.GetIndexHash().TryGetValue(slot + 8, out standard);
                    byte[] std = standard != null ? standard.RGB : new byte[3];
                    colorsheet.indexedColors.Add(new CT_RgbColor() { rgb = new byte[] { 0, std[0], std[1], std[2] } });
                }
                colorsheet.indexedColors.Add(new CT_RgbColor() { rgb = new byte[] { 0, color[0], color[1], color[2] } });
                // The new colour's index is its position in the list: after padding to 8 entries,
                // the first added colour gets index 8.
                var index = (short)(colorsheet.indexedColors.Count - 1);
                wb.InternalColourIndices.Add(index);
                return index;
            }
        }

        internal static byte[] GetByteColor(string colour)
        {
            // Each pair of hex digits becomes one byte, so #FF8000 gives {255, 128, 0}; an odd
            // number of digits makes the last Substring call throw.
            if (colour.StartsWith("#"))
                colour = colour.Substring(1);
            return Enumerable.Range(0, colour.Length)
                .Where(x => x % 2 == 0)
                .Select(x => Convert.ToByte(colour.Substring(x, 2), 16))
                .ToArray();
        }

        internal static string GetStringColor(byte[] color)
        {
            if (color.Length != 3)
                throw new ArgumentException("The colour must be an array of 3 bytes (R,G,B) - " + nameof(color));
            // {255, 128, 0} formats as #FF8000, with two upper-case hex digits per channel.
            return "#" + string.Format("{0:X2}{1:X2}{2:X2}", color[0], color[1], color[2]);
        }

        internal static string GetArgbStringColor(byte[] color)
        {
            if (color.Length != 4)
                throw new ArgumentException("The colour must be an array of 4 bytes (A,R,G,B) - " + nameof(color));
            return $"#{color[0]:X2}{color[1]:X2}{color[2]:X2}{color[3]:X2}";
        }

        internal static HashSet<short> CollectColours(IWorkbook wb)
        {
            HashSet<short> colourIndices = new();

            for(int i= 0; i < wb.NumberOfSheets; i++)
            {
                var sheet = wb.GetSheetAt(i);
                // The sheet sets are merged, so an index used on several sheets appears once.
                colourIndices.UnionWith(CollectColours(sheet));

            }
            return colourIndices;
        }

        internal static HashSet<short> CollectColours(ISheet ws)
        {
            HashSet<short> colorIndices = new();
            // Only rows and cells that exist are visited. Every style adds its seven border and
            // fill indices plus its font colour, default indices included.
            var rows = ws.GetRowEnumerator();
            while (rows.MoveNext())
            {
                var row = (IRow)rows.Current;
                foreach (var cell in row.Cells)
                {
                    colorIndices.Add(cell.CellStyle.BorderDiagonalColor);
                    colorIndices.Add(cell.CellStyle.BottomBorderColor);
                    colorIndices.Add(cell.CellStyle.FillBackgroundColor);
                    colorIndices.Add(cell.CellStyle.FillForegroundColor);
                    colorIndices.Add(cell.CellStyle.LeftBorderColor);
                    colorIndices.Add(cell.CellStyle.RightBorderColor);
                    colorIndices.Add(cell.CellStyle.TopBorderColor);
                    var font = cell.CellStyle.GetFont(ws.Workbook);
                    colorIndices.Add(font.Color);
                }
            }
            return colorIndices;
        }

		internal static string GetStringColor(HSSFWorkbook wb, short colourIndex)
		{
			var colour = wb.GetCustomPalette().GetColor(colourIndex);
			// Null means the palette has no colour at that index.
			if (colour == null)
				return null;
			return GetStringColor(colour.RGB);
		}

		internal static string GetStringColor(XSSFWorkbook wb, short colourIndex)
		{
            var colourSource = wb.GetStylesSource().GetDoc().GetStyleSheet().colors;
            if (colourSource != null && colourSource.indexedColors?.Count > 0)
            {
                // Null is returned when the stylesheet has no indexed colours or the index lies
                // past the end of the list; the stored alpha byte is dropped before formatting.
                if (colourIndex < colourSource.indexedColors.Count)
                    return GetStringColor(colourSource.indexedColors[colourIndex].rgb.Skip(1).ToArray());
            }

            return null;
		}
		#endregion
	}
}
