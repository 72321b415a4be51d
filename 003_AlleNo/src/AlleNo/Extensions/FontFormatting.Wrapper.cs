/*
 * Exposes an NPOI conditional-format font through the IronXL font formatting interface, forwarding
 * each property to the wrapped NPOI object. Color handling depends on the workbook format. HSSF
 * workbooks store a palette index, so hex strings are mapped to and from the custom palette
 * through WorkBookExtension. Other workbooks store the RGB value directly as an XSSFColor. Enum
 * properties are converted by numeric casts.
 */
namespace AlleNo.Extensions
{
    using IronXL;
    using IronXL.Formatting;
    using IronXL.Styles;
    using NPOI.HSSF.UserModel;
    using NPOI.XSSF.UserModel;

    internal class FontFormatting : IFontFormatting
    {
        private NPOI.SS.UserModel.IFontFormatting _npoiIFontFormatting;
        private readonly WorkBook _workBook;

        internal FontFormatting(NPOI.SS.UserModel.IFontFormatting npoiIFontFormatting, WorkBook workBook)
        {
            _workBook = workBook;
            _npoiIFontFormatting = npoiIFontFormatting;
        }

        internal NPOI.SS.UserModel.IFontFormatting FontFormattingInternal
        {
            get
            {
                return _npoiIFontFormatting;
            }
        }

        public FontScript EscapementType
        {
            // The cast carries the numeric value across, so FontScript and NPOI's FontSuperScript
            // must share their numbering.
            get { return (FontScript)FontFormattingInternal.EscapementType; }
            set
            {
                FontFormattingInternal.EscapementType = (NPOI.SS.UserModel.FontSuperScript)value;
            }
        }

        public string FontColor
        {
            get
            {
                // HSSF fonts keep only a palette index; a palette with no entry at that index
                // yields a null color string.
                if (_workBook._workbook is HSSFWorkbook hssfWorkbook)
                {
                    var color = hssfWorkbook.GetCustomPalette().GetColor(FontFormattingInternal.FontColorIndex);
                    if (color == null)
                    {
                        return null;
                    }
                    return WorkBookExtension.ConvertByteArrayIntoRGB(color.RGB);
                }
                else
                {
                    return WorkBookExtension.ConvertByteArrayIntoRGB(FontFormattingInternal.FontColor.RGB);
                }
            }
            set
            {
                if (_workBook._workbook is HSSFWorkbook)
                {
                    // GetColorIdx reuses a matching palette entry or writes a new one, and returns
                    // 0 once no custom slot is free; for example "#FF0000" becomes bytes 255, 0, 0
                    // before the lookup.
                    FontFormattingInternal.FontColorIndex = WorkBookExtension.GetColorIdx(_workBook, WorkBookExtension.ConvertHexColorIntoRGB(value));
                }
                else
                {
                    FontFormattingInternal.FontColor = new XSSFColor(WorkBookExtension.ConvertHexColorIntoRGB(value));
                }
            }
        }

        public int FontHeight { get => FontFormattingInternal.FontHeight; set => FontFormattingInternal.FontHeight = value; }
        public FontUnderlineType UnderlineType
        {
            get
            {
                return (FontUnderlineType)FontFormattingInternal.UnderlineType;
            }
            set
            {
                FontFormattingInternal.UnderlineType = (NPOI.SS.UserModel.FontUnderlineType)value;
            }
        }

        public bool IsBold
        {
            get
            {
                return FontFormattingInternal.IsBold;
            }
            set
            {
                // SetFontStyle takes italic and bold together, so the current IsItalic is read
                // first to keep it unchanged; the IsItalic setter does the same with IsBold.
                FontFormattingInternal.SetFontStyle(IsItalic, value);
            }
        }
        public bool IsItalic
        {
            get
            {
                return FontFormattingInternal.IsItalic;
            }
            set
            {
                FontFormattingInternal.SetFontStyle(value, IsBold);
            }
        }
    }
}
