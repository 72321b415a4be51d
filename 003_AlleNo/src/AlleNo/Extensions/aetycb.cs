/*
 * Converts an XLSX (XSSF) workbook into a new binary HSSF workbook by overriding the copy steps of
 * aetybx. kvbkbn creates the target and binds palette and usedIndexes to it. It then adds a sheet
 * with the same name for each source sheet, passes each pair to the base konspw, and copies
 * document properties. HSSF colors are palette indexes, so every font and style color goes through
 * FindPaletteIndex. That method reuses an exact palette match or writes the color into a free
 * slot. kvbkbs appends all source fonts before any style, since kvbkbr derives each style's font
 * from the target font count.
 */
using System;
using System.Collections.Generic;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.Util;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
namespace AlleNo.Extensions
{
    internal class aetycb : aetybx
    {
        /// <summary>
        /// Format string to target format id, so each distinct string is registered once.
        /// </summary>
        private readonly Dictionary<string, short> dataFormatCache;
        /// <summary>
        /// Palette indexes already taken in the target. FindPaletteIndex adds each index it matches
        /// or fills, so a later color cannot overwrite it.
        /// </summary>
        private HashSet<short> usedIndexes;
        /// <summary>
        /// Palette that colors are matched against and written into. It is null until the workbook
        /// constructor or kvbkbn sets it.
        /// </summary>
        private HSSFPalette palette;
        internal aetycb(HSSFWorkbook workbook)
        {
            dataFormatCache = new Dictionary<string, short>();
            usedIndexes = aetybr.ypxghw(workbook);
            palette = workbook.GetCustomPalette();
        }
        /// <summary>
        /// Leaves palette and usedIndexes unset. kvbkbn supplies both, so it must run before any
        /// font or style is copied.
        /// </summary>
        internal aetycb()
        {
            dataFormatCache = new Dictionary<string, short>();
        }
        /// <summary>
        /// Rebinds palette and usedIndexes to the new target, replacing any set by the constructor,
        /// so colors land in the returned workbook. Source sheets are cast to XSSFSheet.
        /// </summary>
        internal override IWorkbook kvbkbn(IWorkbook sourceWorkbook)
        {
            HSSFWorkbook targetWorkbook = new HSSFWorkbook();
            palette = targetWorkbook.GetCustomPalette();
            usedIndexes = aetybr.ypxghw(targetWorkbook);
            for (int i = aetypt.alufbp(0); i < sourceWorkbook.NumberOfSheets; i += aetypt.alufbp(1))
            {
                HSSFSheet targetSheet = (HSSFSheet)targetWorkbook.CreateSheet(sourceWorkbook.GetSheetAt(i).SheetName);
                XSSFSheet sourceSheet = (XSSFSheet)sourceWorkbook.GetSheetAt(i);
                konspw(sourceSheet, targetSheet);
            }
            kvbkbp(sourceWorkbook, targetWorkbook);
            return targetWorkbook;
        }
        /// <summary>
        /// Copies the sheet through the base, then appends all source fonts and then all source
        /// cell styles. Fonts must come first because kvbkbr resolves fonts from the target font
        /// count.
        /// </summary>
        protected override void kvbkbs(ISheet sourceSheet, ISheet targetSheet)
        {
            base.kvbkbs(sourceSheet, targetSheet);
            for (short i = (short)aetypt.alufbp(0); i < sourceSheet.Workbook.NumberOfFonts; i =
                     (short)(i + aetypt.alufbp(1)))
            {
                this.kvbkbq(sourceSheet.Workbook.GetFontAt(i), targetSheet.Workbook.CreateFont(), sourceSheet.Workbook, targetSheet.Workbook);
            }
            for (short i = (short)aetypt.alufbp(0); i < sourceSheet.Workbook.NumCellStyles; i =
                     (short)(i + aetypt.alufbp(1)))
            {
                this.kvbkbr(sourceSheet.Workbook.GetCellStyleAt(i), targetSheet.Workbook.CreateCellStyle(), sourceSheet.Workbook, targetSheet.Workbook);
            }
        }
        /// <summary>
        /// The XSSF color becomes a palette index through FindPaletteIndex. A null color gives the
        /// alufbp(0) index.
        /// </summary>
        protected override void kvbkbq(IFont sourceFont, IFont targetFont, IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
        {
            targetFont.Charset = sourceFont.Charset;
            targetFont.Color = FindPaletteIndex((sourceFont as XSSFFont).GetXSSFColor());
            targetFont.FontHeightInPoints = sourceFont.FontHeightInPoints;
            targetFont.FontName = sourceFont.FontName;
            targetFont.IsBold = sourceFont.IsBold;
            targetFont.IsItalic = sourceFont.IsItalic;
            targetFont.IsStrikeout = sourceFont.IsStrikeout;
            targetFont.Underline = sourceFont.Underline;
        }
        /// <summary>
        /// Every XSSF color of the style (diagonal, fills, four borders) is turned into a palette
        /// index. Format strings go through the cache.
        /// </summary>
        protected override void kvbkbr(ICellStyle sourceCellStyle, ICellStyle targetCellStyle, IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
        {
            HSSFCellStyle targetStyle = targetCellStyle as HSSFCellStyle;
            XSSFCellStyle sourceStyle = sourceCellStyle as XSSFCellStyle;
            targetStyle.Alignment = sourceStyle.Alignment;
            targetStyle.BorderBottom = sourceStyle.BorderBottom;
            targetStyle.BorderDiagonal = sourceStyle.BorderDiagonal;
            targetStyle.BorderDiagonalColor = FindPaletteIndex(sourceStyle.DiagonalBorderXSSFColor);
            targetStyle.BorderDiagonalLineStyle = sourceStyle.BorderDiagonalLineStyle;
            targetStyle.BorderLeft = sourceStyle.BorderLeft;
            targetStyle.BorderRight = sourceStyle.BorderRight;
            targetStyle.BorderTop = sourceStyle.BorderTop;
            // A repeated format string reuses its cached id instead of calling GetFormat again.
            string dataFormat = sourceStyle.GetDataFormatString();
            if (dataFormatCache.ContainsKey(dataFormat))
            {
                targetStyle.DataFormat = dataFormatCache[dataFormat];
            }
            else
            {
                short formatId = targetWorkbook.CreateDataFormat().GetFormat(dataFormat);
                targetStyle.DataFormat = formatId;
                dataFormatCache.Add(dataFormat, formatId);
            }
            targetStyle.FillForegroundColor = FindPaletteIndex(sourceStyle.FillForegroundXSSFColor);
            targetStyle.FillBackgroundColor = FindPaletteIndex(sourceStyle.FillBackgroundXSSFColor);
            targetStyle.FillPattern = sourceStyle.FillPattern;
            targetStyle.Indention = sourceStyle.Indention;
            targetStyle.IsHidden = sourceStyle.IsHidden;
            targetStyle.IsLocked = sourceStyle.IsLocked;
            targetStyle.BottomBorderColor = FindPaletteIndex(sourceStyle.BottomBorderXSSFColor);
            targetStyle.TopBorderColor = FindPaletteIndex(sourceStyle.TopBorderXSSFColor);
            targetStyle.LeftBorderColor = FindPaletteIndex(sourceStyle.LeftBorderXSSFColor);
            targetStyle.RightBorderColor = FindPaletteIndex(sourceStyle.RightBorderXSSFColor);
            targetStyle.Rotation = sourceStyle.Rotation;
            targetStyle.ShrinkToFit = sourceStyle.ShrinkToFit;
            targetStyle.VerticalAlignment = sourceStyle.VerticalAlignment;
            targetStyle.WrapText = sourceStyle.WrapText;
            // The index is shifted by how many more fonts the target holds than the source, plus
            // the alufbp(1) step. This relies on kvbkbs having appended every source font
            // beforehand.
            targetStyle.SetFont(targetWorkbook.GetFontAt((short)(sourceStyle.GetFont(sourceWorkbook).Index +
                                               (targetWorkbook.NumberOfFonts - sourceWorkbook.NumberOfFonts + aetypt.alufbp(1)))));
        }
        /// <summary>
        /// Besides the nine properties the other converters copy, this also copies ApplicationName,
        /// Company, Manager and Template.
        /// </summary>
        internal override void kvbkbp(IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
        {
            HSSFWorkbook hssfWorkbook = targetWorkbook as HSSFWorkbook;
            aetybi sourceProperties = new aetybi(sourceWorkbook as XSSFWorkbook);
            aetybg targetProperties = new aetybg(hssfWorkbook);
            targetProperties.Author = sourceProperties.Author;
            targetProperties.Title = sourceProperties.Title;
            targetProperties.Subject = sourceProperties.Subject;
            targetProperties.Category = sourceProperties.Category;
            targetProperties.Created = sourceProperties.Created;
            targetProperties.Keywords = sourceProperties.Keywords;
            targetProperties.Modified = sourceProperties.Modified;
            targetProperties.LastPrinted = sourceProperties.LastPrinted;
            targetProperties.Comments = sourceProperties.Comments;
            targetProperties.ApplicationName = sourceProperties.ApplicationName;
            targetProperties.Company = sourceProperties.Company;
            targetProperties.Manager = sourceProperties.Manager;
            targetProperties.Template = sourceProperties.Template;
        }
        /// <summary>
        /// Turns an XSSF color into an HSSF palette index. It uses the tinted RGB, reuses an exact
        /// palette match if there is one, and otherwise fills the first unused index in the
        /// alufbp(32) to alufbp(16) range. If no index qualifies, it logs a message and returns the
        /// alufbp(0) index.
        /// </summary>
        private short FindPaletteIndex(XSSFColor color)
        {
            byte[] rgb = color != null ? color.RGB : null;
            // Matters only when the color exists but GetRgbWithTint returns null. The plain RGB is
            // used then, or a triple built from alufbp(0) when that is null too.
            rgb ??= new byte[]{ (byte)aetypt.alufbp(0), (byte)aetypt.alufbp(0), (byte)aetypt.alufbp(0) };
            byte[] fallbackRgb = rgb;
            if (color == null)
            {
                return (short)aetypt.alufbp(0);
            }
            byte[] tintedRgb = color.GetRgbWithTint() ?? fallbackRgb;
            // FindColor needs an exact RGB match. A hit is recorded in usedIndexes so that a later
            // new color does not overwrite it.
            HSSFColor existingColor =
                palette.FindColor(tintedRgb[aetypt.alufbp(0)], tintedRgb[aetypt.alufbp(1)], tintedRgb[aetypt.alufbp(5)]);
            if (existingColor != null)
            {
                usedIndexes.Add(existingColor.Indexed);
                return existingColor.Indexed;
            }
            // Writes the color into the first index not in usedIndexes and reserves it.
            for (short i = (short)aetypt.alufbp(32); i <= aetypt.alufbp(16); i = (short)(i + aetypt.alufbp(1)))
            {
                if (!usedIndexes.Contains(i))
                {
                    palette.SetColorAtIndex(i, tintedRgb[aetypt.alufbp(0)], tintedRgb[aetypt.alufbp(1)], tintedRgb[aetypt.alufbp(5)]);
                    usedIndexes.Add(i);
                    return i;
                }
            }
            // No free index remains, so the aetyps.alufbm message is logged and the alufbp(0)
            // index is used.
            IronSoftware.Logger.Log(aetyps.alufbm(30962), (ConsoleColor)aetypt.alufbp(4));
            return (short)aetypt.alufbp(0);
        }
    }
}
