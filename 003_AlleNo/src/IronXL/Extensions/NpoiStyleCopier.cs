/*
 * Copies cell styles, fonts, font colors and document properties from one XSSF workbook into
 * another as part of a range copy. The constructor gives the destination stylesheet an indexed
 * color palette, seeding it with a deep copy of the source palette when the destination has none.
 * CopyRange copies fonts and styles only when the two sheets belong to different workbooks, then
 * copies the cells. Font colors go through FindMatchedColor, which maps a source palette index to
 * a destination slot and records claimed slots in a shared set so later colors do not overwrite
 * them.
 */
using System.Collections.Generic;
using System.Linq;
using IronXL.Xml.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace IronXL.Extensions
{
    internal class NpoiStyleCopier : NpoiCopier
    {
        /// <summary>
        /// Holds the source stylesheet's colors element.
        /// </summary>
        private readonly CT_Colors target_colors;
        /// <summary>
        /// Holds the destination stylesheet's colors element, created by the constructor when the
        /// source has colors and the destination does not.
        /// </summary>
        private readonly CT_Colors my_colors;
        /// <summary>
        /// Destination palette indices that must not be overwritten; it starts from what
        /// NpoiHelper.GetUsedStyles returns for the target and grows as FindMatchedColor claims
        /// slots.
        /// </summary>
        private readonly HashSet<short> updated;

        private readonly Dictionary<string, short> cellStyleHashCodes;

        internal NpoiStyleCopier(XSSFWorkbook source, XSSFWorkbook target)
        {
            updated = NpoiHelper.GetUsedStyles(target);

            StyleSheetDocument sourceStyles = source.GetStylesSource().GetStyleSheetDocument();
            StyleSheetDocument targetStyles = target.GetStylesSource().GetStyleSheetDocument();

            target_colors = sourceStyles.GetStyleSheet().colors;
            my_colors = targetStyles.GetStyleSheet().colors;

            // With no source colors element nothing is seeded, and my_colors may stay null.
            if (target_colors != null)
            {
                if (my_colors == null)
                {
                    targetStyles.GetStyleSheet().colors = new CT_Colors();
                    my_colors = targetStyles.GetStyleSheet().colors;
                }

                // An existing, non-empty destination palette is kept as is and later searched for
                // matches.
                if (my_colors.indexedColors == null || my_colors.indexedColors.Count == 0)
                {
                    if (target_colors.indexedColors == null)
                    {
                        // Gives the Select below an empty list to work on; this changes the source
                        // stylesheet's object.
                        target_colors.indexedColors = new List<CT_RgbColor>();
                    }

                    // Cloning each rgb array keeps the two palettes from sharing byte arrays, so
                    // writes into my_colors leave the source untouched.
                    targetStyles.GetStyleSheet().colors.indexedColors =
                        new List<CT_RgbColor>(target_colors.indexedColors.Select(e => new CT_RgbColor
                        {
                            rgb = (byte[]) e.rgb.Clone()
                        }));
                }
            }

            cellStyleHashCodes = new Dictionary<string, short>();
        }

        internal override IWorkbook UpdateXWorkbook(IWorkbook workbook)
        {
            return workbook;
        }

        internal override void CopyRange(ISheet src, ISheet dest, Range range, CopyBehaviors behavior)
        {
            IWorkbook wbSource = src.Workbook;
            IWorkbook wbTarget = dest.Workbook;

            // Fonts and styles are copied only across workbooks; within one workbook only the
            // cells are copied.
            if (wbSource != wbTarget)
            {
                CopySheet(src, dest);
            }

            CopyCells(range, behavior, dest);
        }

        protected override void CopyFont(IFont srcFont, IFont destFont, IWorkbook srcWb, IWorkbook destWb)
        {
            destFont.IsBold = srcFont.IsBold;
            // If the mapped color has no RGB, the destination font keeps its current color.
            CopyColor(destFont as XSSFFont, (srcFont as XSSFFont).GetXSSFColor(), destWb as XSSFWorkbook);
            destFont.FontHeight = srcFont.FontHeight;
            destFont.FontName = srcFont.FontName;
            destFont.IsItalic = srcFont.IsItalic;
            destFont.IsStrikeout = srcFont.IsStrikeout;
            destFont.TypeOffset = srcFont.TypeOffset;
            destFont.Underline = srcFont.Underline;
            destFont.Charset = srcFont.Charset;
        }

        protected override void CopySheet(ISheet src, ISheet dest)
        {
            base.CopySheet(src, dest);

            var dest_cols = ((XSSFSheet) dest).GetCTWorksheet().cols;

            // Clears the style reference on every column definition of the destination sheet after
            // the base copy.
            dest_cols.ForEach(cols =>
                cols.GetColList().ForEach(col => col.style = null));

            // Starts at index 1, so font 0 is skipped; every other source font is appended as a
            // new destination font, and each call appends them again.
            for (short i = 1; i < src.Workbook.NumberOfFonts; i++)
            {
                CopyFont(src.Workbook.GetFontAt(i), dest.Workbook.CreateFont(), src.Workbook, dest.Workbook);
            }

            // Style 0 is likewise skipped, and each remaining source style becomes a new
            // destination style.
            for (short i = 1; i < src.Workbook.NumCellStyles; i++)
            {
                CopyCellStyle(src.Workbook.GetCellStyleAt(i), dest.Workbook.CreateCellStyle(), src.Workbook,
                    dest.Workbook);
            }
        }

        internal override void CopyProperties(IWorkbook src, IWorkbook dest)
        {
            var srcWbProperties = new Metadata(src as XSSFWorkbook);
            var destWbProperties = new Metadata(dest as XSSFWorkbook);

            destWbProperties.Author = srcWbProperties.Author;
            destWbProperties.Title = srcWbProperties.Title;
            destWbProperties.Subject = srcWbProperties.Subject;
            destWbProperties.Category = srcWbProperties.Category;
            destWbProperties.Created = srcWbProperties.Created;
            destWbProperties.Keywords = srcWbProperties.Keywords;
            destWbProperties.Modified = srcWbProperties.Modified;
            destWbProperties.LastPrinted = srcWbProperties.LastPrinted;
            destWbProperties.Comments = srcWbProperties.Comments;
        }

        private void CopyColor(XSSFFont destFont, XSSFColor color, XSSFWorkbook destWb)
        {
            var colorB = FindMatchedColor(color, destWb);
            if (colorB?.RGB == null)
            {
                return;
            }

            // Clears the current color before the new one is set.
            destFont.SetColor(null);
            destFont.SetColor(colorB);
            // The theme is set again from the source color after SetColor.
            destFont.GetXSSFColor().Theme = color.Theme;
        }

        /// <summary>
        ///     Searches the target's indexed colors for a color whose contents match the source color.
        ///     In case there is no matching color, stores the color at the first unused index.
        ///     In case the color has no RGB value, returns null.
        /// </summary>
        private XSSFColor FindMatchedColor(XSSFColor color, XSSFWorkbook destWb)
        {
            // A null result makes CopyColor return without changing the font.
            if (color?.RGB == null)
            {
                return null;
            }

            // Index 0 is not looked up in the palette; the RGB, theme and tint are copied into a
            // new color for the destination styles.
            if (color.Indexed == 0)
            {
                return new XSSFColor(color.RGB, destWb.GetStylesSource())
                {
                    Theme = color.Theme,
                    Tint = color.Tint,
                    Indexed = color.Indexed
                };
            }

            // With no source palette, sourceCount is null and the comparison is false, so the
            // color is returned unchanged before my_colors is read. Indexes past the end are
            // handled the same way, e.g. Indexed 70 against 64 entries.
            int? sourceCount = target_colors?.indexedColors?.Count;
            if (!(color.Indexed < sourceCount))
            {
                return color;
            }

            // Entries are compared by the hash of their rgb bytes. The first matching destination
            // index is used and marked as claimed.
            var index = my_colors.indexedColors.FindIndex(contentA =>
                NpoiHelper.HashByteArray(contentA.rgb) == NpoiHelper.HashByteArray(
                    target_colors.indexedColors[color.Indexed].rgb));
            if (index != -1)
            {
                updated.Add((short)index);
                return new XSSFColor(color.RGB, destWb.GetStylesSource())
                {
                    Indexed = (short) index,
                    Tint = color.Tint,
                    Theme = color.Theme
                };
            }

            // Slot 0 is never overwritten. The first unclaimed slot gets a copy of the source rgb;
            // for example, with slots 1 to 5 claimed, slot 6 is used.
            for (short newIndex = 1; newIndex < my_colors.indexedColors.Count; newIndex++)
            {
                if (!updated.Contains(newIndex))
                {
                    my_colors.indexedColors[newIndex] = new CT_RgbColor
                    {
                        rgb = (byte[]) target_colors.indexedColors[color.Indexed].rgb.Clone()
                    };
                    updated.Add(newIndex);

                    return new XSSFColor(color.RGB, destWb.GetStylesSource())
                    {
                        Indexed = newIndex,
                        Tint = color.Tint,
                        Theme = color.Theme
                    };
                }
            }

            // When every slot from 1 up is claimed, the source color is returned with its original
            // index.
            return color;
        }
    }
}
