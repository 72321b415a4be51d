/*
 * Converts an HSSF workbook into a new hkocrl workbook. xxgbtt creates a target sheet with the
 * same name for each source sheet, passes each pair to qdiomm, and then copies document properties
 * through xxgbtv. Cell style colors are not remapped by index: each indexed color is looked up in
 * the palette taken at construction and written as an hkocpm color object. The xxgbty override
 * copies the fonts before the cell styles, and xxgbtx relies on that order for its font offset.
 * dataFormatMap is cleared at the start of each conversion.
 */
using System.Collections.Generic;

using NPOI.HPSF;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;

using IronXL.Logging;
using NPOI.SS.UserModel;

namespace IronXL.Extensions
{
	class hknysu : hknyss
    {
        readonly Dictionary<string, short> dataFormatMap;
        /// <summary>
        /// Palette of the workbook given to the constructor; style colors are resolved here, not in
        /// the palette of the workbook later passed to xxgbtt.
        /// </summary>
        readonly hkobvk palette;

        internal hknysu(NPOI.HSSF.UserModel.HSSFWorkbook workbook)
        {
            dataFormatMap = new System.Collections.Generic.Dictionary<string, short>();
            palette = workbook.cielxk();
        }

        internal override NPOI.SS.UserModel.IWorkbook xxgbtt(NPOI.SS.UserModel.IWorkbook source)
        {
            var target = new hkocrl();
            // The cache is keyed by format string alone, so clearing it keeps indices from an
            // earlier target workbook out of this one.
            dataFormatMap.Clear();

            for (int i = 0; i < source.NumberOfSheets; i++)
            {
                string sheetName = source.xracbx(i).SheetName;

                // The target sheet is created under the source sheet's name and cast to hkocrd.
                hkocrd targetSheet = (hkocrd)target.xracbv(sheetName);

                // This cast throws InvalidCastException if a source sheet is not an HSSFSheet.
                var sourceSheet = (NPOI.HSSF.UserModel.HSSFSheet)source.xracbx(i);
                qdiomm(sourceSheet, targetSheet);
            }

            // Document properties are copied only after every sheet has been filled.
            xxgbtv(source, target);
            return target;
        }

        internal override void xxgbtv(NPOI.SS.UserModel.IWorkbook source, NPOI.SS.UserModel.IWorkbook target)
        {
            var sourceWorkbook = source as NPOI.HSSF.UserModel.HSSFWorkbook;
            var targetWorkbook = target as  hkocrl;

            hknyrz sourceInfo = new hknyrz(sourceWorkbook);

            // Only these nine properties are copied; ApplicationName, Company, Manager and
            // Template, which hknyst.xxgbtv also copies, are not copied here.
            hknysb targetInfo = new hknysb(targetWorkbook);
            targetInfo.Author = sourceInfo.Author;
            targetInfo.Title = sourceInfo.Title;
            targetInfo.Subject = sourceInfo.Subject;
            targetInfo.Category = sourceInfo.Category;
            targetInfo.Created = sourceInfo.Created;
            targetInfo.Keywords = sourceInfo.Keywords;
            targetInfo.Modified = sourceInfo.Modified;
            targetInfo.LastPrinted = sourceInfo.LastPrinted;
            targetInfo.Comments = sourceInfo.Comments;
        }

