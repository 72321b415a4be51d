/*
 * Converts an XSSF workbook into a new HSSF workbook on top of HSSFFix. Sheets are recreated by
 * name and filled through ConvertCells, fonts and cell styles are copied with each XSSF colour
 * reduced to an HSSF palette index, data format strings are cached per conversion, and document
 * properties are copied last. The palette and the set of used colour indexes are shared state:
 * GetClosestNPOIColorIndex reads and extends them, and ConvertToHssfWorkbookFromXssfWorkbook
 * resets them for each new target workbook.
 */
using System.Linq;
using System.Collections.Generic;

using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.XSSF.UserModel;

using IronXL;
using IronXL.Workbook;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Fix for incompatibility with VisiCalc
    /// </summary>
    internal class VisiCalcFix : HSSFFix
    {
        /// <summary>
        /// Create IDataformat maps to avoid recreation dataformat each time
        /// </summary>
        private readonly Dictionary<string, short> IFormatsMap = new Dictionary<string, short>();

        /// <summary>
        /// The palette to use setting and creating colors.
        /// </summary>
        private HSSFPalette palette;

        /// <summary>
        /// The indexes of the used colors.
        /// </summary>
        private HashSet<short> usedColorsIndexes;

        /// <summary>
        /// Starts from the given workbook's custom palette and the indexes ColorUtils reports as
        /// already used, so new colours are not written over those slots.
        /// </summary>
        internal VisiCalcFix(HSSFWorkbook workbook)
            : base()
        {
            usedColorsIndexes = ColorUtils.GetUsedColorsIndexes(workbook);
            palette = workbook.GetCustomPalette();
        }

        /// <summary>
        /// Leaves palette and usedColorsIndexes null until ConvertToHssfWorkbookFromXssfWorkbook
        /// assigns them, so colour mapping has to wait for that call on instances made here.
        /// </summary>
        internal VisiCalcFix()
            : base()
        {
            
        }

        /// <inheritdoc />
        internal override IWorkbook ConvertToHssfWorkbookFromXssfWorkbook(IWorkbook workbook)
        {
            HSSFWorkbook HSSFworkbook = new HSSFWorkbook();
            // All shared state is reset for the new target, so palette slots and format indexes
            // from an earlier conversion are not applied to this workbook.
            palette = HSSFworkbook.GetCustomPalette();
            usedColorsIndexes = ColorUtils.GetUsedColorsIndexes(HSSFworkbook);
            IFormatsMap.Clear();

            for (int i = 0; i < workbook.NumberOfSheets; i++)
            {
                var Hsheet = (HSSFSheet)HSSFworkbook.CreateSheet(workbook.GetSheetAt(i).SheetName);
                // The direct cast means each source sheet has to be an XSSFSheet; any other sheet
                // type throws InvalidCastException.
                var Xsheet = (NPOI.XSSF.UserModel.XSSFSheet)workbook.GetSheetAt(i);
                ConvertCells(Xsheet, Hsheet);
            }
            
            CopyMetadataXSSFtoHSSF(workbook, HSSFworkbook);
            return HSSFworkbook;
        }

        protected override void CopyCellXSSFtoHSSF(ISheet XSSFsheet, ISheet HSSFSheet)
        {
            base.CopyCellXSSFtoHSSF(XSSFsheet, HSSFSheet);

            // Fonts are copied before styles because CopyCellStyleXSSFtoHSSF finds each style's
            // HSSF font by an offset from the current font count, which assumes the copies are the
            // most recently created fonts, in XSSF order.
            for (short i = 0; i < XSSFsheet.Workbook.NumberOfFonts; i++)
            {
                CopyCellFontXSSFtoHSSF(XSSFsheet.Workbook.GetFontAt(i), HSSFSheet.Workbook.CreateFont(), XSSFsheet.Workbook, HSSFSheet.Workbook);
            }

            for (short i = 0; i < XSSFsheet.Workbook.NumCellStyles; i++)
            {
                CopyCellStyleXSSFtoHSSF(XSSFsheet.Workbook.GetCellStyleAt(i), HSSFSheet.Workbook.CreateCellStyle(), XSSFsheet.Workbook, HSSFSheet.Workbook);
            }
        }

        /// <inheritdoc />
        protected override void CopyCellFontXSSFtoHSSF(IFont XSSFFont, IFont HSSFFont, IWorkbook XSSFworkbook, IWorkbook HSSFworkbook)
        {
            HSSFFont.Charset = XSSFFont.Charset;
            // Colour becomes a palette index; a font whose XSSF colour has no RGB gets index 0.
            HSSFFont.Color = GetClosestNPOIColorIndex((XSSFFont as NPOI.XSSF.UserModel.XSSFFont).GetXSSFColor());
            HSSFFont.FontHeightInPoints = XSSFFont.FontHeightInPoints;
            HSSFFont.FontName = XSSFFont.FontName;
            HSSFFont.IsBold = XSSFFont.IsBold;
            HSSFFont.IsItalic = XSSFFont.IsItalic;
            HSSFFont.IsStrikeout = XSSFFont.IsStrikeout;
            HSSFFont.Underline = XSSFFont.Underline;
        }

        /// <inheritdoc />
        protected override void CopyCellStyleXSSFtoHSSF(ICellStyle XSSFCellStyle, ICellStyle HSSFCellStyle, IWorkbook XSSFworkbook, IWorkbook HSSFworkbook)
        {
            var HSSFStyle = HSSFCellStyle as NPOI.HSSF.UserModel.HSSFCellStyle;
            var XSSFStyle = XSSFCellStyle as NPOI.XSSF.UserModel.XSSFCellStyle;

            HSSFStyle.Alignment = XSSFStyle.Alignment;
            HSSFStyle.BorderBottom = XSSFStyle.BorderBottom;
            HSSFStyle.BorderDiagonal = XSSFStyle.BorderDiagonal;
            HSSFStyle.BorderDiagonalColor = GetClosestNPOIColorIndex(XSSFStyle.DiagonalBorderXSSFColor);
            HSSFStyle.BorderDiagonalLineStyle = XSSFStyle.BorderDiagonalLineStyle;
            HSSFStyle.BorderLeft = XSSFStyle.BorderLeft;
            HSSFStyle.BorderRight = XSSFStyle.BorderRight;
            HSSFStyle.BorderTop = XSSFStyle.BorderTop;
            //NPOI:XSSFDataFormat gets overridden
            var format = XSSFStyle.GetDataFormatString();
            // Each distinct format string is registered in the target workbook once per
            // conversion; a later style with the same string, say "0.00", reuses the index stored
            // in IFormatsMap.
            if (IFormatsMap.ContainsKey(format))
            {
                HSSFStyle.DataFormat = IFormatsMap[format];
            }
            else
            {
                var id = HSSFworkbook.CreateDataFormat().GetFormat(format);
                HSSFStyle.DataFormat = id;
                IFormatsMap.Add(format, id);
            }
            HSSFStyle.FillForegroundColor = GetClosestNPOIColorIndex(XSSFStyle.FillForegroundXSSFColor);
            HSSFStyle.FillBackgroundColor = GetClosestNPOIColorIndex(XSSFStyle.FillBackgroundXSSFColor);
            HSSFStyle.FillPattern = XSSFStyle.FillPattern;
            HSSFStyle.Indention = XSSFStyle.Indention;
            HSSFStyle.IsHidden = XSSFStyle.IsHidden;
            HSSFStyle.IsLocked = XSSFStyle.IsLocked;
            HSSFStyle.BottomBorderColor = GetClosestNPOIColorIndex(XSSFStyle.BottomBorderXSSFColor);
            HSSFStyle.TopBorderColor = GetClosestNPOIColorIndex(XSSFStyle.TopBorderXSSFColor);
            HSSFStyle.LeftBorderColor = GetClosestNPOIColorIndex(XSSFStyle.LeftBorderXSSFColor);
            HSSFStyle.RightBorderColor = GetClosestNPOIColorIndex(XSSFStyle.RightBorderXSSFColor);
            HSSFStyle.Rotation = XSSFStyle.Rotation;
            HSSFStyle.ShrinkToFit = XSSFStyle.ShrinkToFit;
            HSSFStyle.VerticalAlignment = XSSFStyle.VerticalAlignment;
            HSSFStyle.WrapText = XSSFStyle.WrapText;

            // Maps the style's XSSF font index into the block of copied fonts: with 3 XSSF fonts
            // and 9 HSSF fonts, XSSF font 1 maps to 1 + (9 - 3 + 1) = 8.
            HSSFStyle.SetFont(HSSFworkbook.GetFontAt((short)(((NPOI.XSSF.UserModel.XSSFCellStyle)XSSFStyle).GetFont(XSSFworkbook).Index + (HSSFworkbook.NumberOfFonts - XSSFworkbook.NumberOfFonts + 1))));
        }

        /// <inheritdoc />
        internal override void CopyMetadataXSSFtoHSSF(IWorkbook XSSFworkbook, IWorkbook HSSFworkbook)
        {
            var HSSFMetadata = HSSFworkbook as HSSFWorkbook;
            // XSSFMetadata reads the source document properties and HSSFMetaDataImpl writes them
            // into the target workbook.
            var XSSFMetadata = new XSSFMetadata(XSSFworkbook as NPOI.XSSF.UserModel.XSSFWorkbook);

            var MDc = new HSSFMetaDataImpl(HSSFMetadata);

            MDc.Author = XSSFMetadata.Author;
            MDc.Title = XSSFMetadata.Title;
            MDc.Subject = XSSFMetadata.Subject;
            MDc.Category = XSSFMetadata.Category;
            MDc.Created = XSSFMetadata.Created;
            MDc.Keywords = XSSFMetadata.Keywords;
            MDc.Modified = XSSFMetadata.Modified;
            MDc.LastPrinted = XSSFMetadata.LastPrinted;
            MDc.Comments = XSSFMetadata.Comments;
            MDc.ApplicationName = XSSFMetadata.ApplicationName;
            MDc.Company = XSSFMetadata.Company;
            MDc.Manager = XSSFMetadata.Manager;
            MDc.Template = XSSFMetadata.Template;
        }

        /// <summary>
        /// Find closest HSSFColor index by given XSSFColor
        /// </summary>
        /// <returns>Index of color as short</returns>
        private short GetClosestNPOIColorIndex(NPOI.XSSF.UserModel.XSSFColor color)
        {
            // A missing colour, or one without RGB, maps to index 0.
            var rgb = color?.RGB;

            if (color == null || rgb == null)
            {
                return 0;
            }

            // The tinted RGB is preferred, with the raw RGB used when GetRgbWithTint returns null.
            var rgbTinted = color.GetRgbWithTint() ?? rgb;

            // FindColor looks for a palette entry with these red, green and blue components; a hit
            // is recorded as used and returned.
            var NPOIcolor = palette.FindColor(rgbTinted[0], rgbTinted[1], rgbTinted[2]);
            if (NPOIcolor != null)
            {
                usedColorsIndexes.Add(NPOIcolor.Indexed);
                return NPOIcolor.Indexed;
            }
            else
            {
                // With no match, the first index from BuiltinColors.LastSystemSheetSettings
                // through HSSFColor.RoyalBlue.Index that is not in usedColorsIndexes is
                // overwritten with this RGB and claimed; if the first two indexes in that range
                // are used, the third is taken.
                for (short i = BuiltinColors.LastSystemSheetSettings; i <= HSSFColor.RoyalBlue.Index; i++)
                {
                    if (!usedColorsIndexes.Contains(i))
                    {
                        palette.SetColorAtIndex(i, rgbTinted[0], rgbTinted[1], rgbTinted[2]); //RGB
                        usedColorsIndexes.Add(i);
                        return i;
                    }
                }
                // Once every slot in the range is taken, a warning is logged and index 0 is
                // returned.
                IronSoftware.Logger.Log("Couldn't find any free color slots!", System.ConsoleColor.DarkYellow);
                return 0;
            }
        }

    }
}
