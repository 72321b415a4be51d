/*
 * Copies worksheet formatting between two workbooks that both use the older HSSF binary format.
 * yliowa is the entry point. When the source and target sheets belong to different workbooks,
 * yliowe first maps the source's custom palette colors into the target with MapCustomColors, which
 * fills colorMap. It then copies each font through yliowc and each cell style through yliowd, and
 * oydcdg handles the range afterwards. colorMap and dataFormats are instance state shared by these
 * steps, so color lookups depend on MapCustomColors having run first, and each data format string
 * is created in the target only once for the life of the instance.
 */
using System.Collections.Generic;
using IronXL.Logging;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace IronXL.Extensions
{
    // Between two old format WorkBooks
    internal class yexmrg : yexmrf
    {
        #region Private Variables

        /// <summary>
        /// Maps an old palette index to a new palette index. The constructor seeds it and
        /// MapCustomColors adds or overwrites entries. Any index that is not a key falls back to
        /// the color yexryu.qobowp(1) in yliowc and yliowd.
        /// </summary>
        private readonly Dictionary<short , short> colorMap;
        /// <summary>
        /// Maps a data format string to the index already created for it in the target workbook, so
        /// styles that share a format reuse that index instead of calling xrjkpf again.
        /// </summary>
        private readonly Dictionary<string , short> dataFormats;

        #endregion

        #region Constructors

        internal yexmrg()
        {
            // The two seeded keys map to themselves, so these indexes pass through unchanged
            // instead of taking the fallback color.
            colorMap = new Dictionary<short , short>()
            {
                {(short) yexryu.qobowp(1), (short) yexryu.qobowp(1)},
                {(short) yexryu.qobowp(24), (short) yexryu.qobowp(24)},
            };
            dataFormats = new Dictionary<string , short>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Source and target share the same format, so the workbook is returned unchanged.
        /// </summary>
        internal override IWorkbook yliovz(IWorkbook oldWorkBook) { return oldWorkBook; }

        internal override void yliowa(ISheet oldSheet , ISheet newSheet , Range newRange , yexmrl newExtended)
        {
            IWorkbook oldWorkBook = oldSheet.Workbook;
            IWorkbook newWorkBook = newSheet.Workbook;

            // Within one workbook, the fonts, styles and palette indexes are already valid, so the
            // style copy is skipped. Only a copy across workbooks needs them duplicated and
            // remapped.
            if(oldWorkBook != newWorkBook) yliowe(oldSheet , newSheet);

            // Runs in both cases, and after yliowe, so the target styles already exist when the
            // range is written.
            oydcdg(newRange , newExtended , newSheet);
        }

        #region Colors

        /// <summary>
        /// Copies font attributes field by field. vldvog is the only field translated through
        /// colorMap, with yexryu.qobowp(1) used when the old index is unmapped; every other field
        /// is copied as is.
        /// </summary>
        protected override void yliowc(yexoyc oldColorsFont , yexoyc newColorsFont , IWorkbook oldWorkBook , IWorkbook newWorkBook)
        {
            newColorsFont.vldvol = oldColorsFont.vldvol;
            newColorsFont.vldvoj = oldColorsFont.vldvoj;

            newColorsFont.vldvog = colorMap.ContainsKey(oldColorsFont.vldvog)
                ? colorMap[oldColorsFont.vldvog]
                : (short) yexryu.qobowp(1);

            newColorsFont.vldvod = oldColorsFont.vldvod;
            newColorsFont.vldvob = oldColorsFont.vldvob;
            newColorsFont.vldvom = oldColorsFont.vldvom;
            newColorsFont.vldvoe = oldColorsFont.vldvoe;
            newColorsFont.vldvof = oldColorsFont.vldvof;
            newColorsFont.vldvoi = oldColorsFont.vldvoi;
        }

        /// <summary>
        /// Copies thirteen summary properties through yexmqm wrappers. Both arguments are cast with
        /// as, so each must be an HSSFWorkbook or a null reaches yexmqm.
        /// </summary>
        internal override void yliowb(IWorkbook oldWorkBook , IWorkbook newWorkBook)
        {
            var legacyOld = oldWorkBook as HSSFWorkbook;
            var newOld = newWorkBook as HSSFWorkbook;

            var oldInfo = new yexmqm(legacyOld);
            var newInfo = new yexmqm(newOld);

            newInfo.Author = oldInfo.Author;
            newInfo.Title = oldInfo.Title;
            newInfo.Subject = oldInfo.Subject;
            newInfo.Category = oldInfo.Category;
            newInfo.Created = oldInfo.Created;
            newInfo.Keywords = oldInfo.Keywords;
            newInfo.Modified = oldInfo.Modified;
            newInfo.LastPrinted = oldInfo.LastPrinted;
            newInfo.Comments = oldInfo.Comments;
            newInfo.ApplicationName = oldInfo.ApplicationName;
            newInfo.Company = oldInfo.Company;
            newInfo.Manager = oldInfo.Manager;
            newInfo.Template = oldInfo.Template;
        }

        #endregion

        #region CellStyles

        /// <summary>
        /// The loop visits 60 through 106 once each, in ascending order. Only 60 to 83 have a case,
        /// so each of the 24 style attributes is set exactly once per call, in a fixed order, and
        /// the other values do nothing. Every palette color goes through colorMap, with the same
        /// fallback as in yliowc.
        /// </summary>
        protected override void yliowd(ICellStyle oldCell , ICellStyle newCell , IWorkbook oldWorkBook , IWorkbook newWorkBook)
        {
            for(int header = 60 ; header < 107 ; header++)
            { 
                switch(header)
                {
                    case 60:
                        newCell.Alignment = oldCell.Alignment;
                        break;

                    case 61:
                        newCell.BorderBottom = oldCell.BorderBottom;
                        break;

                    case 62:
                        newCell.BorderDiagonal = oldCell.BorderDiagonal;
                        break;

                    case 63:
                        newCell.BorderDiagonalColor = colorMap.ContainsKey(oldCell.BorderDiagonalColor)
                            ? colorMap[oldCell.BorderDiagonalColor]
                            : (short) yexryu.qobowp(1);
                        break;

                    case 64:
                        newCell.BorderDiagonalLineStyle = oldCell.BorderDiagonalLineStyle;
                        break;
                    
                    case 65:
                        newCell.BorderLeft = oldCell.BorderLeft;
                        break;
                    
                    case 66:
                        newCell.BorderRight = oldCell.BorderRight;
                        break;
                    
                    case 67:
                        newCell.BorderTop = oldCell.BorderTop;
                        break;
                    
                    case 68:
                        // The first style with a given format string creates the format in the
                        // target and caches it. A second style with the same string takes the
                        // cached index from dataFormats.
                        string dataFormatKey = oldCell.sijdnm();
                        if(!dataFormats.ContainsKey(dataFormatKey))
                        {
                            short dataFormat = newWorkBook.ykbmkl().xrjkpf(dataFormatKey);
                            newCell.DataFormat = dataFormat;
                            dataFormats.Add(dataFormatKey , dataFormat);
                        }
                        else { newCell.DataFormat = dataFormats[dataFormatKey]; }
                        break;

                    case 69:
                        newCell.FillForegroundColor = colorMap.ContainsKey(oldCell.FillForegroundColor)
                            ? colorMap[oldCell.FillForegroundColor]
                            : (short) yexryu.qobowp(1);
                        break;

                    case 70:
                        newCell.FillBackgroundColor = colorMap.ContainsKey(oldCell.FillBackgroundColor)
                            ? colorMap[oldCell.FillBackgroundColor]
                            : (short) yexryu.qobowp(1);
                        break;

                    case 71:
                        newCell.FillPattern = oldCell.FillPattern;
                        break;

                    case 72:
                        newCell.Indention = oldCell.Indention;
                        break;

                    case 73:
                        newCell.IsHidden = oldCell.IsHidden;
                        break;

                    case 74:
                        newCell.IsLocked = oldCell.IsLocked;
                        break;

                    case 75:
                        newCell.BottomBorderColor = colorMap.ContainsKey(oldCell.BottomBorderColor)
                            ? colorMap[oldCell.BottomBorderColor]
                            : (short) yexryu.qobowp(1);
                        break;

                    case 76:
                        newCell.TopBorderColor = colorMap.ContainsKey(oldCell.TopBorderColor)
                            ? colorMap[oldCell.TopBorderColor]
                            : (short) yexryu.qobowp(1);
                        break;
                    
                    case 77:
                        newCell.LeftBorderColor = colorMap.ContainsKey(oldCell.LeftBorderColor)
                            ? colorMap[oldCell.LeftBorderColor]
                            : (short) yexryu.qobowp(1);
                        break;

                    case 78:
                        newCell.RightBorderColor = colorMap.ContainsKey(oldCell.RightBorderColor)
                            ? colorMap[oldCell.RightBorderColor]
                            : (short) yexryu.qobowp(1);
                        break;

                    case 79:
                        newCell.Rotation = oldCell.Rotation;
                        break;

                    case 80:
                        newCell.ShrinkToFit = oldCell.ShrinkToFit;
                        break;

                    case 81:
                        newCell.VerticalAlignment = oldCell.VerticalAlignment;
                        break;

                    case 82:
                        newCell.WrapText = oldCell.WrapText;
                        break;

                    case 83:
                        // Example: source font index 7, a target with 12 fonts and a source with
                        // 10 gives 7 + 12 − 10 = 9. The arithmetic assumes the source fonts sit at
                        // the end of the target's font list in the same order, so old index i
                        // lands at i + (newCount − oldCount).
                        short oldFontIndex = oldCell.sijdnp(oldWorkBook).vldvok;
                        int diff = oldFontIndex + newWorkBook.NumberOfFonts - oldWorkBook.NumberOfFonts;
                        // When the old index is below the threshold yexryu.qobowp(5) but the
                        // shifted index reaches it, the index is raised by yexryu.qobowp(0), the
                        // same value used as the loop step in yliowe.
                        if(oldFontIndex < yexryu.qobowp(5) && diff >= yexryu.qobowp(5))
                        {
                            diff += yexryu.qobowp(0);
                        }
                        newCell.sijdnn(newWorkBook.ykbmjx((short) diff));
                        break;
                }
            }
        }

        #endregion

        #region Sheets

        protected override void yliowe(ISheet oldSheet , ISheet newSheet)
        {
            base.yliowe(oldSheet , newSheet);

            // Must run before fonts and styles are copied, because yliowc and yliowd read colorMap
            // to translate every palette index.
            MapCustomColors(oldSheet as HSSFSheet , newSheet.Workbook as HSSFWorkbook);
            
            // Starts at yexryu.qobowp(1) and stops before NumberOfFonts, handing each source font
            // and a font from the target's ykbmjv to yliowc.
            for(short header = (short) yexryu.qobowp(1) ; header < oldSheet.Workbook.NumberOfFonts; header = (short) (header + yexryu.qobowp(0)))
            {
                yliowc(
                    oldSheet.Workbook.ykbmjx(header) , newSheet.Workbook.ykbmjv() , 
                    oldSheet.Workbook , newSheet.Workbook
                );
            }

            // When the font count exceeds yexryu.qobowp(5), this extra call also copies the font
            // at index NumberOfFonts itself, which the loop above stops short of.
            if(oldSheet.Workbook.NumberOfFonts > yexryu.qobowp(5))
            {
                yliowc(
                    oldSheet.Workbook.ykbmjx(oldSheet.Workbook.NumberOfFonts) , newSheet.Workbook.ykbmjv() ,
                    oldSheet.Workbook , newSheet.Workbook
                );
            }

            // Styles are copied after fonts, so yliowd computes font offsets from the target's
            // font count as it stands once all fonts have passed through yliowc.
            for(short header = (short) yexryu.qobowp(1) ; header < oldSheet.Workbook.NumCellStyles ; header = (short) (header + yexryu.qobowp(0)))
            {
                yliowd(
                    oldSheet.Workbook.ykbmjz(header) , newSheet.Workbook.ykbmjy() ,
                    oldSheet.Workbook , newSheet.Workbook
                );
            }
        }

        #endregion

        #region Custom Colors

        /// <summary>
        /// Either reuses a target palette slot with an identical RGB value or claims a free slot
        /// and writes the RGB into it, recording the result in colorMap.
        /// </summary>
        protected void MapCustomColors(HSSFSheet oldSheet , HSSFWorkbook newWorkBook)
        {
            HSSFWorkbook oldWorkBook = oldSheet.Workbook as HSSFWorkbook;
            HashSet<short> oldCustomColors = yexmqw.trllkc(oldSheet);
            // newCustomColors tracks the target slots in use. Adding each claimed slot stops a
            // later source color from overwriting it.
            HashSet<short> newCustomColors = yexmqw.trllkc(newWorkBook);

            foreach(short oldColor in oldCustomColors)
            {
                byte[] oldColorRgb = oldWorkBook.Workbook.CustomPalette.sqgfex(oldColor);
                // A source index with no RGB value is skipped and left unmapped, so styles using
                // it get the fallback color.
                if(oldColorRgb == null) continue;

                bool uniqueColor = true;

                // Scans NumColors target slots starting at yexryu.qobowp(12). The first slot whose
                // three compared components all match wins.
                for(short newColor = (short) yexryu.qobowp(12); newColor < newWorkBook.Workbook.CustomPalette.NumColors + yexryu.qobowp(12); newColor = (short) (newColor + yexryu.qobowp(0)))
                {
                    byte[] newColorRgb = newWorkBook.Workbook.CustomPalette.sqgfex(newColor);

                    // A mismatch in any of the three byte positions moves the scan on to the next
                    // slot.
                    if(oldColorRgb[yexryu.qobowp(1)] != newColorRgb[yexryu.qobowp(1)]) continue;
                    if(oldColorRgb[yexryu.qobowp(0)] != newColorRgb[yexryu.qobowp(0)]) continue;
                    if(oldColorRgb[yexryu.qobowp(3)] != newColorRgb[yexryu.qobowp(3)]) continue;

                    // An old index that is already mapped, or equals a seeded key, takes the
                    // latest mapping.
                    colorMap[oldColor] = newColor;
                    // Marks the matched slot as used, so the free-slot search below never
                    // overwrites it.
                    newCustomColors.Add(newColor);
                    uniqueColor = false;
                    break;
                }

                if(uniqueColor)
                {
                    // Searches from yexryu.qobowp(12) up to, but not including, yexryu.qobowp(24).
                    // The first slot not in newCustomColors receives the RGB value.
                    for(short availableColor = (short) yexryu.qobowp(12); availableColor < yexryu.qobowp(24); availableColor = (short) (availableColor + yexryu.qobowp(0)))
                    {
                        if(!newCustomColors.Contains(availableColor))
                        {
                            newWorkBook.Workbook.CustomPalette.sqgfex(availableColor , oldColorRgb[yexryu.qobowp(1)] , oldColorRgb[yexryu.qobowp(0)] , oldColorRgb[yexryu.qobowp(3)]);
                            colorMap[oldColor] = availableColor;
                            newCustomColors.Add(availableColor);
                            uniqueColor = false;
                            break;
                        }
                    }

                    if(uniqueColor)
                    {
                        // No free slot is left, so the color is logged and stays unmapped, and any
                        // font or style using it gets the fallback color.
                        Logger.iybhwb(yexryt.qobowp(32550));
                    }
                }
            }
        }

        #endregion

        #endregion
    }
}
