/*
 * Copies cell ranges, fonts, cell styles, colors and document properties from one NPOI XSSF
 * workbook into another. The constructor reads both stylesheets' color palettes and the
 * destination's used color slots, and gives the destination an indexed palette copied from the
 * source when it has none. CopyRange copies styles only across workbooks, then copies values.
 * CopyStyles appends the source fonts and then the source cell styles, and CopyStyle relies on
 * that order to find each style's font by an index offset. CopyColor moves indexed colors into
 * destination palette slots and records each slot it claims in the shared used-color set.
 */
namespace IronXL.Converters
{
    using System.Collections.Generic;
    using System.Linq;
    using NPOI.SS.UserModel;
    using NPOI.XSSF.UserModel;
    using global::IronXL.Extensions;

    using global::IronXL.Metadata;
    using global::IronXL.Xml.Spreadsheet;

    internal class XlsxConverter : ConverterBase
    {
        /// <summary>
        /// Indexed palette of the source stylesheet, read by CopyColor using a color's Indexed
        /// value as the position.
        /// </summary>
        readonly CT_Colors _sourceColors;
        /// <summary>
        /// Destination palette, which CopyColor both searches and overwrites; the constructor
        /// creates it whenever the source has a colors element.
        /// </summary>
        readonly CT_Colors _destColors;

        /// <summary>
        /// Palette slots the destination already uses, grown by CopyColor as it claims slots, so
        /// later searches for a free slot pass over them.
        /// </summary>
        readonly HashSet<short> _destUsedColors;

        // Data formats already created in the destination workbook
        readonly Dictionary<string, short> _dataFormats;

        internal XlsxConverter(XSSFWorkbook from, XSSFWorkbook to)
        {
            _destUsedColors = to.GetAllUsedColors();

            var fromStyles = from.GetStylesSource();
            var toStyles = to.GetStylesSource();
            // Setting the default (as saved) colors
            var doc1 = fromStyles.GetDoc();
            var sourceStyleSheet = doc1.GetStyleSheet();
            _sourceColors = sourceStyleSheet.colors;

            var doc2 = toStyles.GetDoc();
            var styleSheet2 = doc2.GetStyleSheet();

            _destColors = styleSheet2.colors;

            // When the destination has no indexed palette, start from the source one
            if (_sourceColors != null && (_destColors == null || _destColors.indexedColors == null || _destColors.indexedColors.Count == 0))
            {
                // Creates the colors element first so the indexed list below has a parent to be
                // stored on.
                if (_destColors == null)
                {
                    doc2.GetStyleSheet().colors = new CT_Colors();
                    _destColors = doc2.GetStyleSheet().colors;
                }
                if (_destColors.indexedColors == null || _destColors.indexedColors.Count == 0)
                {
                    // A null source list is replaced by an empty one so Select below cannot fail,
                    // leaving the destination with an empty palette.
                    if (_sourceColors.indexedColors == null)
                    {
                        _sourceColors.indexedColors = new List<CT_RgbColor>();
                    }

                    // Each entry and its rgb array is cloned, so CopyColor's later writes to
                    // destination slots leave the source palette unchanged.
                    doc2.GetStyleSheet().colors.indexedColors = _sourceColors.indexedColors.Select(color => new CT_RgbColor { rgb = (byte[])color.rgb.Clone() }).ToList();
                }
            }

            _dataFormats = new Dictionary<string, short>();
        }

        /// <summary>
        /// Returns the same workbook object without changing it.
        /// </summary>
        internal override IWorkbook Convert(IWorkbook source)
        {
            return source;
        }

        internal override void CopyRange(ISheet from, ISheet to, Range range, IronXL.Cells.CellAddress address)
        {
            var workbookFrom = from.Workbook;
            var workbookTo = to.Workbook;

            //if workbooks are different need to copy styles
            if (workbookFrom != workbookTo)
            {
                // Styles are copied only across workbooks; within one workbook the style and font
                // indices are already valid.
                CopyStyles(from, to);
            }

            // Just copy the values, the styles have already been copied earlier
            CopyCellValues(range, address, to);
        }

