using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IronXL.Xml.Spreadsheet;
using NPOI.HSSF.Record;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.HPSF;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;


namespace IronXL.Extensions
{
    /// <summary>
    /// Internal Extensions. Provides Helper functions rerlated to ICellStyle object.
    /// </summary>
    internal static class CellStyleExtensions
    {
        #region Color index

        /// <summary>
        /// Returns the color index in xls palette (maximum number of colors is 56) for a given color
        /// </summary>
        /// <param name="rgb">RGB color value as byte array</param>
        /// <returns>Color index</returns>
        internal static short AddColorToXlsPalette(WorkBook wb, byte[] rgb)
        {
            // The cast assumes the workbook is in the old xls format; any other kind throws
            // InvalidCastException. Only rgb[0] to rgb[2] are read, so rgb needs at least three
            // bytes.
            var palette = ((HSSFWorkbook)wb._workbookInternal).GetCustomPalette();

            // try to find exact color in palette. If it is found we can return it's index
            HSSFColor exactColor = palette.FindColor(rgb[0], rgb[1], rgb[2]);
            if (exactColor != null)
                return exactColor.Indexed;

            // color not found. if possibe, set one new color in palette and return it's index
            for (short i = 9; i < 64; i++)
            {
                // Slots listed in _usedColorIndexes are skipped, so a colour already placed there
                // is not overwritten.
                if (wb._usedColorIndexes.Contains(i))
                    continue;

                palette.SetColorAtIndex(i, rgb[0], rgb[1], rgb[2]);
                // Recording the slot before returning stops the next call from handing out the
                // same index.
                wb._usedColorIndexes.Add(i);
                return i;
            }

            // When every index from 9 to 63 is taken, the colour is not stored and callers get 0
            // instead of an error.
            Logging.Logger.Log("Too many colors in one WorkBook. Maximum number of colors is 64");

            // all of palette is used. return the default color index
            return 0;
        }

        /// <summary>
        /// Returns the color index for xlsx file (there is no palette limitation like for xls).
        /// Please keep in mind that the first 64 colors in xlsx are the same as in xls
        /// </summary>
        /// <param name="rgb">RGB color value as byte array</param>
        /// <returns>Color index</returns>
        internal static short AddColorToXlsxPalette(WorkBook wb, byte[] rgb)
        {
            // The cast assumes the workbook is in the xlsx format; any other kind throws
            // InvalidCastException.
            var stylesDoc = ((XSSFWorkbook)wb._workbookInternal).GetStylesSource().GetDoc();

            var  colors = stylesDoc.GetStyleSheet().colors;
            // A stylesheet may have no colors element or no indexed list; both are created here so
            // new entries have somewhere to go.
            if (colors == null)
            {
                colors = new CT_Colors();
                stylesDoc.GetStyleSheet().colors = colors;
            }
            if (colors.indexedColors == null)
            {
                colors.indexedColors = new List<CT_RgbColor>();
            }

            //try to find exact color
            var index = colors.indexedColors.FindIndex(x => x.rgb.Skip(1).SequenceEqual(rgb));
            // Stored entries have a leading byte before the RGB, so after Skip(1) only a
            // three-byte rgb can match. The colour index is the entry's position in the list.
            if (index != -1)
                return (short)index;

            // loop from 9th index because the first 8 colors in indexedColors are the same for xls.
            // even if color is not found in indexedColors we may already have some other colors in our palette
            // we can reuse them
            for (short i = 9; i < colors.indexedColors.Count; i++)
            {
                // Slots already handed out are left alone; only entries nobody has claimed are
                // overwritten.
                if (wb._usedColorIndexes.Contains(i))
                    continue;

                // we found unused color from palette. Reuse it for new color and return it's index
                colors.indexedColors[i] = new CT_RgbColor { rgb = new byte[] { 0, rgb[0], rgb[1], rgb[2] } };
                wb._usedColorIndexes.Add(i);

                return i;
            }

            // The list is capped at 64 entries; past that, 0 is returned and the colour is not
            // stored.
            if (colors.indexedColors.Count >= 64)
                return 0; //no free space. Color is not added.

            // built-in slots below 9 keep their standard colours so new ones start at 9
            while (colors.indexedColors.Count < 9)
            {
                int slot = colors.indexedColors.Count;
                HSSFColor standard;
                HSSFColor.GetIndexHash().TryGetValue(slot < 8 ? slot + 8 : slot, out standard);
                byte[] std = standard != null ? standard.RGB : new byte[3];
                colors.indexedColors.Add(new CT_RgbColor { rgb = new byte[] { 0, std[0], std[1], std[2] } });
            }

            // current colors count in palette is less that maximum value. We can add one new color
            colors.indexedColors.Add(new CT_RgbColor { rgb = new byte[] { 0, rgb[0], rgb[1], rgb[2] } });
            // The new colour's index is its list position. With 20 entries before the add, it gets
            // index 20.
            var indexAdded = (short)(colors.indexedColors.Count - 1);
            wb._usedColorIndexes.Add(indexAdded);

            return indexAdded;
        }


