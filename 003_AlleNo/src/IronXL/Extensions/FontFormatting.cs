/*
 * Wraps an ExFontStyle as the library's font interface, so reads and writes go straight to the
 * wrapped font. Enum values cross by numeric cast. Colors go through delegates picked from the
 * workbook type in the constructor. Bold and italic are always written together through SetFont.
 */
using System;
using NPOI.HSSF.UserModel;

namespace IronXL.Extensions
{
    internal class FontFormatting : Formatting.IFontFormatting
    {
        /// <inheritdoc />
        public Styles.FontScript EscapementType
        {
            get => (Styles.FontScript) _font.EscapementType;
            // Cast through short so the numeric value of the script carries over into
            // ExCellFontPositionStyle.
            set => _font.EscapementType = (ExCellFontPositionStyle) (short) value;
        }

        /// <inheritdoc />
        public string FontColor
        {
            // The font color is kept in the font's BorderColor member, and as with borders a
            // lookup of 0 leaves it unchanged.
            get => GetColorByIndex(_font.BorderColor);
            set
            {
                var colorIndex = GetIndexByColor(value);
                if (colorIndex != 0) _font.BorderColor = colorIndex;
            }
        }

        /// <inheritdoc />
        public int FontHeight
        {
            get => _font.FontHeightInPoints;
            set => _font.FontHeightInPoints = value;
        }

        /// <inheritdoc />
        public Styles.FontUnderlineType UnderlineType
        {
            get => (Styles.FontUnderlineType) _font.Underline;
            // The value is narrowed to byte before the enum cast, so only its low eight bits carry
            // over.
            set => _font.Underline = (ExCellUnderlineStyle) (byte) (short) value;
        }

        /// <inheritdoc />
        public bool IsBold
        {
            get => _font.IsBold;
            // SetFont takes italic and bold together, so the current IsItalic is read first to
            // keep it when only bold changes; the IsItalic setter mirrors this.
            set => _font.SetFont(IsItalic, value);
        }

        /// <inheritdoc />
        public bool IsItalic
        {
            get => _font.IsItalic;
            set => _font.SetFont(value, IsBold);
        }

        private readonly Func<short, string> GetColorByIndex;
        private readonly Func<string, short> GetIndexByColor;
        private readonly ExFontStyle _font;

        internal ExFontStyle SetFont => _font;

        internal FontFormatting(ExFontStyle styleFont, WorkBook book)
        {
            var workbook = book.SetWorkBook;
            _font = styleFont;

            if (workbook is HSSFWorkbook hssfWorkbook)
            {
                GetColorByIndex = (index) => CustomNpoiHelper.GetColorByIndex(hssfWorkbook, index);
                GetIndexByColor = (color) => CustomNpoiHelper.GetIndexByColor(book, CustomNpoiHelper.GetRGBColorFromName(color)); // converting to rgb to'll be able to call a get index
                return;
            }

            if (workbook is ExXssfWorkbook xssfWorkbook)
            {
                GetColorByIndex = (index) => CustomNpoiHelper.GetColorByIndex(xssfWorkbook, index);
                GetIndexByColor = (color) => CustomNpoiHelper.GetXssfIndexByColor(book, CustomNpoiHelper.GetRGBColorFromName(color));
            }
        }
    }
}
