/*
 * Presents a range of cells as one font: reading a property summarizes the fonts of the range's
 * cells, and setting one writes the value into each cell's own font style. Boolean flags read true
 * only when every cell has them set. Other getters return the shared value when all cells agree,
 * and otherwise a fallback: -1 cast to the enum for underline and script, the workbook's default
 * font for name and height, or a fixed color string. Only the range reference is kept, so each
 * read and write walks the range's cells at the time of the call.
 */
using IronXL.Styles;
using System;
using System.Drawing;
using System.Linq;

namespace IronXL.Extensions
{
    /// <summary>
    /// Font properties for cells.
    /// </summary>
    internal class RangeFontExtensions : IFont
    {
        /// <summary>
        /// Cells read and written by every member; nothing is cached here, so later changes to the
        /// cells show up in the next read.
        /// </summary>
        private readonly Range rangeRef;

        internal RangeFontExtensions(Range range)
        {
            rangeRef = range;
        }

        /// <summary>
        /// Cell font's bold value
        /// </summary>
        public bool Bold
        {
            get
            {
                // LINQ All returns true on an empty sequence, so an empty range reads as bold.
                return this.rangeRef.All(ef => ef.Style.Font.Bold);
            }
            set
            {
                rangeRef.ForEach(en => en.Style.Font.Bold = value);
            }
        }

        /// <summary>
        /// Cell font's italic value
        /// </summary>
        public bool Italic
        {
            get
            {
                return this.rangeRef.All(eg => eg.Style.Font.Italic);
            }
            set
            {
                rangeRef.ForEach(eo => eo.Style.Font.Italic = value);
            }
        }

        /// <summary>
        /// Cell font's strikethrough value
        /// </summary>
        public bool Strikeout
        {
            get
            {
                return this.rangeRef.All(eh => eh.Style.Font.Strikeout);
            }
            set
            {
                rangeRef.ForEach(ep => ep.Style.Font.Strikeout = value);
            }
        }

        /// <summary>
        /// Cell font's underline value
        /// </summary>
        public FontUnderlineType Underline
        {
            get
            {
                // Skip(1).Any() after Distinct is true only when at least two different values
                // exist; for example, cells with Single and Single give one distinct value, so the
                // first cell's value is returned. On an empty range this test passes and First
                // throws.
                if (!rangeRef.Select(ei => ei.Style.Font.Underline).Distinct().Skip(1).Any())
                {
                    return rangeRef.First().Style.Font.Underline;
                }
                // The cells disagree, so -1 cast to the enum is returned as a mixed marker instead
                // of any one cell's value.
                return (FontUnderlineType)(short)-1;
            }
            set
            {
                rangeRef.ForEach(eq => eq.Style.Font.Underline = value);
            }
        }

        /// <summary>
        /// Cell font's style
        /// </summary>
        public FontScript FontScript
        {
            get
            {
                if (!rangeRef.Select(ej => ej.Style.Font.FontScript).Distinct().Skip(1).Any())
                {
                    return rangeRef.First().Style.Font.FontScript;
                }
                // Same mixed marker as Underline: -1 when the cells' scripts differ.
                return (FontScript)(-1);
            }
            set
            {
                rangeRef.ForEach(er => er.Style.Font.FontScript = value);
            }
        }

        /// <summary>
        /// Cell font's name
        /// </summary>
        public string Name
        {
            get
            {
                if (!rangeRef.Select(ek => ek.Style.Font.Name).Distinct().Skip(1).Any())
                {
                    return rangeRef.First().Style.Font.Name;
                }
                // Mixed names fall back to the workbook default font's name, so a mixed range
                // reads the same as one that uses the default.
                return this.rangeRef.ParentWorkSheet.WorkBook.DefaultFont.Name;
            }
            set
            {
                rangeRef.ForEach(es => es.Style.Font.Name = value);
            }
        }

        /// <summary>
        /// Cell font's height
        /// </summary>
        public short Height
        {
            get
            {
                if (!rangeRef.Select(el => el.Style.Font.Height).Distinct().Skip(1).Any())
                {
                    return rangeRef.First().Style.Font.Height;
                }
                // The default height is converted to short to match the property type.
                return (short)this.rangeRef.ParentWorkSheet.WorkBook.DefaultFont.Height;
            }
            set
            {
                rangeRef.ForEach(et => et.Style.Font.Height = value);
            }
        }

        /// <summary>
        /// RGB Font's color in Hexadecimal format
        /// </summary>
        public String Color
        {
            get
            {
                if (!rangeRef.Select(em => em.Style.Font.Color).Distinct().Skip(1).Any())
                {
                    return rangeRef.First().Style.Font.Color;
                }
                return "#000000"; //default color is black
            }
            set
            {
                // Routes through SetColor(string) so the property and the method apply a color the
                // same way.
                this.SetColor(value);
            }
        }

        /// <summary>
        /// Font's color
        /// </summary>
        /// <param name="rgb">RGB Font's color in Hexadecimal format</param>
        public void SetColor(String rgb)
        {
            rangeRef.ForEach(eu => eu.Style.Font.SetColor(rgb));
        }

        /// <summary>
        /// Same per-cell write as the string overload, taking a Color value instead of a hex
        /// string.
        /// </summary>
        public void SetColor(Color Color)
        {
            rangeRef.ForEach(ev => ev.Style.Font.SetColor(Color));
        }
    }
}
