/*
 * Copies cell values, cell styles, fonts, palette colors and document properties from one HSSF
 * workbook into another. CopyRange brings styles over only when source and target are different
 * workbooks, then copies the cell values. CopyFont and CopyStyle translate source color indexes
 * through a color map. That map starts with two fixed entries, and MergePalettes adds the rest by
 * matching or allocating target palette slots. CopyStyle also keeps a cache of target data-format
 * indexes, keyed by format string, that lasts for the life of the converter.
 */
using System.Collections.Generic;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.Util;
using IronXL.Extensions;
using static IronXL.Converters.ConverterBase;
using IronXL.Logging;

namespace IronXL.Converters
{
    /// <summary>
    /// A converter that copies cells, styles and metadata between XLS (HSSF) workbooks.
    /// </summary>
    internal class XlsConverter: ConverterBase
    {
        /// <summary>
        /// Maps source palette indexes to target palette indexes. Any color without an entry is
        /// written as 0 by CopyFont and CopyStyle, so MergePalettes has to fill it before styles
        /// are copied.
        /// </summary>
        private readonly Dictionary<short, short> _colorsMap;
        /// <summary>
        /// Holds format strings already registered in a target workbook, so each string is passed
        /// to GetFormat only once per converter instance.
        /// </summary>
        private readonly Dictionary<string, short> _dataFormats;
         
        internal XlsConverter()
        {
            // Index 0 and the Automatic color map to themselves, so they survive a copy even when
            // no palette merge has run.
            _colorsMap = new Dictionary<short, short>
            {
                { 0, 0 },
                { IndexedColors.Automatic.Index, IndexedColors.Automatic.Index }
            };
            _dataFormats = new Dictionary<string, short>();
        }

        internal override IWorkbook Convert(IWorkbook source)
        {
            // The workbook is already in HSSF form, so it is returned as is, with no copy.
            return source;
        }

        internal override void CopyRange(ISheet sheetFrom, ISheet sheetTo, Range rangeFrom, Cells.CellAddress fromAddress)
        {
            IWorkbook workbookFrom = sheetFrom.Workbook;
            IWorkbook workbookTo = sheetTo.Workbook;

            // Within one workbook the styles are already shared, so only a copy into another
            // workbook needs them brought over.
            if (workbookFrom != workbookTo)
            {
                CopyStyles(sheetFrom, sheetTo);
            }

            CopyCellValues(rangeFrom, fromAddress, sheetTo);
        }