        /// <summary>
        /// The color goes through SetFontColor so an indexed color is moved into the destination
        /// palette; the other attributes are plain value copies.
        /// </summary>
        protected override void CopyFont(IFont fontFrom, IFont fontTo, IWorkbook workbookFrom, IWorkbook workbookTo)
        {

            fontTo.Charset = fontFrom.Charset;
            SetFontColor(fontTo as XSSFFont, (fontFrom as XSSFFont).GetXSSFColor());
            fontTo.FontHeightInPoints = fontFrom.FontHeightInPoints;
            fontTo.FontName = fontFrom.FontName;
            fontTo.IsBold = fontFrom.IsBold;
            fontTo.IsItalic = fontFrom.IsItalic;
            fontTo.IsStrikeout = fontFrom.IsStrikeout;
            fontTo.Underline = fontFrom.Underline;
        }

        protected override void CopyStyles(ISheet from, ISheet to)
        {
            base.CopyStyles(from, to);

            // Copying the cols actual formatting metadata
            ((XSSFSheet)to).GetCTWorksheet().cols.ForEach(col => col.GetColList().ForEach(col1 => col1.style = null));

            // Copy fonts - not the FontIndex!
            // Problem found when font format did not vary but size did 
            for (short i = 1; i < from.Workbook.NumberOfFonts; i++)
            {
                CopyFont(from.Workbook.GetFontAt(i), to.Workbook.CreateFont(), from.Workbook, to.Workbook);
            }

            //Copies cell formatting
            for (short i = 1; i < from.Workbook.NumCellStyles; i++)
            {
                CopyStyle(from.Workbook.GetCellStyleAt(i), to.Workbook.CreateCellStyle(), from.Workbook, to.Workbook);
            }
        }

        protected override void CopyStyle(ICellStyle cellStyleFrom, ICellStyle cellStyleTo, IWorkbook fromWorkbook, IWorkbook toWorkbook)
        {
            var toXssfcellStyle = cellStyleTo as XSSFCellStyle;
            var fromXssfcellStyle = cellStyleFrom as XSSFCellStyle;

            toXssfcellStyle.Alignment = fromXssfcellStyle.Alignment;
            toXssfcellStyle.BorderBottom = fromXssfcellStyle.BorderBottom;
            toXssfcellStyle.BorderDiagonal = fromXssfcellStyle.BorderDiagonal;
            toXssfcellStyle.SetDiagonalBorderColor(CopyColor(fromXssfcellStyle.DiagonalBorderXSSFColor));
            toXssfcellStyle.BorderDiagonalLineStyle = fromXssfcellStyle.BorderDiagonalLineStyle;
            toXssfcellStyle.BorderLeft = fromXssfcellStyle.BorderLeft;
            toXssfcellStyle.BorderRight = fromXssfcellStyle.BorderRight;
            toXssfcellStyle.BorderTop = fromXssfcellStyle.BorderTop;

            var dataFormatString = fromXssfcellStyle.GetDataFormatString();
            // Example: the first style with format "0.00" calls GetFormat and stores the returned
            // id; any later style with "0.00" takes the id from the dictionary instead of calling
            // GetFormat again.
            if (_dataFormats.ContainsKey(dataFormatString))
            {
                toXssfcellStyle.DataFormat = _dataFormats[dataFormatString];
            }
            else
            {
                short id = toWorkbook.CreateDataFormat().GetFormat(dataFormatString);
                toXssfcellStyle.DataFormat = id;
                _dataFormats.Add(dataFormatString, id);
            }

            toXssfcellStyle.SetFillBackgroundColor(CopyColor(fromXssfcellStyle.FillBackgroundXSSFColor));
            toXssfcellStyle.SetFillForegroundColor(CopyColor(fromXssfcellStyle.FillForegroundXSSFColor));
            toXssfcellStyle.FillPattern = fromXssfcellStyle.FillPattern;
            toXssfcellStyle.Indention = fromXssfcellStyle.Indention;
            toXssfcellStyle.IsHidden = fromXssfcellStyle.IsHidden;
            toXssfcellStyle.IsLocked = fromXssfcellStyle.IsLocked;
            toXssfcellStyle.SetBottomBorderColor(CopyColor(fromXssfcellStyle.BottomBorderXSSFColor));
            toXssfcellStyle.SetTopBorderColor(CopyColor(fromXssfcellStyle.TopBorderXSSFColor));
            toXssfcellStyle.SetLeftBorderColor(CopyColor(fromXssfcellStyle.LeftBorderXSSFColor));
            toXssfcellStyle.SetRightBorderColor(CopyColor(fromXssfcellStyle.RightBorderXSSFColor));
            toXssfcellStyle.Rotation = fromXssfcellStyle.Rotation;
            toXssfcellStyle.ShrinkToFit = fromXssfcellStyle.ShrinkToFit;
            toXssfcellStyle.VerticalAlignment = fromXssfcellStyle.VerticalAlignment;
            toXssfcellStyle.WrapText = fromXssfcellStyle.WrapText;
            // Example: the source has 3 fonts and the destination had 2, so appending source fonts
            // 1 and 2 makes 4; source font 2 maps to 2 + (4 - 3) = 3, its appended position.
            toXssfcellStyle.SetFont(toWorkbook.GetFontAt((short)(fromXssfcellStyle.GetFont(fromWorkbook).Index + (toWorkbook.NumberOfFonts - fromWorkbook.NumberOfFonts))));
        }

