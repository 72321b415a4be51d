/*
 * Adapts an NPOI font formatting object to the IronXL font formatting interface and passes most
 * properties straight through with enum casts. Font colour is exposed as a hex string and
 * converted according to the workbook kind. Legacy binary workbooks store a palette index, while
 * other workbooks store an RGB colour object.
 */
using IronXL.DotNetCore;
using IronXL.Styles;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;

namespace AlleNo.Extensions
{
    internal class XLWFontFormatting : IronXL.Formatting.IFontFormatting
    {
        public FontScript EscapementType { get => (FontScript)FontFormatting.EscapementType; set => FontFormatting.EscapementType = (FontSuperScript)(short)(int)value; }
        public string FontColor { get => GetColor(); set => SetColor(value); }
        public int FontHeight { get => FontFormatting.FontHeight; set => FontFormatting.FontHeight = value; }
        public IronXL.Styles.FontUnderlineType UnderlineType { get => (IronXL.Styles.FontUnderlineType)(byte)(short)FontFormatting.UnderlineType; set => FontFormatting.UnderlineType = (NPOI.SS.UserModel.FontUnderlineType)(byte)(short)value; }
        /// <summary>
        /// NPOI sets bold and italic together, so each setter reads the other flag's current value
        /// to leave it unchanged.
        /// </summary>
        public bool IsBold { get => FontFormatting.IsBold; set => FontFormatting.SetFontStyle(IsItalic, value); }
        public bool IsItalic { get => FontFormatting.IsItalic; set => FontFormatting.SetFontStyle(value, IsBold); }

        #region Constructors

        readonly IronXL.WorkBook WorkBook;
        readonly NPOI.SS.UserModel.IFontFormatting FontFormatting;

        internal XLWFontFormatting(NPOI.SS.UserModel.IFontFormatting fontFormatting, IronXL.WorkBook workBook)
        {
            WorkBook = workBook;
            FontFormatting = fontFormatting;
        }

        #endregion

        internal NPOI.SS.UserModel.IFontFormatting Styles => FontFormatting;

        /// <summary>
        /// For legacy workbooks the colour index is looked up in the custom palette, which can give
        /// null; otherwise the stored RGB bytes are formatted directly.
        /// </summary>
        private string GetColor()
        {
            if (WorkBook.NpoiWorkbook is HSSFWorkbook hssfWorkbook)
                return XLWUtilities.GetStringColor(hssfWorkbook, Styles.FontColorIndex);
            else
                return XLWUtilities.GetStringColor(Styles.FontColor.RGB);
        }
        /// <summary>
        /// For legacy workbooks a new palette slot may be claimed through GetColorIndex, which
        /// returns 0 once the palette is full.
        /// </summary>
        private void SetColor(string color)
        {
            if (WorkBook.NpoiWorkbook is HSSFWorkbook hssfWorkbook)
                Styles.FontColorIndex = XLWUtilities.GetColorIndex(WorkBook, XLWUtilities.GetByteColor(color));
            else
                Styles.FontColor = new XSSFColor(XLWUtilities.GetByteColor(color));
        }
    }
}
