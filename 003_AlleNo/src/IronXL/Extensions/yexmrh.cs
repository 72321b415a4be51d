/*
 * Converts formatting from an old-format HSSF workbook into a new-format yexqsi workbook. The
 * constructor captures the source workbook's palette. yliowd resolves each palette index of a
 * style to its RGB value and builds a yexqqj color bound to the target through aprxzp, instead of
 * mapping palette indexes. yliowe copies fonts and then styles, with no custom-palette step.
 * dataFormats caches the created format indexes for the life of the instance.
 */
using System.Collections.Generic;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace IronXL.Extensions
{
    // From old WorkBook to new WorkBook format
    internal class yexmrh : yexmrf
    {
        #region Private Variables

        /// <summary>
        /// Maps a format string to the index created for it in the target, so each distinct string
        /// is added only once.
        /// </summary>
        private readonly Dictionary<string, short> dataFormats;
        /// <summary>
        /// Taken once from the workbook passed to the constructor. Every color lookup in yliowd
        /// uses it, so the copied styles should come from that workbook.
        /// </summary>
        private readonly yexpwh oldPalette;

        #endregion

        #region Constructors

        internal yexmrh(HSSFWorkbook oldWorkBook)
        {
            dataFormats = new Dictionary<string, short>();
            oldPalette = oldWorkBook.tccrof();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies nine summary properties. ApplicationName, Company, Manager and Template are not
        /// carried over here. The new side is wrapped through yexmqo and cast with as, so a target
        /// that is not a yexqsi gives a null.
        /// </summary>
        internal override void yliowb(IWorkbook oldWorkBook , IWorkbook newWorkBook)
        {
            var legacyOld = oldWorkBook as HSSFWorkbook;
            var newOld = newWorkBook as yexqsi;

            var oldInfo = new yexmqm(legacyOld);
            var newInfo = new yexmqo(newOld);

            newInfo.Author = oldInfo.Author;
            newInfo.Title = oldInfo.Title;
            newInfo.Subject = oldInfo.Subject;
            newInfo.Category = oldInfo.Category;
            newInfo.Created = oldInfo.Created;
            newInfo.Keywords = oldInfo.Keywords;
            newInfo.Modified = oldInfo.Modified;
            newInfo.LastPrinted = oldInfo.LastPrinted;
            newInfo.Comments = oldInfo.Comments;
        }

        #region Cell Styles

        /// <summary>
        /// Both styles are cast with as. If the old style is not a yexpvi or the new one is not a
        /// yexqqe, the first case dereferences null. The loop visits 0 through 63, and only 0 to 23
        /// have cases, so each attribute is set once, in order.
        /// </summary>
        protected override void yliowd(ICellStyle oldCell , ICellStyle newCell , IWorkbook oldWorkBook , IWorkbook newWorkBook)
        {
            var oldHsCell = oldCell as yexpvi;
            var newXsCell = newCell as yexqqe;

            yexpuv diagColor;
            yexpuv bgColor;
            yexpuv fgColor;
            yexpuv bColor;
            yexpuv tColor;
            yexpuv lColor;
            yexpuv rColor;

            string dataFormatKey;
            short dataFormat;
            int diff;

            for(int i = 0 ; i < 64 ; i++)
            {
                switch(i)
                {
                    case 0:
                        newXsCell.Alignment = oldHsCell.Alignment;
                        break;

                    case 1:
                        newXsCell.BorderBottom = oldHsCell.BorderBottom;
                        break;

                    case 2:
                        newXsCell.BorderDiagonal = oldHsCell.BorderDiagonal;
                        break;

                    case 3:
                        // rygson returns a color or null. On null the target's diagonal color is
                        // left untouched. Otherwise the RGB is wrapped in a yexqqj built with the
                        // target's aprxzp, and the direct cast throws InvalidCastException if the
                        // target is not a yexqsi.
                        diagColor = oldPalette.rygson(oldHsCell.BorderDiagonalColor);
                        if(diagColor != null)
                        {
                            var newColor = new yexqqj(diagColor.RGB , ((yexqsi) newWorkBook).aprxzp());
                            newXsCell.bigcux(newColor);
                        }
                        break;

                    case 4:
                        newXsCell.BorderDiagonalLineStyle = oldHsCell.BorderDiagonalLineStyle;
                        break;

                    case 5:
                        newXsCell.BorderLeft = oldHsCell.BorderLeft;
                        break;

                    case 6:
                        newXsCell.BorderRight = oldHsCell.BorderRight;
                        break;

                    case 7:
                        newXsCell.BorderTop = oldHsCell.BorderTop;
                        break;

                    case 8:
                        // A cached index is reused. Otherwise xrjkpf creates the format and the
                        // result is stored for later styles.
                        dataFormatKey = oldHsCell.sijdnm();
                        if(dataFormats.ContainsKey(dataFormatKey))
                        {
                            newXsCell.DataFormat = dataFormats[dataFormatKey];
                            break;
                        }
                        else
                        {
                            dataFormat = newWorkBook.ykbmkl().xrjkpf(dataFormatKey);
                            newXsCell.DataFormat = dataFormat;
                            dataFormats.Add(dataFormatKey , dataFormat);
                            break;
                        }

                    case 9:
                        // The same null rule applies here, so a palette index with no color keeps
                        // the target's existing value.
                        bgColor = oldPalette.rygson(oldHsCell.FillBackgroundColor);
                        if(bgColor != null)
                        {
                            var newColor = new yexqqj(bgColor.RGB , ((yexqsi) newWorkBook).aprxzp());
                            newXsCell.bigcut(newColor);
                        }
                        break;

                    case 10:
                        fgColor = oldPalette.rygson(oldHsCell.FillForegroundColor);
                        if(fgColor != null)
                        {
                            var newColor = new yexqqj(fgColor.RGB , ((yexqsi) newWorkBook).aprxzp());
                            newXsCell.bigcuu(newColor);
                        }
                        break;

                    case 11:
                        newXsCell.FillPattern = oldHsCell.FillPattern;
                        break;

                    case 12:
                        newXsCell.Indention = oldHsCell.Indention;
                        break;

                    case 13:
                        newXsCell.IsHidden = oldHsCell.IsHidden;
                        break;

                    case 14:
                        newXsCell.IsLocked = oldHsCell.IsLocked;
                        break;

                    case 15:
                        bColor = oldPalette.rygson(oldHsCell.BottomBorderColor);
                        if(bColor != null)
                        {
                            var newColor = new yexqqj(bColor.RGB , ((yexqsi) newWorkBook).aprxzp());
                            newXsCell.bigcus(newColor);
                        }
                        break;

                    case 16:
                        tColor = oldPalette.rygson(oldHsCell.TopBorderColor);
                        if(tColor != null)
                        {
                            var newColor = new yexqqj(tColor.RGB , ((yexqsi) newWorkBook).aprxzp());
                            newXsCell.bigcva(newColor);
                        }
                        break;

                    case 17:
                        lColor = oldPalette.rygson(oldHsCell.LeftBorderColor);
                        if(lColor != null)
                        {
                            var newColor = new yexqqj(lColor.RGB , ((yexqsi) newWorkBook).aprxzp());
                            newXsCell.bigcuy(newColor);
                        }
                        break;

                    case 18:
                        rColor = oldPalette.rygson(oldHsCell.RightBorderColor);
                        if(rColor != null)
                        {
                            var newColor = new yexqqj(rColor.RGB , ((yexqsi) newWorkBook).aprxzp());
                            newXsCell.bigcuz(newColor);
                        }
                        break;

                    case 19:
                        newXsCell.Rotation = oldHsCell.Rotation;
                        break;

                    case 20:
                        newXsCell.ShrinkToFit = oldHsCell.ShrinkToFit;
                        break;

                    case 21:
                        newXsCell.VerticalAlignment = oldHsCell.VerticalAlignment;
                        break;

                    case 22:
                        newXsCell.WrapText = oldHsCell.WrapText;
                        break;

                    case 23:
                        // Example: source font index 3, a target with 8 fonts and a source with 4
                        // gives 3 + 8 − 4 = 7. The adjustment below depends on the source's total
                        // font count, not on the index as in yexmrg.
                        diff = oldHsCell.sijdnp(oldWorkBook).vldvok + newWorkBook.NumberOfFonts - oldWorkBook.NumberOfFonts;
                        if(oldWorkBook.NumberOfFonts > yexryu.qobowp(5))
                        {
                            diff -= yexryu.qobowp(0);
                        }
                        newXsCell.sijdnn(newWorkBook.ykbmjx((short) diff));
                        break;
                }
            }
        }

        #endregion

        #region Sheets

        /// <summary>
        /// Same sequence as the HSSF-to-HSSF copier, minus the custom color mapping. yliowc is the
        /// inherited implementation.
        /// </summary>
        protected override void yliowe(ISheet homSheet , ISheet howSheet)
        {
            base.yliowe(homSheet , howSheet);

            // Starts at yexryu.qobowp(1), steps by yexryu.qobowp(0) and stops before
            // NumberOfFonts.
            for(short i = (short) yexryu.qobowp(1) ; i < homSheet.Workbook.NumberOfFonts ; i = (short) (i + yexryu.qobowp(0)))
            {
                yliowc(
                    homSheet.Workbook.ykbmjx(i) , howSheet.Workbook.ykbmjv() ,
                    homSheet.Workbook , howSheet.Workbook
                );
            }

            // When the source has more than yexryu.qobowp(5) fonts, this also copies the font at
            // index NumberOfFonts, which the loop stops short of.
            if(homSheet.Workbook.NumberOfFonts > yexryu.qobowp(5))
            {
                yliowc(
                    homSheet.Workbook.ykbmjx(homSheet.Workbook.NumberOfFonts) , howSheet.Workbook.ykbmjv() ,
                    homSheet.Workbook , howSheet.Workbook
                );
            }

            // Styles come last, so the font offset in yliowd is computed after all fonts have been
            // passed through yliowc.
            for(short i = (short) yexryu.qobowp(1) ; i < homSheet.Workbook.NumCellStyles ; i = (short) (i + yexryu.qobowp(0)))
            {
                yliowd(
                    homSheet.Workbook.ykbmjz(i) , howSheet.Workbook.ykbmjy() ,
                    homSheet.Workbook , howSheet.Workbook
                );
            }
        }

        #endregion

        #endregion
    }
}
