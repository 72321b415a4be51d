using System;
using System.Linq;
using IronXL.Styles;

#pragma warning disable
namespace AlleNo.Extensions
{
    /// <summary>
    /// Multi cell font style
    /// </summary>

    internal class koirda : IFont
    {
        private readonly koiree range;

        /// <summary>
        /// This is a live view over the range and nothing is cached. Every get re-reads the cells'
        /// styles, so changes made through a single cell show up here straight away.
        /// </summary>
        internal koirda(koiree sheet)
        {
            range = sheet;
        }

        /// <summary>
        /// Whether the font is enabled which in bold
        /// </summary>
        public bool Bold
        {
            // All on an empty sequence is true, so the Count guard keeps an empty selection from
            // reading as bold; the koirma.kqgmhv(1) fallback is read instead. With cells present,
            // one non-bold cell makes the whole read false. Italic and Strikeout follow the same
            // rule.
            get => range.beqefb.Count() != 0 ? range.beqefb.All(cell => cell.Style.Font.Bold) : koirma.kqgmhv(1) != 0;
            // The value is written to every cell in the range, which replaces any per-cell
            // difference.
            set => koircw.liybxs<IronXL.Cell>(range, cell => cell.Style.Font.Bold = value);
        }
        /// <summary>
        /// Whether the font is enabled which in italic
        /// </summary>
        public bool Italic
        {
            get => range.beqefb.Count() != 0 ? range.beqefb.All(cell => cell.Style.Font.Italic) : koirma.kqgmhv(1) != 0;
            set => koircw.liybxs<IronXL.Cell>(range, cell => cell.Style.Font.Italic = value);
        }
        /// <summary>
        /// Whether the font is enabled which in strike out
        /// </summary>
        public bool Strikeout
        {
            get => range.beqefb.Count() != 0 ? range.beqefb.All(cell => cell.Style.Font.Strikeout) : koirma.kqgmhv(1) != 0;
            set => koircw.liybxs<IronXL.Cell>(range, cell => cell.Style.Font.Strikeout = value);
        }
        /// <summary>
        /// FontUnderlineType
        /// </summary>
        public FontUnderlineType Underline
        {
            // The per-cell values are collapsed with Distinct. If their count is within the
            // koirma.kqgmhv(0) limit, the shared value is taken from the first cell; otherwise a
            // fixed fallback value is returned. A mixed selection therefore reads the same as
            // cells that really hold the fallback.
            get => range.beqefb.Count() != 0 ? range.beqefb.Select(cell => cell.Style.Font.Underline).Distinct().Count() <= koirma.kqgmhv(0) ?
                range.beqefb.First().Style.Font.Underline : (FontUnderlineType)(short)koirma.kqgmhv(1) : (FontUnderlineType)(short)koirma.kqgmhv(1);
            set => koircw.liybxs<IronXL.Cell>(range, cell => cell.Style.Font.Underline = value);
        }
        /// <summary>
        /// Gets or sets the script. See <see cref="FontScript"/>
        /// </summary>
        public FontScript FontScript
        {
            get => range.beqefb.Count() != 0 ? range.beqefb.Select(cell => cell.Style.Font.FontScript).Distinct().Count() <= koirma.kqgmhv(0) ?
                range.beqefb.First().Style.Font.FontScript : (FontScript)koirma.kqgmhv(1) : (FontScript)koirma.kqgmhv(1);
            set => koircw.liybxs<IronXL.Cell>(range, cell => cell.Style.Font.FontScript = value);
        }
        /// <summary>
        /// The font name
        /// </summary>
        public string Name
        {
            // When the cells disagree or the selection is empty, the name comes from a font held
            // by range.beqefa.fkmfjf. The default therefore follows that object rather than a
            // fixed string.
            get => range.beqefb.Count() != 0 ? range.beqefb.Select(cell => cell.Style.Font.Name).Distinct().Count() <= koirma.kqgmhv(0) ?
                range.beqefb.First().Style.Font.Name : range.beqefa.fkmfjf.GetFontAt((short)koirma.kqgmhv(1)).FontName :
                range.beqefa.fkmfjf.GetFontAt((short)koirma.kqgmhv(1)).FontName;
            set => koircw.liybxs<IronXL.Cell>(range, cell => cell.Style.Font.Name = value);
        }
        /// <summary>
        /// The font height in points
        /// </summary>
        public short Height
        {
            // The fallback comes from the same source as Name, with the font's height narrowed to
            // short.
            get => range.beqefb.Count() != 0 ? range.beqefb.Select(cell => cell.Style.Font.Height).Distinct().Count() <= koirma.kqgmhv(0) ?
                range.beqefb.First().Style.Font.Height : (short)(range.beqefa.fkmfjf.GetFontAt((short)koirma.kqgmhv(1)).FontHeight / 20)
                : (short)(range.beqefa.fkmfjf.GetFontAt((short)koirma.kqgmhv(1)).FontHeight / 20);
            set => koircw.liybxs<IronXL.Cell>(range, cell => cell.Style.Font.Height = value);
        }

