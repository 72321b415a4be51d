/*
 * Presents the style of one NPOI cell through IStyle. Each setting is read straight from the
 * cell's CellStyle, and every change is written through hkocub.xbujfu (one key and value) or
 * hkocub.xbujfv (parallel key and value lists), always passing the cell and Book.kuuvij cast to
 * hkocrl. The font and the five border objects are built once in the constructor over the same
 * cell and workbook. Fill pattern and background colour depend on each other: the pattern decides
 * whether the style's ovnqmk or ovnqmj colour counts as the background, so each of their setters
 * reads the other first.
 */
using System.Collections.Generic;
using System.Drawing;

using IronXL.Styles;

namespace IronXL.Extensions
{
    internal class CellStyleWrapper : IStyle
    {
        /// <summary>
        /// Ссылка на описание ячейки.
        /// </summary>
        private readonly NPOI.SS.UserModel.ICell cell;

        /// <summary>
        /// Ссылка на описание книги.
        /// </summary>
        private readonly WorkBook workBook;

        /// <summary>
        /// Цвет фона по умолчанию в шестнадцатеричной записи.
        /// </summary>
        internal const string DefaultBackgroundColor = "#ffffff";

        /// <summary>
        /// Объект шрифта ячейки.
        /// </summary>
        private readonly IFont font;

        /// <summary>
        /// Объект левой границы ячейки.
        /// </summary>
        private readonly IBorder leftBorder;

        /// <summary>
        /// Объект правой границы ячейки.
        /// </summary>
        private readonly IBorder rightBorder;

        /// <summary>
        /// Объект верхней границы ячейки.
        /// </summary>
        private readonly IBorder topBorder;

        /// <summary>
        /// Объект нижней границы ячейки.
        /// </summary>
        private readonly IBorder bottomBorder;

        /// <summary>
        /// Объект диагональной границы ячейки.
        /// </summary>
        private readonly IBorder diagonalBorder;

        /// <summary>
        /// Возвращает объект, описывающий ячейку.
        /// </summary>
        internal NPOI.SS.UserModel.ICell Cell
        {
            get { return cell; }
        }