        /// <summary>
        /// Convert provided HEX string to byte array
        /// </summary>
        /// <param name="hexString">Hex string color to convert</param>
        /// <returns>byte array that contains RGB(A) colors</returns>
        internal static byte[] StringToByteArray(string hexString)
        {
            // The '#' is optional. Each pair of hex digits becomes one byte, so "#FF8000" gives
            // {0xFF, 0x80, 0x00}. An odd digit count makes the last Substring throw, and non-hex
            // text makes Convert.ToByte throw.
            if (hexString.StartsWith("#"))
                hexString = hexString.Substring(1);

            return Enumerable.Range(0, hexString.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hexString.Substring(x, 2), 16))
                             .ToArray();
        }

        /// <summary>
        /// Returns the color as HEX string for provided RGB value
        /// </summary>
        /// <param name="rgb"></param>
        /// <returns></returns>
        internal static string RgbByteArrayToHexstring(byte[] rgb)
        {
            if (rgb.Length != 3)
                throw new ArgumentException("rgb byte array should have 3 elements");

            // Each byte is written as two uppercase hex digits, so {255, 128, 0} gives "#FF8000".
            return "#" + string.Format("{0:X2}{1:X2}{2:X2}", rgb[0], rgb[1], rgb[2]);
        }

        /// <summary>
        /// Returns the color as HEX string for provided ARGB value (with alpha)
        /// </summary>
        /// <param name="argb"></param>
        /// <returns></returns>
        internal static string ArgbByteArrayToHexString(byte[] argb)
        {
            if (argb.Length != 4)
                throw new ArgumentException("rgb byte array should have 4 elements");

            // Bytes are written in the given order with alpha first, so {0xFF, 0x11, 0x22, 0x33}
            // gives "#FF112233".
            return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", argb[0], argb[1], argb[2], argb[3]);
        }

        /// <summary>
        /// Returns the collection of color indexes that are used in WorkBook.
        /// This method checks colors for background, border and font.
        /// </summary>
        /// <param name="worksheet">worksheet to look in</param>
        /// <returns>The collection of colors used in WorkBook</returns>
        internal static HashSet<short> GetAllUsedColors(ISheet worksheet)
        {
            var usedColors = new HashSet<short>();

            // Only rows and cells that exist are visited, so an empty sheet returns an empty set.
            IEnumerator rowEnum = worksheet.GetRowEnumerator();

            while (rowEnum.MoveNext())
            {
                foreach (var cell in ((IRow)rowEnum.Current).Cells)
                {
                    // Many cells share the same indexes; the HashSet keeps each index once.
                    usedColors.Add(cell.CellStyle.FillBackgroundColor);
                    usedColors.Add(cell.CellStyle.FillForegroundColor);
                    usedColors.Add(cell.CellStyle.BottomBorderColor);
                    usedColors.Add(cell.CellStyle.TopBorderColor);
                    usedColors.Add(cell.CellStyle.LeftBorderColor);
                    usedColors.Add(cell.CellStyle.RightBorderColor);
                    usedColors.Add(cell.CellStyle.BorderDiagonalColor);

                    // The font is looked up through the sheet's own workbook, because a style
                    // stores only a reference to its font.
                    var font = cell.CellStyle.GetFont(worksheet.Workbook);
                    usedColors.Add(font.Color);
                }
            }

            return usedColors;
        }

        /// <summary>
        /// Returns the collection of color indexes that are used in WorkBook.
        /// This method checks colors for background, border and font in all sheets in workbook
        /// </summary>
        /// <param name="wb">workbook to look in</param>
        /// <returns>The collection of colors used in WorkBook</returns>
        internal static HashSet<short> GetAllUsedColors(IWorkbook wb)
        {
            HashSet<short> usedColors = new HashSet<short>();

            for (var i = 0; i < wb.NumberOfSheets; i++)
            {
                var worksheet = wb.GetSheetAt(i);
                // UnionWith merges the per-sheet sets, so an index used on several sheets appears
                // once.
                usedColors.UnionWith(GetAllUsedColors(worksheet));
            }

            return usedColors;
        }

        /// <summary>
        /// Get the RGB(Alpha) Color as Hexstring associated to the given Color Index
        /// </summary>
        /// <param name="hssfWorkbook">hssfWorkbook</param>
        /// <param name="index">Color index</param>
        /// <returns>HexString RGB color</returns>
        internal static string GetColorByIndex(HSSFWorkbook hssfWorkbook, short index)
        {
            HSSFPalette palette = hssfWorkbook.GetCustomPalette();
            var color = palette.GetColor(index);
            if (color == null)
                return null;
            var rgb = color.RGB;

            return RgbByteArrayToHexstring(rgb);
        }

        /// <summary>
        /// Get the RGB(Alpha) Color as Hexstring associated to the given Color Index
        /// </summary>
        /// <param name="xssfWorkbook">xssfWorkbook</param>
        /// <param name="index">Color index</param>
        /// <returns>HexString RGB color</returns>
        internal static string GetColorByIndex(XSSFWorkbook xssfWorkbook, short index)
        {
            var colors = xssfWorkbook.GetStylesSource().GetDoc().GetStyleSheet().colors;
            // Returns null rather than throwing when there is no indexed colour list or the index
            // lies past its end.
            if (colors == null || colors.indexedColors == null || colors.indexedColors.Count == 0 || index >= colors.indexedColors.Count)
                return null;
            
            // Dropping the leading byte leaves the three RGB bytes that RgbByteArrayToHexstring
            // requires.
            var rgb = colors.indexedColors[index].rgb.Skip(1).ToArray();
            
            return RgbByteArrayToHexstring(rgb);
        }

        #endregion
    }
}
