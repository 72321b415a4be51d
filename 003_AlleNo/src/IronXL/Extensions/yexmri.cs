/*
 * Copies fonts, cell styles, colors and document properties from one workbook into another so that
 * a sheet range can be brought across. The constructor prepares the target's indexed color
 * palette, and MapColor then translates each source color into the target palette, tracking which
 * target slots are taken in usedColorIndexes. When the two sheets belong to different workbooks,
 * yliowa first has yliowe append every source font and then every source cell style to the target,
 * and only then calls oydcdg. Style copying relies on that order, because it finds each style's
 * font in the target by offsetting its index past the fonts the target held before the copy.
 */
using System.Linq;
using System.Collections.Generic;
using IronXL.Xml.Spreadsheet;

namespace IronXL.Extensions
{
    class yexmri : yexmrf
    {
        readonly CT_Colors sourceColors;
        readonly CT_Colors targetColors;
        /// <summary>
        /// Target palette slots already claimed, seeded from the target workbook; MapColor adds to
        /// it, so two source colors never overwrite the same free slot during one instance's
        /// lifetime.
        /// </summary>
        readonly HashSet<short> usedColorIndexes;
        /// <summary>
        /// Caches the target format index for each format string across every yliowd call on this
        /// instance, whichever targetWorkbook is passed.
        /// </summary>
        readonly Dictionary<string, short> dataFormats;

        internal yexmri(yexqsi source, yexqsi target)
        {
            usedColorIndexes = yexmqw.trllkc(target);
            var sourcePackage = source.aprxzp();
            var targetPackage = target.aprxzp();

            var sourceStyles = sourcePackage.aayj();
            var targetStyles = targetPackage.aayj();

            sourceColors = sourceStyles.GetStyleSheet().colors;
            targetColors = targetStyles.GetStyleSheet().colors;
            // Palette work only happens when the source has a colors element; otherwise
            // targetColors may stay null, which MapColor tolerates because its palette branch
            // needs a source palette.
            if (sourceColors != null)
            {
                if (targetColors == null)
                {
                    targetStyles.GetStyleSheet().colors = new CT_Colors();
                    targetColors = targetStyles.GetStyleSheet().colors;
                }
                // An empty or missing target palette is replaced by a copy of the source palette,
                // with each rgb array cloned so later writes to the target do not alter the
                // source.
                if (targetColors.indexedColors == null || targetColors.indexedColors.Count == 0)
                {
                    if (sourceColors.indexedColors == null)
                    {
                        sourceColors.indexedColors = new List<CT_RgbColor>();
                    }
                    var colors = targetStyles.GetStyleSheet().colors;
                    var indexedColors = sourceColors.indexedColors;
                    colors.indexedColors = new List<CT_RgbColor>(indexedColors.Select(color => new CT_RgbColor { rgb = (byte[])color.rgb.Clone() }));
                }
            }
            dataFormats = new Dictionary<string, short>();
        }

        internal override NPOI.SS.UserModel.IWorkbook yliovz(NPOI.SS.UserModel.IWorkbook rzp)
        {
            return rzp;
        }

        internal override void yliowa(NPOI.SS.UserModel.ISheet source, NPOI.SS.UserModel.ISheet target, Range range, yexmrl options)
        {
            var sourceWorkbook = source.Workbook;
            var targetWorkbook = target.Workbook;
            // Fonts and styles are copied only across workbooks; within one workbook the existing
            // style indexes stay valid.
            if (sourceWorkbook != targetWorkbook)
            {
                yliowe(source, target);
            }
            oydcdg(range, options, target);
        }

        override protected void yliowc(yexoyc source, yexoyc target, NPOI.SS.UserModel.IWorkbook sourceWorkbook, NPOI.SS.UserModel.IWorkbook targetWorkbook)
        {
            target.vldvol = source.vldvol;
            target.vldvoe = source.vldvoe;
            target.vldvoi = source.vldvoi;
            target.vldvod = source.vldvod;
            target.vldvob = source.vldvob;
            target.vldvoj = source.vldvoj;
            target.vldvom = source.vldvom;
            // The font color goes through MapColor so that an indexed color points at the matching
            // slot in the target palette.
            CopyColor(target as yexqrd, (source as yexqrd).aaue(), targetWorkbook as yexqsi);
            target.vldvof = source.vldvof;
        }

        override protected void yliowe(NPOI.SS.UserModel.ISheet source, NPOI.SS.UserModel.ISheet target)
        {
            base.yliowe(source, target);

            ((yexqsa)target).dvjodf().cols.ForEach(cols => cols.GetColList().ForEach(col => col.style = null));

            // Fonts must be copied before styles: yliowd computes each style's target font index
            // from the font counts reached after this loop.
            for (short font = 0; font < source.Workbook.NumberOfFonts; font++)
            {
                yliowc(source.Workbook.ykbmjx(font), target.Workbook.ykbmjv(), source.Workbook, target.Workbook);
            }

            for (short style = 0; style < source.Workbook.NumCellStyles; style++)
            {
                yliowd(source.Workbook.ykbmjz(style), target.Workbook.ykbmjy(), source.Workbook, target.Workbook);
            }
        }