        /// <summary>
        /// Copies nine document properties, such as author, title and dates, through XLSXMetadata
        /// wrappers on both workbooks.
        /// </summary>
        internal override void CopyMetadata(IWorkbook from, IWorkbook to)
        {

            var fromX = from as XSSFWorkbook;
            var toX = to as XSSFWorkbook;

            XLSXMetadata fromMeta = new XLSXMetadata(fromX);
            XLSXMetadata toMeta = new XLSXMetadata(toX);

            toMeta.Author = fromMeta.Author;
            toMeta.Title = fromMeta.Title;
            toMeta.Subject = fromMeta.Subject;
            toMeta.Category = fromMeta.Category;
            toMeta.Created = fromMeta.Created;
            toMeta.Keywords = fromMeta.Keywords;
            toMeta.Modified = fromMeta.Modified;
            toMeta.LastPrinted = fromMeta.LastPrinted;
            toMeta.Comments = fromMeta.Comments;
        }

        private void SetFontColor(XSSFFont font, XSSFColor color)
        {
            XSSFColor hssfColor = CopyColor(color);

            // A null color, or one without RGB, leaves the font's current color in place.
            if (hssfColor?.RGB == null)
            {
                return;
            }

            font.SetColor(null);
            font.SetColor(hssfColor);
            // Tint is copied from the original color onto the font's stored color after it is set.
            font.GetXSSFColor().Tint = color.Tint;
        }

        /// <summary>
        /// A color without RGB gives null. A color with Indexed 0 gives a fresh copy. An index
        /// inside the source palette maps to a destination slot. Anything else returns the same
        /// object.
        /// </summary>
        private XSSFColor CopyColor(XSSFColor color)
        {
            if (color?.RGB == null)
            {
                return null;
            }

            if (color.Indexed == 0)
            {
                return new XSSFColor(color.RGB) { Tint = color.Tint, IsAuto = color.IsAuto, Indexed = color.Indexed };
            }

            #region Search Indexed Color
            // When the source palette or its list is null the comparison is false, so the color
            // falls through to be returned as is.
            if (color.Indexed < _sourceColors?.indexedColors?.Count)
            {
                // First : find it on the dest
                var previousIndex = _destColors.indexedColors.FindIndex(x => x.rgb.ArgbByteArrayToHexString() == _sourceColors.indexedColors[color.Indexed].rgb.ArgbByteArrayToHexString());
                if (previousIndex != -1)
                {
                    _destUsedColors.Add((short)previousIndex);
                    return new XSSFColor(color.RGB) { Indexed = (short)previousIndex, IsAuto = color.IsAuto, Tint = color.Tint };
                }

                // Not Found, so add the color if not already used
                for (short index = 1; index < _destColors.indexedColors.Count; index++)
                {
                    if (!_destUsedColors.Contains(index))
                    {
                        _destColors.indexedColors[index] = new CT_RgbColor { rgb = (byte[])_sourceColors.indexedColors[color.Indexed].rgb.Clone() };
                        _destUsedColors.Add(index);

                        return new XSSFColor(color.RGB) { Indexed = index, IsAuto = color.IsAuto, Tint = color.Tint };
                    }
                }
            }
            #endregion

            return color;
        }
    }
}