        /// <summary>
        /// Copies an hkobul style into an hkocph target, turning each indexed color into an RGB
        /// color object tied to the target book's ekkany() value.
        /// </summary>
        protected override void xxgbtx(NPOI.SS.UserModel.ICellStyle source, NPOI.SS.UserModel.ICellStyle target, NPOI.SS.UserModel.IWorkbook sourceBook, NPOI.SS.UserModel.IWorkbook targetBook)
        {
            var cellstyle2003 = target as hkocph;
            var xstyle = source as hkobul;

            cellstyle2003.Alignment = xstyle.Alignment;
            cellstyle2003.BorderBottom = xstyle.BorderBottom;
            cellstyle2003.BorderDiagonal = xstyle.BorderDiagonal;

            // If the palette has no color at that index, the setter is not called and the target
            // keeps the color it already had; the fill and border colors below work the same way.
            var diagonalColor = palette.wvqnvy(xstyle.BorderDiagonalColor);
            if (diagonalColor != null)
            {
                var color = new hkocpm(diagonalColor.RGB, (targetBook as hkocrl).ekkany());
                cellstyle2003.ocpdic(color);
            }
            cellstyle2003.BorderDiagonalLineStyle = xstyle.BorderDiagonalLineStyle;

            cellstyle2003.BorderLeft = xstyle.BorderLeft;
            cellstyle2003.BorderRight = xstyle.BorderRight;
            cellstyle2003.BorderTop = xstyle.BorderTop;

            // Same format-string cache as in hknyst: on a miss, kvelkw registers the string in the
            // target book and the index is stored.
            var dataFormat = xstyle.oyhean();
            if (dataFormatMap.ContainsKey(dataFormat))
            {
                cellstyle2003.DataFormat = dataFormatMap[dataFormat];
            }
            else
            {
                short formatIndex = targetBook.xraccr().kvelkw(dataFormat);
                cellstyle2003.DataFormat = formatIndex;
                dataFormatMap.Add(dataFormat, formatIndex);
            }

            var backColor = palette.wvqnvy(xstyle.FillBackgroundColor);
            if (backColor != null)
            {
                var color = new hkocpm(backColor.RGB, (targetBook as hkocrl).ekkany());
                cellstyle2003.ocpdhy(color);
            }
            var foreColor = palette.wvqnvy(xstyle.FillForegroundColor);
            if (foreColor != null)
            {
                var color = new hkocpm(foreColor.RGB, (targetBook as hkocrl).ekkany());
                cellstyle2003.ocpdhz(color);
            }
            cellstyle2003.FillPattern = xstyle.FillPattern;

            cellstyle2003.Indention = xstyle.Indention;
            cellstyle2003.IsHidden = xstyle.IsHidden;
            cellstyle2003.IsLocked = xstyle.IsLocked;

            var bottomColor = palette.wvqnvy(xstyle.BottomBorderColor);
            if (bottomColor != null)
            {
                var color = new hkocpm(bottomColor.RGB, (targetBook as hkocrl).ekkany());
                cellstyle2003.ocpdhx(color);
            }
            var topColor = palette.wvqnvy(xstyle.TopBorderColor);
            if (topColor != null)
            {
                var color = new hkocpm(topColor.RGB, (targetBook as hkocrl).ekkany());
                cellstyle2003.ocpdif(color);
            }
            var leftColor = palette.wvqnvy(xstyle.LeftBorderColor);
            if (leftColor != null)
            {
                var color = new hkocpm(leftColor.RGB, (targetBook as hkocrl).ekkany());
                cellstyle2003.ocpdid(color);
            }
            var rightColor = palette.wvqnvy(xstyle.RightBorderColor);
            if (rightColor != null)
            {
                var color = new hkocpm(rightColor.RGB, (targetBook as hkocrl).ekkany());
                cellstyle2003.ocpdie(color);
            }

            cellstyle2003.Rotation = xstyle.Rotation;
            cellstyle2003.ShrinkToFit = xstyle.ShrinkToFit;
            cellstyle2003.VerticalAlignment = xstyle.VerticalAlignment;
            cellstyle2003.WrapText = xstyle.WrapText;

            // xxgbty copies one extra font when the source count exceeds the hkocwy.eudxrm(5)
            // threshold, and the same test takes one off the offset here; for example, source
            // index 6 with 12 source and 25 target fonts gives 19, or 18 when 12 is above the
            // threshold.
            var fontIndex = xstyle.oyheaq(sourceBook).uaagzd + targetBook.NumberOfFonts - sourceBook.NumberOfFonts;
            if (sourceBook.NumberOfFonts > hkocwy.eudxrm(5))
            {
                fontIndex -= 1;
            }

            cellstyle2003.oyheao(targetBook.xraccd((short)fontIndex));
        }

        protected override void xxgbty(NPOI.SS.UserModel.ISheet source, NPOI.SS.UserModel.ISheet target)
        {
            base.xxgbty(source, target);

            // For each source font index from 0 to NumberOfFonts - 1, in order, a target font
            // obtained from xraccb is filled by xxgbtw.
            for (short i = 0; i < source.Workbook.NumberOfFonts; i++)
            {
                hkoaxf sourceFont = source.Workbook.xraccd(i);
                hkoaxf targetFont = target.Workbook.xraccb();

                xxgbtw(sourceFont, targetFont, source.Workbook, target.Workbook);
            }

            // Above the threshold, the font at index NumberOfFonts, one past the last index the
            // loop read, is copied as well.
            if (source.Workbook.NumberOfFonts > hkocwy.eudxrm(5))
            {
                xxgbtw(source.Workbook.xraccd(source.Workbook.NumberOfFonts), target.Workbook.xraccb(), source.Workbook, target.Workbook);
            }

            // Styles are copied after all fonts, so xxgbtx reads the target font count with every
            // copied font included when it computes its offset.
            for (short i = 0; i < source.Workbook.NumCellStyles; i++)
            {
                xxgbtx(source.Workbook.xraccf(i), target.Workbook.xracce(), source.Workbook, target.Workbook);
            }
        }
    }
}