        override protected void yliowd(NPOI.SS.UserModel.ICellStyle sourceStyle, NPOI.SS.UserModel.ICellStyle targetStyle, NPOI.SS.UserModel.IWorkbook sourceWorkbook, NPOI.SS.UserModel.IWorkbook targetWorkbook)
        {
            var target = targetStyle as yexqqe;
            var source = sourceStyle as yexqqe;

            target.Alignment = source.Alignment;
            target.BorderBottom = source.BorderBottom;
            target.BorderDiagonal = source.BorderDiagonal;
            target.bigcux(MapColor(source.itbhjs, targetWorkbook as yexqsi));
            target.BorderDiagonalLineStyle = source.BorderDiagonalLineStyle;
            target.BorderLeft = source.BorderLeft;
            target.BorderRight = source.BorderRight;
            target.BorderTop = source.BorderTop;

            var format = source.sijdnm();
            short formatIndex;
            // Each distinct format string is registered with the target's format table once, and
            // repeats reuse the cached index.
            if (dataFormats.ContainsKey(format))
            {
                target.DataFormat = dataFormats[format];
            }
            else
            {
                formatIndex = targetWorkbook.ykbmkl().xrjkpf(format);
                target.DataFormat = formatIndex;
                dataFormats.Add(format, formatIndex);
            }

            target.bigcut(MapColor(source.itbhjq, targetWorkbook as yexqsi));
            target.bigcuu(MapColor(source.itbhjr, targetWorkbook as yexqsi));
            target.FillPattern = source.FillPattern;
            target.Indention = source.Indention;
            target.IsHidden = source.IsHidden;
            target.IsLocked = source.IsLocked;
            target.bigcus(MapColor(source.itbhjp, targetWorkbook as yexqsi));
            target.bigcva(MapColor(source.itbhjv, targetWorkbook as yexqsi));
            target.bigcuy(MapColor(source.itbhjt, targetWorkbook as yexqsi));
            target.bigcuz(MapColor(source.itbhju, targetWorkbook as yexqsi));
            target.Rotation = source.Rotation;
            target.ShrinkToFit = source.ShrinkToFit;
            target.VerticalAlignment = source.VerticalAlignment;
            target.WrapText = source.WrapText;

            // Maps a source font index past the fonts the target already had. With 3 target fonts
            // and 5 source fonts, the count is 8 after the font loop if each ykbmjv call added
            // one, so source font 2 becomes 2 + 8 - 5 = 5.
            var fontIndex = (short)(source.sijdnp(sourceWorkbook).vldvok + targetWorkbook.NumberOfFonts - sourceWorkbook.NumberOfFonts);
            target.sijdnn(targetWorkbook.ykbmjx(fontIndex));
        }

        override internal void yliowb(NPOI.SS.UserModel.IWorkbook sourceWorkbook, NPOI.SS.UserModel.IWorkbook targetWorkbook)
        {
            var source = sourceWorkbook as yexqsi;
            var target = targetWorkbook as yexqsi;
            var sourceProperties = new yexmqo(source);
            // Document properties such as author, title, dates and comments are read from the
            // source and assigned to a property object built over the target.
            var targetProperties = new yexmqo(target)
            {
                Author = sourceProperties.Author,
                Title = sourceProperties.Title,
                Subject = sourceProperties.Subject,
                Category = sourceProperties.Category,
                Created = sourceProperties.Created,
                Keywords = sourceProperties.Keywords,
                Modified = sourceProperties.Modified,
                LastPrinted = sourceProperties.LastPrinted,
                Comments = sourceProperties.Comments
            };
        }

        void CopyColor(yexqrd target, yexqqj color, yexqsi workbook)
        {
            var mapped = MapColor(color, workbook);

            // A color that cannot be mapped, or that has no RGB, leaves the target's existing
            // color untouched.
            if (mapped == null || mapped.RGB == null)
            {
                return;
            }

            target.syklpj(mapped);
            // qyevro is set from the original color after the assignment, on the object the target
            // now returns.
            target.aaue().qyevro = color.qyevro;
        }

        yexqqj MapColor(yexqqj color, yexqsi workbook)
        {
            if (color == null || color.RGB == null)
            {
                return null;
            }

            // Index 0 is treated as not indexed, so the color is copied by RGB alone and bound to
            // the target package.
            if (color.Indexed == default)
            {
                var plainCopy = new yexqqj(color.RGB, workbook.aprxzp())
                {
                    qyevro = color.qyevro,
                    Indexed = color.Indexed
                };
                return plainCopy;
            }

            var count = sourceColors?.indexedColors?.Count;
            // The lifted comparison is false when there is no source palette, and so is any index
            // beyond it, so targetColors is only used here when it exists.
            if (color.Indexed < count && count != null)
            {
                // Looks for a target slot whose rgb key matches the source slot's. With source
                // Indexed 10 and target slot 3 holding the same color, the result uses Indexed 3.
                var found = targetColors.indexedColors.FindIndex(candidate => yexmqw.trllkd(candidate.rgb) == yexmqw.trllkd(sourceColors.indexedColors[color.Indexed].rgb));

                if (found != -1)
                {
                    usedColorIndexes.Add((short)found);
                    var foundCopy = new yexqqj(color.RGB, workbook.aprxzp())
                    {
                        Indexed = (short)found,
                        qyevro = color.qyevro
                    };
                    return foundCopy;
                }

                // If no slot matches, the lowest slot not yet in usedColorIndexes is overwritten
                // with a clone of the source rgb. If slots 0 and 1 are taken, slot 2 receives it.
                var index = default(short);
                while (index < targetColors.indexedColors.Count)
                {
                    if (!usedColorIndexes.Contains(index))
                    {
                        targetColors.indexedColors[index] = new CT_RgbColor { rgb = (byte[])sourceColors.indexedColors[color.Indexed].rgb.Clone() };
                        usedColorIndexes.Add(index);

                        var indexedCopy = new yexqqj(color.RGB, workbook.aprxzp())
                        {
                            Indexed = index,
                            qyevro = color.qyevro
                        };
                        return indexedCopy;
                    }
                    index++;
                }
            }
            // Reached when the index lies outside the source palette or no free target slot
            // remains; the source color object is then returned as is.
            return color;
        }
    }
}
