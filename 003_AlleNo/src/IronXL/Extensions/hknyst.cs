/*
 * Handles copying between NPOI workbooks of the same kind, so xxgbtt hands back the workbook it
 * receives. xxgbtu is the sheet-to-sheet step: it calls xxgbty only when the two sheets sit in
 * different workbooks, then passes the range and context to qdiome. Two per-instance caches link
 * the steps. colorIndexMap turns source color indices into target indices and is extended by
 * xxgbts. dataFormatMap keeps the target index found for each format string. xxgbtw and xxgbtx
 * send every color index through colorIndexMap and use 0 for any index without an entry, so custom
 * colors keep their value only if xxgbts has recorded them first.
 */
using System;
using System.Collections.Generic;

using NPOI.HPSF;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;

using IronXL.Logging;
using NPOI.SS.UserModel;

namespace IronXL.Extensions
{
	class hknyst : hknyss
    {
        /// <summary>
        /// Source-to-target color index table, seeded with 0 and the index from hkocwy.eudxrm(24),
        /// each mapped to itself. xxgbts adds or overwrites entries, and a lookup that misses falls
        /// back to index 0.
        /// </summary>
        readonly Dictionary<short, short> colorIndexMap;
        /// <summary>
        /// Holds the target format index for each format string for as long as this instance lives,
        /// so each distinct string is registered in a target workbook only once.
        /// </summary>
        readonly Dictionary<string, short> dataFormatMap;

        internal hknyst()
		{
            colorIndexMap = new System.Collections.Generic.Dictionary<short, short> { { 0, 0 }, { (short)hkocwy.eudxrm(24), (short)hkocwy.eudxrm(24) } };
            dataFormatMap = new System.Collections.Generic.Dictionary<string, short>();
        }

        /// <summary>
        /// No conversion is needed, so the same workbook instance is returned.
        /// </summary>
        internal override NPOI.SS.UserModel.IWorkbook xxgbtt(NPOI.SS.UserModel.IWorkbook workbook)
        {
            return workbook;
        }

        internal override void xxgbtu(NPOI.SS.UserModel.ISheet source, NPOI.SS.UserModel.ISheet target, Range range, hknysy context)
        {
            var sourceBook = source.Workbook;
            var targetBook = target.Workbook;
            // When both sheets belong to one workbook, its fonts and styles are already present,
            // so xxgbty is skipped; qdiome runs in both cases.
            if (sourceBook != targetBook)
            {
                xxgbty(source, target);
            }

             qdiome(range, context, target);
        }

        /// <summary>
        /// Copies every font attribute as it is except uaagyz, which is treated as a color index
        /// and goes through colorIndexMap; an index with no entry becomes 0.
        /// </summary>
        protected override void xxgbtw(hkoaxf source, hkoaxf target, NPOI.SS.UserModel.IWorkbook sourceBook, NPOI.SS.UserModel.IWorkbook targetBook)
        {
            target.uaagze = source.uaagze;
            target.uaagzc = source.uaagzc;
            target.uaagyz = colorIndexMap.ContainsKey(source.uaagyz) ? colorIndexMap[source.uaagyz] : (short)0;
            target.uaagzb = source.uaagzb;
            target.uaagyu = source.uaagyu;
            target.uaagyx = source.uaagyx;
            target.uaagyy = source.uaagyy;
            target.uaagzf = source.uaagzf;
            target.uaagyw = source.uaagyw;
        }

        internal override void xxgbtv(NPOI.SS.UserModel.IWorkbook source, NPOI.SS.UserModel.IWorkbook target)
        {
            // Both books are cast to HSSFWorkbook and wrapped in hknyrz, so the thirteen
            // properties below can be copied one by one.
            var sourceWorkbook = source as  NPOI.HSSF.UserModel.HSSFWorkbook;
            var targetWorkbook = target as NPOI.HSSF.UserModel.HSSFWorkbook;
            var sourceInfo = new hknyrz(sourceWorkbook);
            var targetInfo = new hknyrz(targetWorkbook);
            targetInfo.Author = sourceInfo.Author;
            targetInfo.Title = sourceInfo.Title;
            targetInfo.Subject = sourceInfo.Subject;
            targetInfo.Category = sourceInfo.Category;
            targetInfo.Created = sourceInfo.Created;
            targetInfo.Keywords = sourceInfo.Keywords;
            targetInfo.Modified = sourceInfo.Modified;
            targetInfo.LastPrinted = sourceInfo.LastPrinted;
            targetInfo.Comments = sourceInfo.Comments;
            targetInfo.ApplicationName = sourceInfo.ApplicationName;
            targetInfo.Company = sourceInfo.Company;
            targetInfo.Manager = sourceInfo.Manager;
            targetInfo.Template = sourceInfo.Template;
        }

