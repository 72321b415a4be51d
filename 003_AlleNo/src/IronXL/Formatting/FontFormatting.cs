/*
 * Wraps an NPOI font formatting object so its font settings can be read and written with IronXL
 * style types. Most settings cast enums or pass values straight through. Color is the one setting
 * that depends on the workbook: XLS workbooks store a palette index, while others store RGB bytes
 * in a color object, so each color access checks the workbook kind first.
 */
using IronXL.Extensions;
using IronXL.Styles;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using FontFormatting = IronXL.Formatting.FontFormatting;

namespace IronXL.Formatting
{
    internal class FontFormatting : IFontFormatting
    {
        internal FontFormatting(NPOI.SS.UserModel.IFontFormatting formatting, WorkBook workbook)
        {
            _workbook = workbook;
            _fontFormattingInternal = formatting;
        }

        #region Properties
        internal NPOI.SS.UserModel.IFontFormatting _fontFormattingInternal { get; }

        public FontScript EscapementType
        {
            get => (FontScript)_fontFormattingInternal.EscapementType;
            // The value goes through short before the cast to the NPOI enum, so both enums must
            // share numeric values.
            set => _fontFormattingInternal.EscapementType = (NPOI.SS.UserModel.FontSuperScript)(short) value;
        }

        public string FontColor
        {
            get
            {
                // XLS fonts hold a palette index, which is looked up to get a hex string. Other
                // workbooks expose the RGB bytes directly, and those are converted to hex.
                var hssfWorkbook = _workbook._workbookInternal as HSSFWorkbook;
                if (hssfWorkbook != null)
                {
                    return hssfWorkbook.GetColorByIndex(_fontFormattingInternal.FontColorIndex);
                }
                return _fontFormattingInternal.FontColor.RGB.RgbByteArrayToHexstring();
            }
            set
            {
                if (_workbook._workbookInternal as HSSFWorkbook != null)
                {
                    _fontFormattingInternal.FontColorIndex = _workbook.AddColorToXlsPalette(value.StringToByteArray());
                }
                else
                {
                    // Non-XLS workbooks store the RGB bytes in a new XSSFColor instead of adding a
                    // palette entry.
                    _fontFormattingInternal.FontColor = new XSSFColor(value.StringToByteArray());
                }
            }
        }

        public int FontHeight
        {
            get => _fontFormattingInternal.FontHeight;
            set => _fontFormattingInternal.FontHeight = value;
        }

        public IronXL.Styles.FontUnderlineType UnderlineType
        {
            get => (IronXL.Styles.FontUnderlineType) _fontFormattingInternal.UnderlineType;
            // The value is converted through short and then byte before it becomes the NPOI
            // underline enum, so the numeric values must line up.
            set => _fontFormattingInternal.UnderlineType = (NPOI.SS.UserModel.FontUnderlineType) (byte) (short) value;
        }

        public bool IsBold
        {
            get => _fontFormattingInternal.IsBold;
            // SetFontStyle sets both flags at once, so the current italic state is read back and
            // passed along to keep it unchanged.
            set => _fontFormattingInternal.SetFontStyle(IsItalic, value);
        }

        public bool IsItalic
        {
            get => _fontFormattingInternal.IsItalic;
            // Passes the current bold state along so that changing italic does not reset bold.
            set => _fontFormattingInternal.SetFontStyle(value, IsBold);
        }

        private readonly WorkBook _workbook;
        #endregion
    }
}