        /// <summary>
        /// The font HTML color code, or name of known color (Silver, Red, Plum, Yellow, Aqua...)
        /// </summary>
        public string Color
        {
            // Distinct uses ordinal, case-sensitive string equality. So "#ff0000" on one cell and
            // "#FF0000" on another count as two values, and the read falls back to "#000000". An
            // empty selection also reads "#000000".
            get => range.beqefb.Count() != 0 ? range.beqefb.Select(cell => cell.Style.Font.Color).Distinct().Count() <= koirma.kqgmhv(0) ?
                range.beqefb.First().Style.Font.Color : "#000000" : "#000000";
            // Routed through SetColor so that the property and the method write in the same way.
            set => SetColor(value);
        }

        /// <summary>
        /// Set a fonth HTML color code, or name of known color (Silver, Red, Plum, Yellow, Aqua...) (CSS 4.0)
        /// </summary>
        /// <param name="htmlColor"> Represents a color in red, green, blue format in hexadecimal (i.e. "#xxxxxx"),  or a CSS standard color name (Silver, Red, Plum, Yellow, Aqua...)</param>
        public void SetColor(string htmlColor)
        {
            koircw.liybxs<IronXL.Cell>(range, cell => cell.Style.Font.SetColor(htmlColor));
        }

        /// <summary>
        /// Sets the font color using a ".NET Color" structure
        /// </summary>
        /// <param name="value">Represents an ARGB color</param>
        /// <example>
        /// cell.Style.Font.SetColor(Color.Black);
        /// </example>

        public void SetColor(IronSoftware.Drawing.Color value)
        {
            koircw.liybxs<IronXL.Cell>(range, cell => cell.Style.Font.SetColor(value));
        }
    }
    /// <summary>
    /// Multi cell style. Each property reads the one value all cells share, or a fallback, and each
    /// write is applied to every cell.
    /// </summary>
    class koirdb : IStyle
    {
        private readonly koiree range;
        private readonly IFont font;
        private readonly IBorder leftBorder;
        private readonly IBorder rightBorder;
        private readonly IBorder topBorder;
        private readonly IBorder bottomBorder;
        private readonly IBorder diagonalBorder;

        internal koirdb(koiree sheet)
        {
            this.range = sheet;
            this.font = new koirda(this.range);
            // Every border view wraps the same range, so border reads and writes act on the same
            // cells as this style; the koireb value picks the side.
            this.leftBorder = new koircz(this.range, (koireb)(short)koirma.kqgmhv(0));
            this.rightBorder = new koircz(this.range, (koireb)(short)koirma.kqgmhv(5));
            this.topBorder = new koircz(this.range, (koireb)(short)koirma.kqgmhv(6));
            this.bottomBorder = new koircz(this.range, (koireb)(short)koirma.kqgmhv(7));
            this.diagonalBorder = new koircz(this.range, (koireb)(short)koirma.kqgmhv(4));
        }
        /// <summary>
        /// The style of the font whose cell located.
        /// </summary>
        public IFont Font => font;

        /// <summary>
        /// The left border of the cell.
        /// </summary>
        public IBorder LeftBorder => leftBorder;

        /// <summary>
        /// The right border of the cell.
        /// </summary>
        public IBorder RightBorder => rightBorder;

        /// <summary>
        /// The top border of the cell.
        /// </summary>
        public IBorder TopBorder => topBorder;

        /// <summary>
        /// The bottom border of the cell.
        /// </summary>
        public IBorder BottomBorder => bottomBorder;