        /// <summary>
        /// Copies a cell style field by field: every color index is translated through
        /// colorIndexMap, with 0 for unmapped indices, while alignment, borders, fill pattern,
        /// protection flags and text layout are copied unchanged.
        /// </summary>
        protected override void xxgbtx(NPOI.SS.UserModel.ICellStyle source, NPOI.SS.UserModel.ICellStyle target, NPOI.SS.UserModel.IWorkbook sourceBook, NPOI.SS.UserModel.IWorkbook targetBook)
        {
            target.Alignment = source.Alignment;
            target.BorderBottom = source.BorderBottom;
            target.BorderDiagonal = source.BorderDiagonal;
            target.BorderDiagonalColor = colorIndexMap.ContainsKey(source.BorderDiagonalColor) ? colorIndexMap[source.BorderDiagonalColor] : (short)0;
            target.BorderDiagonalLineStyle = source.BorderDiagonalLineStyle;
            target.BorderLeft = source.BorderLeft;
            target.BorderRight = source.BorderRight;
            target.BorderTop = source.BorderTop;

            // The format travels as its string: a cache hit reuses the stored index, otherwise
            // kvelkw registers the string in the target book's format table and the returned index
            // is cached.
            var dataFormat = source.oyhean();
            if (dataFormatMap.ContainsKey(dataFormat))
            {
                target.DataFormat = dataFormatMap[dataFormat];
            }
            else
            {
                short formatIndex = targetBook.xraccr().kvelkw(dataFormat);
                target.DataFormat = formatIndex;
                dataFormatMap.Add(dataFormat, formatIndex);
            }

            target.FillForegroundColor = colorIndexMap.ContainsKey(source.FillForegroundColor) ? colorIndexMap[source.FillForegroundColor] : (short)0;
            target.FillBackgroundColor = colorIndexMap.ContainsKey(source.FillBackgroundColor) ? colorIndexMap[source.FillBackgroundColor] : (short)0;
            target.FillPattern = source.FillPattern;
            target.Indention = source.Indention;
            target.IsHidden = source.IsHidden;
            target.IsLocked = source.IsLocked;

            target.BottomBorderColor = colorIndexMap.ContainsKey(source.BottomBorderColor) ? colorIndexMap[source.BottomBorderColor] : (short)0;
            target.TopBorderColor = colorIndexMap.ContainsKey(source.TopBorderColor) ? colorIndexMap[source.TopBorderColor] : (short)0;
            target.LeftBorderColor = colorIndexMap.ContainsKey(source.LeftBorderColor) ? colorIndexMap[source.LeftBorderColor] : (short)0;
            target.RightBorderColor = colorIndexMap.ContainsKey(source.RightBorderColor) ? colorIndexMap[source.RightBorderColor] : (short)0;

            target.Rotation = source.Rotation;
            target.ShrinkToFit = source.ShrinkToFit;
            target.VerticalAlignment = source.VerticalAlignment;
            target.WrapText = source.WrapText;

            // The font index is shifted by the difference in font counts; for example, source
            // index 2 with 10 fonts in the source book and 15 in the target gives 7.
            short sourceFontIndex = source.oyheaq(sourceBook).uaagzd;
            int fontIndex = sourceFontIndex + targetBook.NumberOfFonts - sourceBook.NumberOfFonts;
            // When the source index is below the hkocwy.eudxrm(5) threshold but the shifted index
            // reaches it, one more is added; in the example above, a threshold above 2 and at most
            // 7 turns 7 into 8.
            if (sourceFontIndex < hkocwy.eudxrm(5) && fontIndex >= hkocwy.eudxrm(5))
            {
                fontIndex += 1;
            }

            // The shifted int is cast back to short, and the target book's font at that index is
            // assigned to the style.
            target.oyheao(targetBook.xraccd((short)fontIndex));
        }

        /// <summary>
        /// Fills colorIndexMap for the custom color indices the sheet uses: each color is matched
        /// by RGB against the target palette or, failing that, written into a free slot.
        /// </summary>
        protected void xxgbts(NPOI.HSSF.UserModel.HSSFSheet sheet, NPOI.HSSF.UserModel.HSSFWorkbook targetBook)
        {
            var sourceBook = sheet.Workbook as NPOI.HSSF.UserModel.HSSFWorkbook;
            var customIndices = hknysj.pdbvns(sheet);
            var usedIndices = hknysj.pdbvnr(targetBook);

            foreach (var customIndex in customIndices)
            {
                // The source palette yields an RGB triple for the index; a null result means
                // nothing is defined there, and that index stays unmapped.
                var sourceColor = sourceBook.Workbook.CustomPalette.yqxjbx(customIndex);
                if (sourceColor == null)
                    continue;

                var found = false;

                // Scans NumColors target slots starting at the hkocwy.eudxrm(11) index, comparing
                // red, green and blue in turn; the first exact match is reused.
                for (short i = (short)hkocwy.eudxrm(11); i < targetBook.Workbook.CustomPalette.NumColors + hkocwy.eudxrm(11); i++)
                {
                    var targetColor = targetBook.Workbook.CustomPalette.yqxjbx(i);
                    if (sourceColor[0] != targetColor[0]) continue;
                    if (sourceColor[1] != targetColor[1]) continue;
                    if (sourceColor[2] != targetColor[2]) continue;

                    // Marking a matched slot as used keeps the second loop from writing a later
                    // custom color over it.
                    usedIndices.Add(i);

                    colorIndexMap[customIndex] = i;

                    found = true;

                    break;
                }

                if (found)
                    continue;

                // With no match, the color goes into the first slot from hkocwy.eudxrm(11) up to
                // but not including hkocwy.eudxrm(24) that is not yet in usedIndices.
                for (short i = (short)hkocwy.eudxrm(11); i < hkocwy.eudxrm(24); i++)
                {
                    if (usedIndices.Contains(i))
                        continue;

                    targetBook.Workbook.CustomPalette.yqxjby(i, sourceColor[0], sourceColor[1], sourceColor[2]);

                    usedIndices.Add(i);

                    colorIndexMap[customIndex] = i;

                    found = true;

                    break;
                }
				 // When every slot in that range is taken, the color is only logged and stays
				 // unmapped, so styles using it fall back to 0.
				 if(!found)
                Logger.lffpio(hkocxb.eudxrw("", 58439));
            }
        }
    }
}
