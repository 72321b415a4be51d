/*
 * Copies cell formatting between two XLSX (XSSF) workbooks, from a range of one sheet into
 * another. kvbkbo appends all fonts and cell styles through kvbkbs only when the two sheets belong
 * to different workbooks, then passes the range and settings to the base konspn. The constructor
 * prepares the target's indexed color table: an empty or missing one receives a deep copy of the
 * source's table. CopyColor then remaps indexed colors onto that table, reusing a matching target
 * slot or claiming one not yet in usedIndexes. kvbkbn returns its input unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.XSSF.Model;
using NPOI.XSSF.UserModel;
namespace AlleNo.Extensions
{
    internal class aetyca : aetybx
    {
        /// <summary>
        /// Color table of the source stylesheet. It is null when the source defines none, and
        /// CopyColor then leaves indexed colors as they are.
        /// </summary>
        private readonly CT_Colors sourceColors;
        /// <summary>
        /// Color table of the target stylesheet. The constructor creates it when the source has one
        /// and the target does not, and CopyColor writes claimed slots into it.
        /// </summary>
        private readonly CT_Colors targetColors;
        /// <summary>
        /// Target indexed-color slots that CopyColor must not overwrite. It is seeded from
        /// aetybr.ypxghw for the target and grows each time a slot is claimed.
        /// </summary>
        private readonly HashSet<short> usedIndexes;
        /// <summary>
        /// Format string to target format id, so each distinct string is registered once with the
        /// target workbook.
        /// </summary>
        private readonly Dictionary<string, short> dataFormatCache;
        internal aetyca(XSSFWorkbook sourceWorkbook, XSSFWorkbook targetWorkbook)
        {
            usedIndexes = aetybr.ypxghw(targetWorkbook);
            StylesTable sourceStyles = sourceWorkbook.GetStylesSource();
            StylesTable targetStyles = targetWorkbook.GetStylesSource();
            StyleSheetDocument sourceDoc = sourceStyles.GetDoc();
            StyleSheetDocument targetDoc = targetStyles.GetDoc();
            sourceColors = sourceDoc.GetStyleSheet().colors;
            targetColors = targetDoc.GetStyleSheet().colors;
            // Nothing is copied unless the source has a color table.
            if (sourceColors != null)
            {
                if (targetColors == null)
                {
                    targetDoc.GetStyleSheet().colors = new CT_Colors();
                    targetColors = targetDoc.GetStyleSheet().colors;
                }
                // A target that already has indexed colors keeps them; only an empty or missing
                // list is replaced. For example, a target with 3 entries is left alone, while one
                // with 0 receives the whole source list.
                if (targetColors.indexedColors is { Count: 0 } || targetColors.indexedColors == null)
                {
                    CT_Colors colors = sourceColors;
                    // Gives the source table an empty list when it has none, so the Select below
                    // yields an empty list for the target. This assignment changes the source
                    // stylesheet itself.
                    colors.indexedColors ??= new List<CT_RgbColor>();
                    // Every entry is a new CT_RgbColor with a cloned byte array, so the two
                    // workbooks share no rgb arrays.
                    targetDoc.GetStyleSheet().colors.indexedColors =
                        new List<CT_RgbColor>(sourceColors.indexedColors.Select(rgbColor => new CT_RgbColor
                        {
                            rgb = (byte[])rgbColor.rgb.Clone()
                        }));
                }
            }
            dataFormatCache = new Dictionary<string, short>();
        }
        /// <summary>
        /// Same format on both sides, so the workbook is returned as is.
        /// </summary>
        internal override IWorkbook kvbkbn(IWorkbook workbook) => workbook;

        /// <summary>
        /// Within one workbook the fonts and styles already exist, so they are appended only across
        /// workbooks. Range copying itself is left to konspn.
        /// </summary>
        internal override void kvbkbo(ISheet sourceSheet, ISheet targetSheet, IronXL.Range range,
            aetyce settings)
        {
            if (sourceSheet.Workbook != targetSheet.Workbook)
            {
                kvbkbs(sourceSheet, targetSheet);
            }
            konspn(range, settings, targetSheet);
        }
        /// <summary>
        /// The color goes through ApplyFontColor, which leaves the target font's color untouched
        /// when the source color has no RGB.
        /// </summary>
        protected override void kvbkbq(IFont sourceFont, IFont targetFont, IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
        {
            targetFont.Charset = sourceFont.Charset;
            ApplyFontColor(targetFont as XSSFFont, (sourceFont as XSSFFont).GetXSSFColor());
            targetFont.FontHeightInPoints = sourceFont.FontHeightInPoints;
            targetFont.FontName = sourceFont.FontName;
            targetFont.IsBold = sourceFont.IsBold;
            targetFont.IsItalic = sourceFont.IsItalic;
            targetFont.IsStrikeout = sourceFont.IsStrikeout;
            targetFont.Underline = sourceFont.Underline;
        }
        /// <summary>
        /// Copies the sheet through the base, then removes the style index from every column
        /// definition of the target worksheet. It then appends all source fonts and then all source
        /// styles to the target, so source and target style indexes no longer line up. Fonts come
        /// first because kvbkbr offsets against the final font count.
        /// </summary>
        protected override void kvbkbs(ISheet sourceSheet, ISheet targetSheet)
        {
            base.kvbkbs(sourceSheet, targetSheet);
            ((XSSFSheet)targetSheet).GetCTWorksheet().cols
                .ForEach(cols => { cols.GetColList().ForEach(col => { col.style = null; }); });
            for (short i = (short)aetypt.alufbp(0); i < sourceSheet.Workbook.NumberOfFonts; i = (short)(i + aetypt.alufbp(1)))
            {
                this.kvbkbq(sourceSheet.Workbook.GetFontAt(i), targetSheet.Workbook.CreateFont(), sourceSheet.Workbook, targetSheet.Workbook);
            }
            for (short i = (short)aetypt.alufbp(0); i < sourceSheet.Workbook.NumCellStyles; i = (short)(i + aetypt.alufbp(1)))
            {
                this.kvbkbr(sourceSheet.Workbook.GetCellStyleAt(i), targetSheet.Workbook.CreateCellStyle(), sourceSheet.Workbook, targetSheet.Workbook);
            }
        }
        /// <summary>
        /// Every color passes through CopyColor, so indexed colors point into the target's table. A
        /// color without RGB is passed on as null.
        /// </summary>
        protected override void kvbkbr(ICellStyle sourceCellStyle, ICellStyle targetCellStyle, IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
        {
            XSSFCellStyle targetStyle = targetCellStyle as XSSFCellStyle;
            XSSFCellStyle sourceStyle = sourceCellStyle as XSSFCellStyle;
            targetStyle.Alignment = sourceStyle.Alignment;
            targetStyle.BorderBottom = sourceStyle.BorderBottom;
            targetStyle.BorderDiagonal = sourceStyle.BorderDiagonal;
            targetStyle.SetDiagonalBorderColor(CopyColor(sourceStyle.DiagonalBorderXSSFColor));
            targetStyle.BorderDiagonalLineStyle = sourceStyle.BorderDiagonalLineStyle;
            targetStyle.BorderLeft = sourceStyle.BorderLeft;
            targetStyle.BorderRight = sourceStyle.BorderRight;
            targetStyle.BorderTop = sourceStyle.BorderTop;
            // Registers each distinct format string once and reuses the cached id for later
            // styles.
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
            targetStyle.SetFillBackgroundColor(CopyColor(sourceStyle.FillBackgroundXSSFColor));
            targetStyle.SetFillForegroundColor(CopyColor(sourceStyle.FillForegroundXSSFColor));
            targetStyle.FillPattern=sourceStyle.FillPattern;
            targetStyle.Indention = sourceStyle.Indention;
            targetStyle.IsHidden = sourceStyle.IsHidden;
            targetStyle.IsLocked = sourceStyle.IsLocked;
            targetStyle.SetBottomBorderColor(CopyColor(sourceStyle.BottomBorderXSSFColor));
            targetStyle.SetTopBorderColor(CopyColor(sourceStyle.TopBorderXSSFColor));
            targetStyle.SetLeftBorderColor(CopyColor(sourceStyle.LeftBorderXSSFColor));
            targetStyle.SetRightBorderColor(CopyColor(sourceStyle.RightBorderXSSFColor));
            targetStyle.Rotation = sourceStyle.Rotation;
            targetStyle.ShrinkToFit = sourceStyle.ShrinkToFit;
            targetStyle.VerticalAlignment = sourceStyle.VerticalAlignment;
            targetStyle.WrapText = sourceStyle.WrapText;
            // Fonts were appended after the target's earlier fonts, so the source index shifts by
            // the count difference. Example: the target had 3 fonts and the source has 5, so the
            // target now has 8. Source font 1 maps to 1 + (8 - 5) = 4, the second appended font.
            // No other font may be created between kvbkbs's font loop and this call.
            targetStyle.SetFont(targetWorkbook.GetFontAt((short)(sourceStyle.GetFont(sourceWorkbook).Index +
                                                  (targetWorkbook.NumberOfFonts - sourceWorkbook.NumberOfFonts))));
        }
        /// <summary>
        /// Copies nine document properties through aetybi on both workbooks.
        /// </summary>
        internal override void kvbkbp(IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
        {
            XSSFWorkbook sourceXssfWorkbook = sourceWorkbook as XSSFWorkbook;
            XSSFWorkbook targetXssfWorkbook = targetWorkbook as XSSFWorkbook;
            aetybi sourceProperties = new aetybi(sourceXssfWorkbook);
            aetybi targetProperties = new aetybi(targetXssfWorkbook);
            targetProperties.Author = sourceProperties.Author;
            targetProperties.Title = sourceProperties.Title;
            targetProperties.Subject = sourceProperties.Subject;
            targetProperties.Category = sourceProperties.Category;
            targetProperties.Created = sourceProperties.Created;
            targetProperties.Keywords = sourceProperties.Keywords;
            targetProperties.Modified = sourceProperties.Modified;
            targetProperties.LastPrinted = sourceProperties.LastPrinted;
            targetProperties.Comments = sourceProperties.Comments;
        }
        /// <summary>
        /// Acts only when CopyColor yields a color with RGB. The font's color is cleared before the
        /// copy is set, and the source tint is then written onto the color the font now holds.
        /// </summary>
        private void ApplyFontColor(XSSFFont font, XSSFColor color)
        {
            XSSFColor copiedColor = CopyColor(color);
            if (copiedColor?.RGB != null)
            {
                font.SetColor((XSSFColor)null);
                font.SetColor(copiedColor);
                font.GetXSSFColor().Tint = color.Tint;
            }
        }
        /// <summary>
        /// Returns a color usable in the target, or null when the input or its RGB is null. A
        /// non-indexed color is copied field by field. An indexed color inside the source table is
        /// remapped to the target slot whose rgb gives the same aetybr.ypxghv value; otherwise the
        /// first slot not in usedIndexes is overwritten and reserved. If neither is possible, the
        /// original object is returned.
        /// </summary>
        private XSSFColor CopyColor(XSSFColor color)
        {
            if (color?.RGB == null)
            {
                return null;
            }
            if (color.Indexed != 0)
            {
                short indexedColorsNum = color.Indexed;
                int? indexedColorsCount = sourceColors?.indexedColors?.Count;
                // A missing source table fails the HasValue test. An index beyond the table also
                // fails: for example, index 10 with 8 source entries skips remapping and returns
                // the color unchanged.
                if (indexedColorsNum < indexedColorsCount.GetValueOrDefault() && indexedColorsCount.HasValue)
                {
                    // Compares the aetybr.ypxghv values of the two rgb arrays rather than the
                    // arrays themselves, so an equal color already in the target is found.
                    int indexedColorIndex = targetColors.indexedColors
                        .FindIndex(rgbColor => aetybr.ypxghv(rgbColor.rgb) == aetybr.ypxghv(sourceColors.indexedColors[color.Indexed].rgb));
                    if (indexedColorIndex != -1)
                    {
                        XSSFColor matchedColor = new XSSFColor(color.RGB)
                        {
                            Indexed = (short)indexedColorIndex
                        };
                        matchedColor.IsAuto = color.IsAuto;
                        matchedColor.Tint = color.Tint;
                        return matchedColor;
                    }
                    // Claims the first target slot in order that is not in usedIndexes; being in
                    // usedIndexes is the only thing that keeps a slot from being overwritten here.
                    for (short i = (short)aetypt.alufbp(0); i < targetColors.indexedColors.Count; i =
                             (short)(i + aetypt.alufbp(1)))
                    {
                        if (!usedIndexes.Contains(i))
                        {
                            targetColors.indexedColors[i] = new CT_RgbColor
                            {
                                rgb = (byte[])sourceColors.indexedColors[color.Indexed].rgb.Clone()
                            };
                            usedIndexes.Add(i);
                            XSSFColor addedColor = new XSSFColor(color.RGB)
                            {
                                Indexed = i
                            };
                            addedColor.IsAuto = color.IsAuto;
                            addedColor.Tint = color.Tint;
                            return addedColor;
                        }
                    }
                }
                // Reached when the index is outside the source table or no target slot is free.
                // The caller then gets the same XSSFColor object it passed in.
                return color;
            }
            // Indexed is 0, so a fresh XSSFColor is built with the same RGB, tint, auto flag and
            // index.
            XSSFColor newColor = new XSSFColor(color.RGB);
            newColor.Tint = color.Tint;
            newColor.IsAuto = color.IsAuto;
            newColor.Indexed = color.Indexed;
            return newColor;
        }
    }
}