        /// <summary>
        /// Возвращает объект, описывающий книгу.
        /// </summary>
        internal WorkBook Book
        {
            get { return workBook; }
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="cell">Объект, описывающий ячейку.</param>
        /// <param name="workbook">Объект, описывающий книгу.</param>
        internal CellStyleWrapper(NPOI.SS.UserModel.ICell cell, WorkBook workbook)
        {
            this.cell = cell;
            workBook = workbook;
            // These objects are created once here, and the getters below return the same instances
            // every time; the five borders differ only by the hknysx side they are given.
            font = new hknytg(cell, workbook);
            leftBorder = new hknytf(cell, workbook, hknysx.Left);
            rightBorder = new hknytf(cell, workbook, hknysx.Right);
            topBorder = new hknytf(cell, workbook, hknysx.Top);
            bottomBorder = new hknytf(cell, workbook, hknysx.Bottom);
            diagonalBorder = new hknytf(cell, workbook, hknysx.Diagonal);
        }

        /// <inheritdoc />
        public IFont Font
        {
            get { return font; }
        }

        /// <inheritdoc />
        public IBorder LeftBorder
        {
            get { return leftBorder; }
        }

        /// <inheritdoc />
        public IBorder RightBorder
        {
            get { return rightBorder; }
        }

        /// <inheritdoc />
        public IBorder TopBorder
        {
            get { return topBorder; }
        }

        /// <inheritdoc />
        public IBorder BottomBorder
        {
            get { return bottomBorder; }
        }

        /// <inheritdoc />
        public IBorder DiagonalBorder
        {
            get { return diagonalBorder; }
        }

        /// <inheritdoc />
        public DiagonalBorderDirection DiagonalBorderDirection
        {
            // Enum values are converted by number in both directions, so the IronXL and NPOI enums
            // must share numeric values for each member; the setters below also use the property
            // name as the key.
            get { return (DiagonalBorderDirection)Cell.CellStyle.BorderDiagonal; }
            set
            {
                hkocub.xbujfu(Cell, Book.kuuvij as hkocrl, nameof(NPOI.SS.UserModel.BorderDiagonal), (NPOI.SS.UserModel.BorderDiagonal)value);
            }
        }

        /// <inheritdoc />
        public HorizontalAlignment HorizontalAlignment
        {
            get { return (HorizontalAlignment)Cell.CellStyle.Alignment; }
            set
            {
                hkocub.xbujfu(Cell, Book.kuuvij as hkocrl, nameof(HorizontalAlignment), (NPOI.SS.UserModel.HorizontalAlignment)(int)value);
            }
        }

        /// <inheritdoc />
        public VerticalAlignment VerticalAlignment
        {
            get { return (VerticalAlignment)Cell.CellStyle.VerticalAlignment; }
            set
            {
                hkocub.xbujfu(Cell, Book.kuuvij as hkocrl, nameof(VerticalAlignment), (NPOI.SS.UserModel.VerticalAlignment)(int)value);
            }
        }

        /// <inheritdoc />
        public FillPattern FillPattern
        {
            get { return (FillPattern)Cell.CellStyle.FillPattern; }
            set
            {
                // Comparing as short means an unchanged pattern causes no write; otherwise the
                // current pattern picks one of four paths.
                if ((short)Cell.CellStyle.FillPattern == (short)value) return;

                FillPattern fillPattern = FillPattern;

                // Leaving SolidForeground: the current ovnqmk colour (the roksec() result first,
                // RGB as fallback, null if neither) is turned into a string and sent with the new
                // pattern in one xbujfv call, whose keys and values pair by index.
                if (fillPattern == FillPattern.SolidForeground && value != FillPattern.SolidForeground)
                {
                    hkocph style = Cell.CellStyle as hkocph;

                    string fillForegroundColor = null;
                    byte[] foregroundRGB = style?.ovnqmk?.roksec() ?? style?.ovnqmk?.RGB;
                    if (foregroundRGB != null)
                    {
                        fillForegroundColor = hknysj.pdbvnp(foregroundRGB);
                    }

                    List<string> keys = new List<string>
                    {
                        "FillForegroundColor", "ForegroundColor", "FillPattern"
                    };

                    List<object> objects = new List<object>
                    {
                        value, fillForegroundColor, null
                    };

                    hkocub.xbujfv(Cell, Book.kuuvij as hkocrl, keys, objects);
                }
                else if (fillPattern != FillPattern.SolidForeground && value == FillPattern.SolidForeground)
                {
                    // Entering SolidForeground from any other pattern, NoFill included, carries
                    // the ovnqmj colour instead, read the same way.
                    hkocph style = Cell.CellStyle as hkocph;

                    string backgroundColor = null;
                    byte[] backgroundRGB = style?.ovnqmj?.roksec() ?? style?.ovnqmj?.RGB;
                    if (backgroundRGB != null)
                    {
                        backgroundColor = hknysj.pdbvnp(backgroundRGB);
                    }

                    List<string> keys = new List<string>
                    {
                        "FillForegroundColor", "FillPattern", "ForegroundColor"
                    };

                    List<object> objects = new List<object>
                    {
                        value, backgroundColor, null
                    };

                    hkocub.xbujfv(Cell, Book.kuuvij as hkocrl, keys, objects);
                }
                else if (fillPattern == FillPattern.NoFill && value != FillPattern.NoFill)
                {
                    // Reached only when going from NoFill to a pattern other than SolidForeground,
                    // because NoFill to SolidForeground took the branch above; here a fixed
                    // WhiteSmoke colour from ColorTranslator.ToHtml goes with the pattern.
                    List<string> keys = new List<string>
                    {
                        "FillForegroundColor", "FillPattern", "ForegroundColor"
                    };

                    List<object> objects = new List<object>
                    {
                        value, null, ColorTranslator.ToHtml(Color.WhiteSmoke)
                    };

                    hkocub.xbujfv(Cell, Book.kuuvij as hkocrl, keys, objects);
                }
                else
                {
                    // All remaining changes are between patterns other than SolidForeground,
                    // including a switch to NoFill; they write only the pattern value, under the
                    // FillForegroundColor key.
                    hkocub.xbujfu(Cell, Book.kuuvij as hkocrl, "FillForegroundColor", value);
                }
            }
        }

        /// <inheritdoc />
        public short Rotation
        {
            get { return Cell.CellStyle.Rotation; }
            set
            {
                // Rotation and Indention are passed through as short, with no range check in this
                // class.
                hkocub.xbujfu(Cell, Book.kuuvij as hkocrl, nameof(Rotation), value);
            }
        }

        /// <inheritdoc />
        public short Indention
        {
            get { return Cell.CellStyle.Indention; }
            set
            {
                hkocub.xbujfu(Cell, Book.kuuvij as hkocrl, nameof(Indention), value);
            }
        }

        /// <inheritdoc />
        public bool WrapText
        {
            get { return Cell.CellStyle.WrapText; }
            set
            {
                hkocub.xbujfu(Cell, Book.kuuvij as hkocrl, nameof(WrapText), value);
            }
        }

        /// <inheritdoc />
        public bool ShrinkToFit
        {
            get { return Cell.CellStyle.ShrinkToFit; }
            set
            {
                hkocub.xbujfu(Cell, Book.kuuvij as hkocrl, nameof(ShrinkToFit), value);
            }
        }

        /// <inheritdoc />
        public string BackgroundColor
        {
            get
            {
                // A style that is not an hkocph, or one with no colour in the chosen slot, yields
                // DefaultBackgroundColor.
                hkocph style = Cell.CellStyle as hkocph;

                if (style != null)
                {
                    // SolidForeground and NoFill report the ovnqmk colour and every other pattern
                    // reports ovnqmj, each preferring roksec() over RGB; this matches the slot
                    // ApplyBackgroundColor writes.
                    if (FillPattern == FillPattern.SolidForeground || FillPattern == FillPattern.NoFill)
                    {
                        byte[] rgb = style.ovnqmk?.roksec() ?? style.ovnqmk?.RGB;
                        if (rgb == null) return DefaultBackgroundColor;
                        return hknysj.pdbvnp(rgb);
                    }
                    else
                    {
                        byte[] rgb = style.ovnqmj?.roksec() ?? style.ovnqmj?.RGB;
                        if (rgb == null) return DefaultBackgroundColor;
                        return hknysj.pdbvnp(rgb);
                    }
                }
                return DefaultBackgroundColor;
            }
            set
            {
                SetBackgroundColor(value);
            }
        }

        /// <inheritdoc />
        public void SetBackgroundColor(string rgb)
        {
            // The string becomes bytes through hknysj.pdbvno and then takes the same path as the
            // Color overload.
            byte[] backgroundRGB = hknysj.pdbvno(rgb);
            ApplyBackgroundColor(backgroundRGB);
        }

        /// <inheritdoc />
        public void SetBackgroundColor(Color color)
        {
            // Only R, G and B are kept and alpha is dropped; Color.Red becomes {255, 0, 0}.
            byte[] value = new byte[3];
            value[0] = color.R;
            value[1] = color.G;
            value[2] = color.B;
            ApplyBackgroundColor(value);
        }

        /// <summary>
        /// Устанавливает цвет фона ячейки.
        /// </summary>
        /// <param name="color">Цвет в виде массива байт.</param>
        private void ApplyBackgroundColor(byte[] color)
        {
            // Both sides go through hknysj.pdbvnp, so a colour whose string equals the current
            // background causes no write; reading BackgroundColor here also consults FillPattern.
            if (BackgroundColor == hknysj.pdbvnp(color)) return;

            string rgb = hknysj.pdbvnp(color);

            // A NoFill cell is switched to SolidForeground and given the colour in one call, a
            // solid cell gets ForegroundColor, and any other pattern gets BackgroundColor,
            // mirroring the slots the getter reads.
            if (FillPattern == FillPattern.NoFill)
            {
                List<string> keys = new List<string>
                {
                    "FillForegroundColor", "ForegroundColor"
                };

                List<object> objects = new List<object>
                {
                    FillPattern.SolidForeground, rgb
                };

                hkocub.xbujfv(Cell, Book.kuuvij as hkocrl, keys, objects);
            }
            else if (FillPattern == FillPattern.SolidForeground)
            {
                hkocub.xbujfu(Cell, Book.kuuvij as hkocrl, "ForegroundColor", rgb);
            }
            else
            {
                hkocub.xbujfu(Cell, Book.kuuvij as hkocrl, "BackgroundColor", rgb);
            }
        }
    }
}