        protected override void CopyFont(IFont fontFrom, IFont fontTo, IWorkbook workbookFrom, IWorkbook workbookTo)
        {
            fontTo.Charset = fontFrom.Charset;
            // A font color that has no palette mapping falls back to index 0.
            fontTo.Color = _colorsMap.ContainsKey(fontFrom.Color) ? _colorsMap[fontFrom.Color] : (short)0;
            fontTo.FontHeightInPoints = fontFrom.FontHeightInPoints;
            fontTo.FontName = fontFrom.FontName;
            fontTo.IsBold = fontFrom.IsBold;
            fontTo.IsItalic = fontFrom.IsItalic;
            fontTo.IsStrikeout = fontFrom.IsStrikeout;
            fontTo.Underline = fontFrom.Underline;
        }
        internal override void CopyMetadata(IWorkbook from, IWorkbook to)
        {
            // Each workbook is cast with "as", so a non-HSSF workbook arrives as null. Thirteen
            // document properties are then read from the source wrapper and written to the target
            // wrapper.
            HSSFWorkbook hFrom = from as HSSFWorkbook;
            HSSFWorkbook hTo = to as HSSFWorkbook;

            Metadata.XLSMetadata fromMetadata = new Metadata.XLSMetadata(hFrom);
            Metadata.XLSMetadata toMetadata = new Metadata.XLSMetadata(hTo);

            toMetadata.Author = fromMetadata.Author;
            toMetadata.Title = fromMetadata.Title;
            toMetadata.Subject = fromMetadata.Subject;
            toMetadata.Category = fromMetadata.Category;
            toMetadata.Created = fromMetadata.Created;
            toMetadata.Keywords = fromMetadata.Keywords;
            toMetadata.Modified = fromMetadata.Modified;
            toMetadata.LastPrinted = fromMetadata.LastPrinted;
            toMetadata.Comments = fromMetadata.Comments;
            toMetadata.ApplicationName = fromMetadata.ApplicationName;
            toMetadata.Company = fromMetadata.Company;
            toMetadata.Manager = fromMetadata.Manager;
            toMetadata.Template = fromMetadata.Template;
        }
        protected override void CopyStyle(ICellStyle fromCellStyle, ICellStyle toCellStyle, IWorkbook fromWorkbook, IWorkbook toWorkbook)
        {
            toCellStyle.Alignment = fromCellStyle.Alignment;
            toCellStyle.BorderBottom = fromCellStyle.BorderBottom;
            toCellStyle.BorderDiagonal = fromCellStyle.BorderDiagonal;
            // Every color property in this method goes through the same lookup, and any unmapped
            // index becomes 0.
            toCellStyle.BorderDiagonalColor = _colorsMap.ContainsKey(fromCellStyle.BorderDiagonalColor) ? _colorsMap[fromCellStyle.BorderDiagonalColor] : (short)0;
            toCellStyle.BorderDiagonalLineStyle = fromCellStyle.BorderDiagonalLineStyle;
            toCellStyle.BorderLeft = fromCellStyle.BorderLeft;
            toCellStyle.BorderRight = fromCellStyle.BorderRight;
            toCellStyle.BorderTop = fromCellStyle.BorderTop;

            string format = fromCellStyle.GetDataFormatString();

            // On a hit, the cached target index is reused. On a miss, the format string is
            // registered in the target workbook and its index is cached for later styles.
            if (_dataFormats.ContainsKey(format))
            {
                toCellStyle.DataFormat = _dataFormats[format];
            }
            else
            {
                short newFormat = toWorkbook.CreateDataFormat().GetFormat(format);
                toCellStyle.DataFormat = newFormat;
                _dataFormats.Add(format, newFormat);

            }
            toCellStyle.FillForegroundColor = _colorsMap.ContainsKey(fromCellStyle.FillForegroundColor) ? _colorsMap[fromCellStyle.FillForegroundColor] : (short)0;
            toCellStyle.FillBackgroundColor = _colorsMap.ContainsKey(fromCellStyle.FillBackgroundColor) ? _colorsMap[fromCellStyle.FillBackgroundColor] : (short)0;
            toCellStyle.FillPattern = fromCellStyle.FillPattern;
            toCellStyle.Indention = fromCellStyle.Indention;
            toCellStyle.IsLocked = fromCellStyle.IsLocked;
            toCellStyle.IsHidden = fromCellStyle.IsHidden;
            toCellStyle.BottomBorderColor = _colorsMap.ContainsKey(fromCellStyle.BottomBorderColor) ? _colorsMap[fromCellStyle.BottomBorderColor] : (short)0;
            toCellStyle.TopBorderColor = _colorsMap.ContainsKey(fromCellStyle.TopBorderColor) ? _colorsMap[fromCellStyle.TopBorderColor] : (short)0;
            toCellStyle.LeftBorderColor = _colorsMap.ContainsKey(fromCellStyle.LeftBorderColor) ? _colorsMap[fromCellStyle.LeftBorderColor] : (short)0;
            toCellStyle.RightBorderColor = _colorsMap.ContainsKey(fromCellStyle.RightBorderColor) ? _colorsMap[fromCellStyle.RightBorderColor] : (short)0;
            toCellStyle.ShrinkToFit = fromCellStyle.ShrinkToFit;
            toCellStyle.Rotation = fromCellStyle.Rotation;
            toCellStyle.WrapText = fromCellStyle.WrapText;
            toCellStyle.VerticalAlignment = fromCellStyle.VerticalAlignment;
            
            short fromFontIndx = fromCellStyle.GetFont(fromWorkbook).Index;
            // Keeps the font the same distance from the end of the target's font list as it was
            // from the end of the source's. For example, source index 2 with 6 source fonts and 10
            // target fonts gives 6.
            int fontIndx = fromFontIndx + toWorkbook.NumberOfFonts - fromWorkbook.NumberOfFonts;

            // A source index below 4 that lands on 4 or above is moved up one, because HSSF
            // workbooks leave font index 4 unused. Continuing the example, 6 becomes 7.
            if (fromFontIndx < 4 && fontIndx >= 4)
            {
                fontIndx += 1;
            }

            toCellStyle.SetFont(toWorkbook.GetFontAt((short)fontIndx));
        }
        /// <summary>
        /// Builds _colorsMap entries for the colors the sheet uses. Each one reuses a target custom
        /// color with the same RGB, or else takes the first unused target slot from 8 to 63.
        /// </summary>
        protected void MergePalettes(HSSFSheet sheet, HSSFWorkbook dest) 
        {
            HSSFWorkbook workbook = sheet.Workbook as HSSFWorkbook;
            var destUsedColors = sheet.GetAllUsedColors();
            var usedColors = dest.GetAllUsedColors();

            foreach (var usedColorIndex in destUsedColors)
            {
                // A null result means the index has no custom palette entry, so the color is
                // skipped and keeps whatever mapping it already has.
                var palleteColor = workbook.Workbook.CustomPalette.GetColor(usedColorIndex);
                if (null != palleteColor)
                {
                    bool needToAdd = true;

                    // Custom palette entries start at index 8, so the scan covers indexes 8
                    // through 8 plus NumColors minus 1.
                    for (short i = 8; i < dest.Workbook.CustomPalette.NumColors + 8; i++)
                    {
                        byte[] sourceColor = dest.Workbook.CustomPalette.GetColor(i);
                        // exact the same color has been already in palette
                        if (palleteColor[1] == sourceColor[1] &&
                            palleteColor[0] == sourceColor[0] &&
                            palleteColor[2] == sourceColor[2])
                        {
                            needToAdd = false;
                            // A source index that is mapped again takes the latest mapping.
                            _colorsMap[usedColorIndex] = i;
                            break;
                        }
                    }
                    if (needToAdd)
                    {
                        // The slot is marked used straight away, so a later color in this loop
                        // cannot claim the same index.
                        for (short i = 8; i < 64; i++)
                        {
                            if (!usedColors.Contains(i))
                            {
                                dest.Workbook.CustomPalette.SetColor(i, palleteColor[0], palleteColor[1], palleteColor[2]);
                                usedColors.Add(i);
                                _colorsMap[usedColorIndex] = i;
                                needToAdd = false;
                                break;
                            }
                        }
                        if (needToAdd)
                        {
                            // When all slots from 8 to 63 are taken, the color gets no mapping and
                            // its styles will fall back to index 0.
                            Logger.Log("Failed to add palete color: no any free slots");
                        }
                    }
                }
            }
        }

    }
}
