/*
 * Converts an XSSF workbook into a new HSSF workbook. Convert creates the destination, binds its
 * custom palette and used-color set, copies each sheet by index under the same name, then copies
 * document properties. CopyStyles extends the base copy by recreating each source font and cell
 * style in the destination workbook. GetColorIndex maps XSSF RGB colors onto the limited HSSF
 * palette, reusing a matching entry or claiming a free slot, and relies on the palette state that
 * Convert or the workbook-taking constructor sets up.
 */
using System.Collections.Generic;
using System.Linq;
using IronXL.Content;
using IronXL.Extensions;
using IronXL.Logging;
using IronXL.Metadata;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using SixLabors.ImageSharp;

namespace IronXL.Converters
{
    internal partial class XlsxToXlsConverter : ConverterBase
    {
        private readonly Dictionary<string, short> _dataFormats = new Dictionary<string, short>();
        private HashSet<short> _usedColors;
        private HSSFPalette _palette;

        /// <summary>
        /// Seeds the color state from an existing workbook so that colors already in use there are
        /// not overwritten.
        /// </summary>
        internal XlsxToXlsConverter(HSSFWorkbook to)
        {
            _usedColors = to.GetAllUsedColors();
            _palette = to.GetCustomPalette();
        }

        internal XlsxToXlsConverter()
        {
        }

        internal override IWorkbook Convert(IWorkbook source)
        {
            var to = new HSSFWorkbook();

            // Both fields must be set before any sheet is copied, because GetColorIndex reads
            // them; the parameterless constructor leaves them null.
            _palette = to.GetCustomPalette();
            _usedColors = to.GetAllUsedColors();

            for (var i = 0; i < source.NumberOfSheets; i++)
            {
                var destinationSheet = (HSSFSheet)to.CreateSheet(source.GetSheetAt(i).SheetName);
                // The cast assumes every source sheet is an XSSFSheet; any other sheet type throws
                // InvalidCastException here.
                var currentSheet = (XSSFSheet)source.GetSheetAt(i);

                CopyWorksheet(currentSheet, destinationSheet);
            }

            CopyMetadata(source, to);

            return to;
        }

        protected override void CopyStyles(ISheet from, ISheet to)
        {
            base.CopyStyles(from, to);

            for (short i = 0; i < from.Workbook.NumberOfFonts; i++)
            {
                var sourceFont = from.Workbook.GetFontAt(i);
                var destinationFont = to.Workbook.CreateFont();

                CopyFont(sourceFont, destinationFont, from.Workbook, to.Workbook);
            }

            for (short i = 0; i < from.Workbook.NumCellStyles; i++)
            {
                var baseStyle = from.Workbook.GetCellStyleAt(i);
                var newStyle = to.Workbook.CreateCellStyle();

                CopyStyle(baseStyle, newStyle, from.Workbook, to.Workbook);
            }
        }

        internal override void CopyMetadata(IWorkbook from, IWorkbook to)
        {
            var source = new XLSXMetadata(from as XSSFWorkbook);
            var destination = new XLSMetadata(to as HSSFWorkbook);

            destination.Author = source.Author;
            destination.Title = source.Title;
            destination.Subject = source.Subject;
            destination.Category = source.Category;
            destination.Created = source.Created;
            destination.Keywords = source.Keywords;
            destination.Modified = source.Modified;
            destination.LastPrinted = source.LastPrinted;
            destination.Comments = source.Comments;
            destination.ApplicationName = source.ApplicationName;
            destination.Company = source.Company;
            destination.Manager = source.Manager;
            destination.Template = source.Template;
        }

        private short GetColorIndex(XSSFColor sourceColor)
        {
            if (sourceColor == null || sourceColor.RGB == null)
                return 0;

            // Prefers the tinted RGB so the palette stores the color as it appears, and falls back
            // to the raw RGB when that call returns null.
            byte[] rgb = sourceColor.GetRgbWithTint() ?? sourceColor.RGB;
            HSSFColor color = this._palette.FindColor(rgb[0], rgb[1], rgb[2]);
            if (color != null)
            {
                this._usedColors.Add(color.Indexed);
                return color.Indexed;
            }

            // Indices 8 through 63 give 56 assignable slots; the first one not yet in use is
            // overwritten with this RGB and recorded, so later colors skip it.
            for (short index = 8; index <= 63; ++index)
            {
                if (!this._usedColors.Contains(index))
                {
                    this._palette.SetColorAtIndex(index, rgb[0], rgb[1], rgb[2]);
                    this._usedColors.Add(index);
                    return index;
                }
            }
            Logger.Log("Current sheet uses more than 56 colors (unlike earlier versions of MS Excel). Black colors was applied.");
            // Index 0 is also what a null color, or one with no RGB, gets.
            return 0;
        }
    }
}