        /// <summary>
        /// The diagonal border of the cell
        /// </summary>
        public IBorder DiagonalBorder => diagonalBorder;
        /// <summary>
        /// Specifies how the diagonal border on the cell is drawn.
        /// </summary>
        public DiagonalBorderDirection DiagonalBorderDirection
        {
            get => range.beqefb.Count != 0 ? range.beqefb.Select(cell => cell.Style.DiagonalBorderDirection).Distinct().Count() <= koirma.kqgmhv(0) ?
                range.beqefb.First().Style.DiagonalBorderDirection : (DiagonalBorderDirection)(short)koirma.kqgmhv(1) : (DiagonalBorderDirection)(short)koirma.kqgmhv(1);
            set => koircw.liybxs<IronXL.Cell>(range, cell => cell.Style.DiagonalBorderDirection = value);
        }
        /// <summary>
        /// Specifies horizontal alignment of cell’s content. 
        ///If this element is omitted 
        ///( i.e. cell has no such rule ), then default - general - alignment is applied. 
        ///See the enum <see cref="HorizontalAlignment"/>
        /// </summary>
        public HorizontalAlignment HorizontalAlignment
        {
            get => range.beqefb.Count != 0 ? range.beqefb.Select(cell => cell.Style.HorizontalAlignment).Distinct().Count() <= koirma.kqgmhv(0) ?
                range.beqefb.First().Style.HorizontalAlignment : (HorizontalAlignment)koirma.kqgmhv(1) : (HorizontalAlignment)koirma.kqgmhv(1);
            set => koircw.liybxs<IronXL.Cell>(range, cell => cell.Style.HorizontalAlignment = value);
        }
        /// <summary>
        /// Specifies vertical alignment of cell’s content. 
        /// If this element is omitted ( i.e. cell has no such rule ), then default - bottom - alignment is applied. 
        /// See the enum <see cref="VerticalAlignment"/>
        /// </summary>
        public VerticalAlignment VerticalAlignment
        {
            // Here the fallback is VerticalAlignment.None rather than a value from koirma.
            get => range.beqefb.Count != 0 ? range.beqefb.Select(cell => cell.Style.VerticalAlignment).Distinct().Count() <= koirma.kqgmhv(0) ?
                range.beqefb.First().Style.VerticalAlignment : VerticalAlignment.None : VerticalAlignment.None;
            set => koircw.liybxs<IronXL.Cell>(range, cell => cell.Style.VerticalAlignment = value);
        }
        /// <summary>
        /// Specifies interior fill for a cell. c.f. the enum <see cref="FillPattern"/>
        /// </summary>
        public FillPattern FillPattern
        {
            get => range.beqefb.Count != 0 ? range.beqefb.Select(cell => cell.Style.FillPattern).Distinct().Count() <= koirma.kqgmhv(0) ?
                range.beqefb.First().Style.FillPattern : (FillPattern)(short)koirma.kqgmhv(1) : (FillPattern)(short)koirma.kqgmhv(1);
            set => koircw.liybxs<IronXL.Cell>(range, cell => cell.Style.FillPattern = value);
        }
        /// <summary>
        /// Gets or sets the rotation.
        /// </summary>
        public short Rotation
        {
            get => range.beqefb.Count != 0 ? range.beqefb.Select(cell => cell.Style.Rotation).Distinct().Count() <= koirma.kqgmhv(0) ?
                range.beqefb.First().Style.Rotation : (short)koirma.kqgmhv(1) : (short)koirma.kqgmhv(1);
            set => koircw.liybxs<IronXL.Cell>(range, cell => cell.Style.Rotation = value);
        }
        /// <summary>
        /// Gets or sets the indention.
        /// </summary>
        public short Indention
        {
            get => range.beqefb.Count != 0 ? range.beqefb.Select(cell => cell.Style.Indention).Distinct().Count() <= koirma.kqgmhv(0) ?
                range.beqefb.First().Style.Indention : (short)koirma.kqgmhv(1) : (short)koirma.kqgmhv(1);
            set => koircw.liybxs<IronXL.Cell>(range, cell => cell.Style.Indention = value);
        }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="IStyle"/> is wrap text.
        /// </summary>
        /// <value>
        ///   <c>true</c> if wrap text; otherwise, <c>false</c>.
        /// </value>
        public bool WrapText
        {
            // This guard compares the cell count with koirma.kqgmhv(1) rather than with zero. At
            // or below that count the fallback is returned without looking at any cell. Otherwise
            // the read is true only when every cell wraps. ShrinkToFit below uses the same rule.
            get => range.beqefb.Count > koirma.kqgmhv(1) ? range.beqefb.All(cell => cell.Style.WrapText) : koirma.kqgmhv(1) != 0;
            set => koircw.liybxs<IronXL.Cell>(range, cell => cell.Style.WrapText = value);
        }
        /// <summary>
        /// Gets or sets a value indicating whether [shrink to fit].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [shrink to fit]; otherwise, <c>false</c>.
        /// </value>
        public bool ShrinkToFit
        {
            get => range.beqefb.Count > koirma.kqgmhv(1) ? range.beqefb.All(cell => cell.Style.ShrinkToFit) : koirma.kqgmhv(1) != 0;
            set => koircw.liybxs<IronXL.Cell>(range, cell => cell.Style.ShrinkToFit = value);
        }

        /// <summary>
        /// Gets or sets the color of the background.
        /// </summary>
        /// <value>The color of the background.</value>
        public string BackgroundColor
        {
            // As with the font colour, colour strings that differ only in case count as a
            // mismatch. Empty or mixed selections read "#FFFFFF".
            get => range.beqefb.Count != 0 ? range.beqefb.Select(cell => cell.Style.BackgroundColor).Distinct().Count() <= koirma.kqgmhv(0) ?
                range.beqefb.First().Style.BackgroundColor : "#FFFFFF" : "#FFFFFF";
            // Routed through SetBackgroundColor so that the property and the method write in the
            // same way.
            set => SetBackgroundColor(value);
        }

        /// <summary>
        /// Sets background color.
        /// </summary>
        /// <param name="value">The HTML colour value.</param>
        public void SetBackgroundColor(string value)
        {
            koircw.liybxs<IronXL.Cell>(range, cell => cell.Style.SetBackgroundColor(value));
        }

        /// <summary>
        /// Sets background color.
        /// </summary>
        /// <param name="value">The HTML colour value.</param>
        public void SetBackgroundColor(IronSoftware.Drawing.Color value)
        {
            koircw.liybxs<IronXL.Cell>(range, cell => cell.Style.SetBackgroundColor(value));
        }
    }
}
#pragma warning restore
