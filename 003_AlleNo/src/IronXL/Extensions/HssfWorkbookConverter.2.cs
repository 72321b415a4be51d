/*
 * Converts a workbook into a new NPOI HSSFWorkbook. yliovz creates the target and takes its used
 * color indexes and palette. It then creates a same-named target sheet for each source sheet,
 * copies each pair through oydcdh, and copies document properties last. yliowe copies fonts and
 * cell styles into newly created target objects. Every color passes through GetColorIndex, which
 * reuses a matching palette entry or claims a free index. usedColorIndexes and dataFormatCache
 * persist across all calls on one converter instance, so claimed colors and registered formats are
 * shared.
 */
using System;
using System.Collections.Generic;
using IronXL.Logging;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace IronXL.Extensions
{

    class HssfWorkbookConverter : yexmrf
    {
        /// <summary>
        /// Palette indexes already taken in the target; GetColorIndex adds to it so that no two
        /// distinct colors are written into the same slot.
        /// </summary>
        private HashSet<short> usedColorIndexes;
        private yexpwh palette;
        private readonly Dictionary<string, short> dataFormatCache;

        /// <summary>
        /// Used when the target already exists. Its existing used indexes and palette are captured
        /// up front.
        /// </summary>
        internal HssfWorkbookConverter(yexqsi sourceWorkbook, HSSFWorkbook targetWorkbook)
            : this(sourceWorkbook)
        {
            usedColorIndexes = yexmqw.trllkc(targetWorkbook);
            palette = targetWorkbook.tccrof();
        }

        /// <summary>
        /// Leaves usedColorIndexes and palette null, so GetColorIndex must not run until yliovz or
        /// the two-argument constructor has set them.
        /// </summary>
        internal HssfWorkbookConverter(yexqsi sourceWorkbook) : base(sourceWorkbook)
        {
            dataFormatCache = new Dictionary<string, short>();
        }

        internal override IWorkbook yliovz(IWorkbook sourceWorkbook)
        {
            NPOI.HSSF.UserModel.HSSFWorkbook hSSFWorkbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
            usedColorIndexes = yexmqw.trllkc(hSSFWorkbook);
            palette = hSSFWorkbook.tccrof();
            // Each target sheet is created by name before its contents are copied, so the sheet
            // order and names follow the source.
            for (int sheetIndex = yexryu.qobowp(1); sheetIndex < sourceWorkbook.NumberOfSheets; sheetIndex = (sheetIndex + yexryu.qobowp(0)))
            {
                NPOI.HSSF.UserModel.HSSFSheet targetSheet = (NPOI.HSSF.UserModel.HSSFSheet)hSSFWorkbook.ykbmjp(sourceWorkbook.ykbmjr(sheetIndex).SheetName);
                yexqsa sourceSheet = (yexqsa)sourceWorkbook.ykbmjr(sheetIndex);
                oydcdh(sourceSheet, targetSheet);
            }
            // Properties are copied only after all sheets have been converted.
            yliowb(sourceWorkbook, hSSFWorkbook);
            return hSSFWorkbook;
        }

        protected override void yliowe(NPOI.SS.UserModel.ISheet sourceSheet, NPOI.SS.UserModel.ISheet targetSheet)
        {
            base.yliowe(sourceSheet, targetSheet);
            for (short i = (short)yexryu.qobowp(1); i < sourceSheet.Workbook.NumberOfFonts; i = (short)(i + yexryu.qobowp(0)))
            {
                yliowc(sourceSheet.Workbook.ykbmjx(i), targetSheet.Workbook.ykbmjv(), sourceSheet.Workbook, targetSheet.Workbook);
            }

            for (short j = (short)yexryu.qobowp(1); j < sourceSheet.Workbook.NumCellStyles; j = (short)(j + yexryu.qobowp(0)))
            {
                yliowd(sourceSheet.Workbook.ykbmjz(j), targetSheet.Workbook.ykbmjy(), sourceSheet.Workbook, targetSheet.Workbook);
            }

        }

        /// <summary>
        /// The font color is not copied directly. It is re-indexed into the target palette through
        /// GetColorIndex.
        /// </summary>
        protected override void yliowc(yexoyc sourceFont, yexoyc targetFont, IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
        {
            targetFont.vldvol = sourceFont.vldvol;
            targetFont.vldvom = sourceFont.vldvom;
            targetFont.vldvoj = sourceFont.vldvoj;
            targetFont.vldvoe = sourceFont.vldvoe;
            targetFont.vldvof = sourceFont.vldvof;
            targetFont.vldvog = GetColorIndex((sourceFont as yexqrd).aaue());
            targetFont.vldvoi = sourceFont.vldvoi;
            targetFont.vldvod = sourceFont.vldvod;
            targetFont.vldvob = sourceFont.vldvob;
        }

        protected override void yliowd(ICellStyle sourceStyle, ICellStyle targetStyle, IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
        {
            yexpvi target = targetStyle as yexpvi;
            yexqqe source = sourceStyle as yexqqe;
            target.Alignment = source.Alignment;
            target.BorderBottom = source.BorderBottom;
            target.BorderDiagonal = source.BorderDiagonal;
            target.BorderDiagonalColor = GetColorIndex(source.itbhjs);
            target.BorderDiagonalLineStyle = source.BorderDiagonalLineStyle;
            target.BorderLeft = source.BorderLeft;
            target.BorderRight = source.BorderRight;
            target.BorderTop = source.BorderTop;
            target.FillPattern = source.FillPattern;
            target.BottomBorderColor = GetColorIndex(source.itbhjp);
            target.Rotation = source.Rotation;
            target.VerticalAlignment = source.VerticalAlignment;
            // Shifts the source font index (vldvok) by the difference in font counts plus
            // qobowp(0), which locates the copy that yliowe appended. For example, with 10 target
            // fonts and 6 source fonts, the shift is 4 plus qobowp(0).
            target.sijdnn(targetWorkbook.ykbmjx((short)(source.sijdnp(sourceWorkbook).vldvok + (targetWorkbook.NumberOfFonts - sourceWorkbook.NumberOfFonts + yexryu.qobowp(0)))));
            target.WrapText = source.WrapText;
            target.IsLocked = source.IsLocked;
            target.FillBackgroundColor = GetColorIndex(source.itbhjq);
            target.TopBorderColor = GetColorIndex(source.itbhjv);
            target.ShrinkToFit = source.ShrinkToFit;
            target.Indention = source.Indention;
            target.RightBorderColor = GetColorIndex(source.itbhju);
            target.IsHidden = source.IsHidden;
            target.LeftBorderColor = GetColorIndex(source.itbhjt);
            string formatString = source.sijdnm();
            // Each distinct format string is registered in the target once. Later styles with the
            // same string reuse the cached index instead of adding it again.
            if (dataFormatCache.ContainsKey(formatString))
            {
                target.DataFormat = dataFormatCache[formatString];
            }
            else
            {
                short formatIndex = targetWorkbook.ykbmkl().xrjkpf(formatString);
                target.DataFormat = formatIndex;
                dataFormatCache.Add(formatString, formatIndex);
            }
            target.FillForegroundColor = GetColorIndex(source.itbhjr);
        }

        internal override void yliowb(IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
        {
            NPOI.HSSF.UserModel.HSSFWorkbook hssfWorkbook = targetWorkbook as NPOI.HSSF.UserModel.HSSFWorkbook;
            yexmqo sourceProperties = new yexmqo(sourceWorkbook as yexqsi);
            yexmqm targetProperties = new yexmqm(hssfWorkbook);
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
        /// Returns a palette index for a color. If the color's RGB cannot be read or is null, or if
        /// no free slot remains, it returns the fallback qobowp(1).
        /// </summary>
        private short GetColorIndex(yexqqj color)
        {
            byte[] rgbValue;
            try
            {
                // Reading RGB may throw for some colors. The catch treats that the same as having
                // no color.
                rgbValue = color.RGB;
            }
            catch
            {
                rgbValue = null;
            }

            byte[] rgb = rgbValue;
            if ((rgb == null ? 0 : 1) != 0)
            {
                // The vcqoyn bytes are preferred, and the raw RGB is used when they are null.
                byte[] tinted = color.vcqoyn();
                if ((tinted == null ? 0 : 1) == 0)
                {
                    tinted = rgb;
                }
                byte[] components = tinted;
                // An existing palette entry with the same three components is reused, and its
                // index is marked used.
                yexpuv existing = palette.rygson(components[yexryu.qobowp(1)], components[yexryu.qobowp(0)], components[yexryu.qobowp(3)]);
                if ((existing == null ? 0 : 1) != 0)
                {
                    usedColorIndexes.Add(existing.Indexed);
                    return existing.Indexed;
                }
                // Scans the candidate slots in ascending order and overwrites the first one not
                // yet used with this color. Claimed slots stay reserved for the rest of the
                // conversion.
                for (short index = (short)yexryu.qobowp(12); index <= yexryu.qobowp(24); index = (short)(index + yexryu.qobowp(0)))
                {
                    if ((usedColorIndexes.Contains(index) ? 0 : 1) != 0)
                    {
                        usedColorIndexes.Add(index);
                        palette.rygson(index, components[yexryu.qobowp(1)], components[yexryu.qobowp(0)], components[yexryu.qobowp(3)]);
                        return index;
                    }
                }
                // No slot is free, so the method logs and falls through to the fallback index.
                Logger.iybhwb(yexryt.qobowp(32404));
            }
            return (short)yexryu.qobowp(1);
        }
    }
}
