/*
 * Adapts IronXL's conditional formatting, colour and image interfaces onto NPOI objects for both
 * HSSF (.xls) and XSSF (.xlsx) workbooks. The two conditional formatting wrappers pass calls
 * through to the sheet's NPOI conditional formatting store and wrap each result again by its
 * index. Colours cross the boundary as "#RRGGBB" strings, and NpoiConverters turns them into short
 * palette indices. Each new slot it fills is recorded in the workbook's shared occupiedColors set,
 * so later calls pick a different slot. InteropHelpers converts column letters to zero-based
 * indices and back, and measures a sheet's used extent. NpoiImage exposes an NPOI picture's
 * anchor, format and bytes.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IronXL;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using IronXL.Formatting;
using IronXL.Drawing.Images;
using IronXL.Drawing;
using IronXL.Logging;
using IronXL.Xml.Spreadsheet;
using FillPattern = IronXL.Styles.FillPattern;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Wraps an NPOI pattern formatting and converts between hex colour strings and palette
    /// indices. The constructor picks the HSSF or XSSF converter pair once, from the workbook's
    /// underlying type.
    /// </summary>
    class NpoiConditionalFormatting : IronXL.Formatting.IPatternFormatting
    {
        private readonly Func<short, string> GetColorFunc;
        private readonly Func<string, short> SetColorFunc;
        private readonly NPOI.SS.UserModel.IPatternFormatting _Font;

        internal NpoiConditionalFormatting(NPOI.SS.UserModel.IPatternFormatting Font, WorkBook wb)
        {
            this._Font = Font;
            // Only these two workbook types assign the delegates; for any other type both stay
            // null and every colour read or write throws.
            if (wb.Workbook is HSSFWorkbook hssfwb)
            {
                GetColorFunc = (color) => NpoiConverters.GetColorCode(hssfwb, color);
                // Reuses a palette entry with the same RGB if there is one, otherwise claims a
                // free index, so setting one colour twice gives the same index.
                SetColorFunc = (colorCode) => NpoiConverters.AddHssfColor(wb, NpoiConverters.Hex2Byte(colorCode));
            }
            else if (wb.Workbook is XSSFWorkbook xssfwb)
            {
                GetColorFunc = (index) => NpoiConverters.GetColorCode(xssfwb, index);
                SetColorFunc = (colorCode) => NpoiConverters.AddXssfColor(wb, NpoiConverters.Hex2Byte(colorCode));
            }
        }

        internal NPOI.SS.UserModel.IPatternFormatting Font => _Font;

        public string BackgroundColor
        {
            get
            {
                // A solid fill keeps its colour in the background slot; with any other pattern, or
                // none, the foreground slot is read.
                return GetColorFunc((FillPattern == FillPattern.SolidForeground) ? Font.FillBackgroundColor : Font.FillForegroundColor);
            }
            set
            {
                // The index is resolved before the pattern changes. Moving from None to
                // SolidForeground on the next lines moves no colours, so the background write that
                // follows is the one that stays.
                short index = SetColorFunc(value);
                // With no pattern, the colour alone would be invisible, so the fill becomes solid.
                // A solid fill stores its colour in the background slot, the same slot the getter
                // reads.
                if (FillPattern == FillPattern.None || FillPattern == FillPattern.SolidForeground)
                {
                    FillPattern = FillPattern.SolidForeground;
                    Font.FillBackgroundColor = index;
                }
                else
                {
                    Font.FillForegroundColor = index;
                }
            }
        }

        /// <summary>
        /// Keeps the colour in the slot that matches the getter's convention when the pattern
        /// changes. Example: solid with background index 10, set to another pattern, gives
        /// foreground 10 and background 0. The reverse change moves foreground into background.
        /// </summary>
        public FillPattern FillPattern
        {
            get => (FillPattern)Font.FillPattern;
            set
            {
                if (FillPattern == value)
                {
                    return;
                }
                // Captured before the write because the getter reads the live NPOI value.
                var original = FillPattern;
                Font.FillPattern = (NPOI.SS.UserModel.FillPattern)value;
                if (original == FillPattern.None)
                {
                    // Coming from None there is no colour to carry across, so the slots are left
                    // as they are.
                    return;
                }
                if (original == FillPattern.SolidForeground && value != FillPattern.SolidForeground)
                {
                    Font.FillForegroundColor = Font.FillBackgroundColor;
                    Font.FillBackgroundColor = 0;
                }
                else if (original != FillPattern.SolidForeground && value == FillPattern.SolidForeground)
                {
                    Font.FillBackgroundColor = Font.FillForegroundColor;
                    Font.FillForegroundColor = 0;
                }
            }
        }
    }

    /// <summary>
    /// Part of sheet which is related to conditional formatting
    /// </summary>
    class NpoiSheetConditionalFormatting : IronXL.Formatting.ISheetConditionalFormatting
    {
        /// <summary>
        /// Work book
        /// </summary>
        private readonly WorkBook _WorkBook;
        /// <summary>
        /// Sheet whose conditional formatting store every call goes through.
        /// </summary>
        private readonly ISheet _Sheet;

        /// <summary>
        /// Object constructor
        /// </summary>
        /// <param name="Sheet">Sheet</param>
        /// <param name="Workbook">Work book</param>
        internal NpoiSheetConditionalFormatting(ISheet Sheet, WorkBook Workbook)
        {
            _Sheet = Sheet;
            _WorkBook = Workbook;
        }

        private WorkBook mWorkBook => _WorkBook;

        internal ISheet mSheet => _Sheet;

        /// <summary>
        /// Read from the sheet on each access rather than cached.
        /// </summary>
        internal NPOI.SS.UserModel.ISheetConditionalFormatting mNPOISheetConditionalFormatting => mSheet.SheetConditionalFormatting;

        /// <summary>
        /// The single-range overloads wrap the address in a one-element list and defer to the
        /// IEnumerable overloads.
        /// </summary>
        public ConditionalFormatting AddConditionalFormatting(string range, ConditionalFormattingRule rule)
        {
            return AddConditionalFormatting(new List<string>() { range }, rule);
        }

        public ConditionalFormatting AddConditionalFormatting(string range, ConditionalFormattingRule fisrtRule, ConditionalFormattingRule secondRule)
        {
            return AddConditionalFormatting(new List<string>() { range }, fisrtRule, secondRule);
        }

        public ConditionalFormatting AddConditionalFormatting(string range, List<ConditionalFormattingRule> rules)
        {
            return AddConditionalFormatting(new List<string>() { range }, rules);
        }

        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> range, ConditionalFormattingRule fisrtRule)
        {
            // Each address is parsed against this sheet into an NPOI cell range. NPOI returns the
            // index of the new entry, and a fresh wrapper for that index is returned.
            var index = mNPOISheetConditionalFormatting.AddConditionalFormatting(range.Select(item => new RangeAddress(item, mSheet).cellRange).ToArray(), fisrtRule.mNPOIConditionalFormattingRule);
            return GetConditionalFormattingAt(index);
        }

        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> range, ConditionalFormattingRule fisrtRule, ConditionalFormattingRule secondRule)
        {
            var index = mNPOISheetConditionalFormatting.AddConditionalFormatting(range.Select(item => new RangeAddress(item, mSheet).cellRange).ToArray(), fisrtRule.mNPOIConditionalFormattingRule, secondRule.mNPOIConditionalFormattingRule);
            return GetConditionalFormattingAt(index);
        }

        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> range, List<ConditionalFormattingRule> rules)
        {
            var index = mNPOISheetConditionalFormatting.AddConditionalFormatting(range.Select(item => new RangeAddress(item, mSheet).cellRange).ToArray(), rules.Select(item => item.mNPOIConditionalFormattingRule).ToArray());
            return GetConditionalFormattingAt(index);
        }

        public ConditionalFormatting AddConditionalFormatting(ConditionalFormatting conditionalFormatting)
        {
            var index = mNPOISheetConditionalFormatting.AddConditionalFormatting(conditionalFormatting.mNPOIConditionalFormatting);
            return GetConditionalFormattingAt(index);
        }


        /// <summary>
        /// The operator is cast by numeric value, so the IronXL enum must keep the same numbering
        /// as NPOI's ComparisonOperator.
        /// </summary>
        public ConditionalFormattingRule CreateConditionalFormattingRule(IronXL.Formatting.Enums.ComparisonOperator comparisonOperation, string firstFormula, string secondFormula)
        {
            return new ConditionalFormattingRule(mNPOISheetConditionalFormatting.CreateConditionalFormattingRule((ComparisonOperator)comparisonOperation, firstFormula, secondFormula), mWorkBook);
        }

        public ConditionalFormattingRule CreateConditionalFormattingRule(IronXL.Formatting.Enums.ComparisonOperator comparisonOperation, string formula1)
        {
            return new ConditionalFormattingRule(mNPOISheetConditionalFormatting.CreateConditionalFormattingRule((ComparisonOperator)comparisonOperation, formula1), mWorkBook);
        }

        public ConditionalFormattingRule CreateConditionalFormattingRule(string formulaText)
        {
            return new ConditionalFormattingRule(mNPOISheetConditionalFormatting.CreateConditionalFormattingRule(formulaText), mWorkBook);
        }

        /// <summary>
        /// Builds a new wrapper on each call, so two calls with the same index give separate
        /// objects over one NPOI formatting.
        /// </summary>
        public ConditionalFormatting GetConditionalFormattingAt(int index)
        {
            return new ConditionalFormatting(mNPOISheetConditionalFormatting.GetConditionalFormattingAt(index), mSheet, mWorkBook);
        }

        public int ConditionalFormattingsCount => mNPOISheetConditionalFormatting.NumConditionalFormattings;

        public void RemoveConditionalFormatting(int index)
        {
            mNPOISheetConditionalFormatting.RemoveConditionalFormatting(index);
        }
    }

    static class NpoiConverters
    {
        /// <summary>
        /// First looks for an exact RGB match anywhere in the palette. Otherwise it overwrites the
        /// first index from 0x0a to 0x14 (eleven slots) that occupiedColors does not hold. When all
        /// eleven are held, it logs and returns 0.
        /// </summary>
        internal static short AddHssfColor(WorkBook wb, byte[] colorCode)
        {
            HSSFPalette palette = ((HSSFWorkbook)wb.Workbook).GetCustomPalette();
            var color = palette.FindColor(colorCode[0], colorCode[1], colorCode[2]);
            if (color != null)
            {
                return color.Indexed;
            }
            //from https://poi.apache.org/apidocs/dev/org/apache/poi/hssf/usermodel/HSSFPalette.html          
            //indecies from 0x08 to 0x3f are available for use.
            for (short i = 0x0a; i <= 0x14; i++)
            {
                // occupiedColors is shared per workbook. An index found through FindColor above is
                // returned without being added to it.
                if (!wb.occupiedColors.Contains(i))
                {
                    palette.SetColorAtIndex(i, colorCode[0], colorCode[1], colorCode[2]);
                    wb.occupiedColors.Add(i);
                    return i;
                }
            }
            Logger.Log("No more indecies are available for the palette to fit one more color.");
            return 0;
        }

        /// <summary>
        /// The XSSF version ensures the stylesheet has a colors element with an indexedColors list.
        /// It matches on the last three bytes of each stored entry, then reuses unoccupied slots
        /// from 10 to the end of the list. If there are none and the list has fewer than 20
        /// entries, it pads the list to ten and appends. Example: an empty list is padded to 10
        /// entries and the new colour lands at index 10.
        /// </summary>
        internal static short AddXssfColor(WorkBook wb, byte[] colorCode)
        {
            var styles = (wb.Workbook as XSSFWorkbook).GetStylesSource();
            var ctColor = styles.GetDoc().GetStyleSheet().colors;
            if (ctColor == null)
            {
                ctColor = new CT_Colors();
            }
            // Writes the list back so that a newly created colors element is part of the
            // stylesheet.
            styles.GetDoc().GetStyleSheet().colors = ctColor;

            if (ctColor.indexedColors == null)
            {
                ctColor.indexedColors = new List<CT_RgbColor>();
            }

            // Stored entries hold four bytes and the first is skipped. colorCode therefore needs
            // exactly three bytes to match.
            var colorIndex = ctColor.indexedColors.FindIndex(item => item.rgb.Skip(1).SequenceEqual(colorCode));
            if (colorIndex != -1)
            {
                return (short)colorIndex;
            }
            //colors can be added infinitely, but idexing up to 20 is compiled to Excel color system
            for (short i = 10; i < ctColor.indexedColors.Count; ++i)
            {
                // An unoccupied slot is overwritten in place, replacing whatever colour it held.
                if (!wb.occupiedColors.Contains(i))
                {
                    ctColor.indexedColors[i] = new CT_RgbColor() { rgb = new byte[] { 0, colorCode[0], colorCode[1], colorCode[2] } };
                    wb.occupiedColors.Add(i);
                    return i;
                }
            }
            //at this point it is compiled to spreadsheet, but colors are not found
            if (ctColor.indexedColors.Count >= 20)
            {
                // The list already has 20 or more entries and none from 10 onward is free, so 0 is
                // returned.
                return 0;
            }
            // built-in slots below 10 keep their standard colours so new ones start at 10
            while (ctColor.indexedColors.Count < 10)
            {
                int slot = ctColor.indexedColors.Count;
                HSSFColor standard;
                // Slots 0 to 7 copy the HSSF standard colour at index slot+8, and slots 8 and 9
                // copy their own index. An index missing from the hash gives all-zero RGB.
                HSSFColor.GetIndexHash().TryGetValue(slot < 8 ? slot + 8 : slot, out standard);
                byte[] std = standard != null ? standard.RGB : new byte[3];
                ctColor.indexedColors.Add(new CT_RgbColor() { rgb = new byte[] { 0, std[0], std[1], std[2] } });
            }
            //last case, no empty space for new color. Create...
            ctColor.indexedColors.Add(new CT_RgbColor() { rgb = new byte[] { 0, colorCode[0], colorCode[1], colorCode[2] } });
            //...and save new index of the color
            var newIndex = (short)(ctColor.indexedColors.Count - 1);
            // The appended index is registered so the next call will not reuse it.
            wb.occupiedColors.Add(newIndex);
            return newIndex;
        }

        /// <summary>
        /// Strips one leading "#" and converts each character pair, so "#FF8000" becomes
        /// {255,128,0}. An odd length makes the last Substring throw, and non-hex characters throw
        /// FormatException.
        /// </summary>
        internal static byte[] Hex2Byte(string hex)
        {
            string cleanHex = hex;
            if (cleanHex.StartsWith("#"))
            {
                cleanHex = cleanHex.Substring(1);
            }
            return Enumerable.Range(0, cleanHex.Length)
                    .Where(x => x % 2 == 0)
                    .Select(x => Convert.ToByte(cleanHex.Substring(x, 2), 16))
                    .ToArray();
        }
        /// <summary>
        /// Needs exactly three bytes: {255,128,0} gives "#FF8000".
        /// </summary>
        internal static string Byte2Hex(byte[] color)
        {
            if (color.Length != 3)
            {
                throw new ArgumentException("RGB colorcode has to be of size 3");
            }
            return "#" + string.Format("{0:X2}{1:X2}{2:X2}", (int)color[0], (int)color[1], (int)color[2]);
        }

        /// <summary>
        /// Four bytes in the given order with no "#" prefix: {255,0,0,255} gives "FF0000FF".
        /// </summary>
        internal static string Byte2HexAlfa(byte[] color)
        {
            if (color.Length != 4)
            {
                throw new ArgumentException("ARGB colorcode has to be of size 4");
            }
            var format = "{0:X2}{1:X2}{2:X2}{3:X2}";
            var args = new object[4];
            args[0] = color[0];
            args[1] = color[1];
            args[2] = color[2];
            args[3] = color[3];
            return string.Format(format, args);
        }       

        /// <summary>
        /// Union of the indices found on every sheet, with duplicates merged by the set.
        /// </summary>
        internal static HashSet<short> ExtractColors(IWorkbook workbook)
        {
            var colors = new HashSet<short>();
            for (int i = 0; i < workbook.NumberOfSheets; i++)
            {
                var sheet = workbook.GetSheetAt(i);
                colors.UnionWith(ExtractColors(sheet));
            }
            return colors;
        }

        /// <summary>
        /// Collects every colour index that each cell's style uses: four borders plus the diagonal,
        /// both fill slots, and the font colour. Only rows and cells that exist in the sheet are
        /// visited.
        /// </summary>
        internal static HashSet<short> ExtractColors(ISheet sheet)
        {
            var colors = new HashSet<short>();
            var rows = sheet.GetRowEnumerator();
            while (rows.MoveNext())
            {
                var row = (IRow)rows.Current;
                foreach (var cell in row.Cells)
                {
                    colors.Add(cell.CellStyle.BorderDiagonalColor);
                    colors.Add(cell.CellStyle.BottomBorderColor);
                    colors.Add(cell.CellStyle.FillBackgroundColor);
                    colors.Add(cell.CellStyle.FillForegroundColor);
                    colors.Add(cell.CellStyle.LeftBorderColor);
                    colors.Add(cell.CellStyle.RightBorderColor);
                    colors.Add(cell.CellStyle.TopBorderColor);
                    // The font is stored by index, so the workbook is needed to resolve it.
                    var font = cell.CellStyle.GetFont(sheet.Workbook);
                    colors.Add(font.Color);
                }
            }
            return colors;
        }

        internal static string GetColorCode(HSSFWorkbook workbook, short index)
        {
            // Null when the palette has no colour at this index.
            var hssfColor = workbook.GetCustomPalette().GetColor(index)?.RGB;
            if (hssfColor == null)
            {
                return null;
            }
            return Byte2Hex(hssfColor);
        }       

        internal static string GetColorCode(XSSFWorkbook workbook, short index)
        {
            var colors = workbook.GetStylesSource().GetDoc().GetStyleSheet().colors;
            // Null when there are no indexed colours or the index is past the end of the list.
            if (colors?.indexedColors == null || colors.indexedColors.Count == 0 || index >= colors.indexedColors.Count)
            {
                return null;
            }
            // Drops the first of the stored bytes, and Byte2Hex then requires exactly three to
            // remain.
            return Byte2Hex(colors.indexedColors[index].rgb.Skip(1).ToArray());
        }
    }

    static class InteropHelpers
    {

        /// <summary>
        /// The range starts at row 0 and column 0 and ends at LastRowNum and the widest row's last
        /// cell. minRowIndex holds LastRowNum, the end row.
        /// </summary>
        internal static RangeAddress GetExtentOfWorksheet(ISheet sheet)
        {
            int minRowIndex = sheet.LastRowNum;
            var rowEnumerator = sheet.GetRowEnumerator();
            int maxColIndex = 0;
            while (rowEnumerator.MoveNext())
            {
                var row = (IRow)rowEnumerator.Current;
                // LastCellNum is one past the last cell, hence the -1. A row with no cells cannot
                // pull the result below 0.
                maxColIndex = Math.Max(maxColIndex, row.LastCellNum - 1);
            }

            if (sheet is XSSFSheet xssfSheet)
            {
                // XSSF sheets can also report a LastColumnNum beyond any row's cells.
                maxColIndex = Math.Max(maxColIndex, xssfSheet.LastColumnNum);
            }

            return new RangeAddress(0, minRowIndex, 0, maxColIndex, sheet);
        }

        /// <summary>
        /// Converts a column index to an Excel column letter e.g.: "AA"
        /// </summary>
        /// <param name="index">index of column to convert to letter</param>
        /// <returns>A-Z Excel column address</returns>
        internal static string GetAlphabeticColumnAddressFromIndex(int index)
        {
            // Bijective base 26 over a 1-based number. Example: index 27 gives i=28 and mod=1, so
            // "B", then i=1 and mod=0, so "A", giving "AB".
            int i = index + 1;
            string col = string.Empty;

            while (i > 0)
            {
                int mod = (i - 1) % ('Z' - 'A' + 1);
                col = Convert.ToChar('A' + mod) + col;
                i = ((i - mod) / ('Z' - 'A' + 1));
            }
            return col;
        }

        /// <summary>
        /// Converts a column letter e.g.: "AA" to a column index e.g. 26.
        /// </summary>
        /// <param name="alphaColumn">A-Z Excel column address</param>
        /// <returns>integer index of column</returns>
        internal static int GetIndexFromAlphabeticColumnAddress(string alphaColumn)
        {
            if(string.IsNullOrEmpty(alphaColumn))
            {
                throw new ArgumentNullException(nameof(alphaColumn));
            }

            alphaColumn = alphaColumn.ToUpperInvariant();

            // Example: "AA" gives sum 1, then 1*26+1=27, and 27-1 returns index 26. Lower case is
            // accepted because of the upper-casing above.
            int sum = 0;
            for (int i = 0; i < alphaColumn.Length; i++)
            {
                sum *= 'Z' - 'A' + 1;
                sum += alphaColumn[i] - 'A' + 1;
            }

            return sum - 1;
        }
    }

    /// <summary>
    /// Each helper always throws ArgumentException with a fixed message and never returns.
    /// </summary>
    static class HelperExceptions
    {
        public static void SheetIsEmptyException()
        {
            throw new ArgumentException("Sheet is empty");
        }

        public static void CellOutOfRange()
        {
            throw new ArgumentException("Cell is out of range");
        }
    }

    /// <summary>
    /// Wraps an NPOI picture together with an id assigned by the caller.
    /// </summary>
    class NpoiImage : IImage
    {
        private readonly IPicture _Picture;
        private readonly int _ID;
        private readonly Position _Position;

        internal NpoiImage(IPicture picture, int id)
        {
            _Picture = picture;
            _Position = new Position(picture.ClientAnchor);
            _ID = id;
        }

        internal IPicture mPicture => _Picture;

        public int Id => _ID;

        /// <summary>
        /// Built from the current anchor on every read, so it reflects any change made by Resize.
        /// </summary>
        public Position Position => new Position(_Picture.ClientAnchor);

        /// <summary>
        /// Cast by numeric value, so ImageFormat must share the numbering of NPOI's picture types.
        /// </summary>
        public ImageFormat ImageFormat => (ImageFormat)mPicture.PictureData.PictureType;

        public byte[] Data => mPicture.PictureData.Data;

        /// <summary>
        /// Forwards to NPOI, which recomputes the picture's anchor.
        /// </summary>
        public void Resize()
        {
            mPicture.Resize();
        }

        public void Resize(double scale)
        {
            mPicture.Resize(scale);
        }

        public void Resize(double scaleX, double scaleY)
        {
            mPicture.Resize(scaleX, scaleY);
        }

        /// <summary>
        /// Decodes the raw picture bytes into a new ImageSharp image on every call.
        /// </summary>
        public SixLabors.ImageSharp.Image ToImage()
        {
            return SixLabors.ImageSharp.Image.Load(new MemoryStream(Data));
        }

        public IronSoftware.Drawing.AnyBitmap ToAnyBitmap()
        {
            return new IronSoftware.Drawing.AnyBitmap(new MemoryStream(Data));
        }
    }
}
