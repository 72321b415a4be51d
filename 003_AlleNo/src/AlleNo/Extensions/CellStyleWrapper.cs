/*
 * Presents an NPOI cell's style as an IronXL IStyle. The constructor builds one font wrapper and
 * five border wrappers, all bound to the same cell and workbook. Getters read PoiCell.CellStyle
 * directly. Setters go through NPOI's CellUtil with the workbook cast to XSSFWorkbook, so changes
 * are applied through CellUtil rather than by editing the style object in place. FillPattern and
 * BackgroundColor work together: under a solid fill the visible colour is the foreground colour,
 * and under any other pattern it is the background colour. Switching between the two moves the
 * colour from one slot to the other.
 */
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;
using System.Collections.Generic;
using IronXL.Styles;
using IFont = IronXL.Styles.IFont;
using FillPattern = IronXL.Styles.FillPattern;
using HorizontalAlignment = IronXL.Styles.HorizontalAlignment;
using VerticalAlignment = IronXL.Styles.VerticalAlignment;

namespace AlleNo.Extensions
{
	internal class CellStyleWrapper : IStyle
	{
		private readonly ICell _cell;
		private readonly IronXL.WorkBook _workBook;
		/// <summary>
		/// Used as the background colour when a cell leaves NoFill for a non-solid pattern.
		/// </summary>
		internal const string DefaultColor = "#ffffff";
		private readonly IFont _font;
		private readonly IBorder leftBorder;
		private readonly IBorder rightBorder;
		private readonly IBorder topBorder;
		private readonly IBorder bottomBorder;
		private readonly IBorder diagonalBorder;


		/// <summary>
		/// The font and border wrappers are created once per style wrapper and share its cell and
		/// workbook.
		/// </summary>
		internal CellStyleWrapper(ICell cell, IronXL.WorkBook workBook)
		{
			this._cell = cell;
			this._workBook = workBook;

			_font = new CellFont(cell, workBook);
			leftBorder = new CellBorder(cell, workBook, BorderSide.Left);
			rightBorder = new CellBorder(cell, workBook, BorderSide.Right);
			topBorder = new CellBorder(cell, workBook, BorderSide.Top);
			bottomBorder = new CellBorder(cell, workBook, BorderSide.Bottom);
			diagonalBorder = new CellBorder(cell, workBook, BorderSide.Diagonal);

		}
		internal ICell PoiCell => this._cell;

		internal IronXL.WorkBook ParentWorkBook => this._workBook;

		public IFont Font => _font;
		public IBorder LeftBorder => leftBorder;
		public IBorder RightBorder => rightBorder;
		public IBorder TopBorder => topBorder;
		public IBorder BottomBorder => bottomBorder;
		public IBorder DiagonalBorder => diagonalBorder;

		public DiagonalBorderDirection DiagonalBorderDirection
		{

			// A direct enum cast, which relies on the NPOI and IronXL enums having the same
			// numeric values; the same holds for the other cast properties.
			get => (DiagonalBorderDirection)PoiCell.CellStyle.BorderDiagonal;
			set => CellUtil.SetCellStyleProperty(PoiCell, this.ParentWorkBook.NpoiWorkbook as XSSFWorkbook, CellUtil.BORDER_DIAGONAL, (BorderDiagonal)value);
		}

		/// <summary>
		/// Get or set the horizontal alignment for the cell.
		/// </summary>
		public HorizontalAlignment HorizontalAlignment
		{
			get => (HorizontalAlignment)PoiCell.CellStyle.Alignment;
			set => CellUtil.SetCellStyleProperty(PoiCell, this.ParentWorkBook.NpoiWorkbook as XSSFWorkbook, CellUtil.ALIGNMENT, (NPOI.SS.UserModel.HorizontalAlignment)value);
		}

		/// <summary>
		/// Get or set the vertical alignment for the cell.
		/// </summary>
		public VerticalAlignment VerticalAlignment
		{
			get => (VerticalAlignment)PoiCell.CellStyle.VerticalAlignment;
			set => CellUtil.SetCellStyleProperty(PoiCell, this.ParentWorkBook.NpoiWorkbook as XSSFWorkbook, CellUtil.VERTICAL_ALIGNMENT, (NPOI.SS.UserModel.VerticalAlignment)value);
		}
		public FillPattern FillPattern
		{
			get
			{
				return (FillPattern)PoiCell.CellStyle.FillPattern;
			}
			set
			{
				// Returning when the pattern is unchanged leaves the style untouched.
				if (PoiCell.CellStyle.FillPattern == (NPOI.SS.UserModel.FillPattern)value)
					return;
				var fillPattern = FillPattern;
				// Leaving a solid fill moves the visible colour from the foreground to the
				// background and clears the foreground. For example, solid red switched to a hatch
				// pattern becomes a red background.
				if (fillPattern == FillPattern.SolidForeground && value != FillPattern.SolidForeground)
				{
					var newCellStyle = PoiCell.CellStyle as NPOI.XSSF.UserModel.XSSFCellStyle;
					string fgColor = null;
					// The tinted RGB is preferred, with the raw RGB as a fallback. fgColor stays
					// null for a non-XSSF style or a colour with no RGB.
					var fillData = newCellStyle?.FillForegroundXSSFColor?.GetRgbWithTint() ?? newCellStyle?.FillForegroundXSSFColor?.RGB;
					if (fillData != null) fgColor = fillData.ToHexColor();
					var props = new Dictionary<string, object> {
						{CellUtil.FILL_PATTERN, (NPOI.SS.UserModel.FillPattern)value },
						{CellUtil.FILL_BACKGROUND_COLOR,fgColor},
						{CellUtil.FILL_FOREGROUND_COLOR,null}
					};

					CellUtil.SetCellStyleProperties(PoiCell, this.ParentWorkBook.NpoiWorkbook as XSSFWorkbook, props);
				}
				else if (fillPattern != FillPattern.SolidForeground && value == FillPattern.SolidForeground)
				{
					var newCellStyle = PoiCell.CellStyle as NPOI.XSSF.UserModel.XSSFCellStyle;
					string bgColor = null;
					var fillData = newCellStyle?.FillBackgroundXSSFColor?.GetRgbWithTint() ?? newCellStyle?.FillBackgroundXSSFColor?.RGB;
					if (fillData != null) bgColor = fillData.ToHexColor();
					var props = new Dictionary<string, object> {
						{CellUtil.FILL_PATTERN, (NPOI.SS.UserModel.FillPattern)value },
						{CellUtil.FILL_BACKGROUND_COLOR , null},
						{CellUtil.FILL_FOREGROUND_COLOR, bgColor }
					};

					CellUtil.SetCellStyleProperties(PoiCell, this.ParentWorkBook.NpoiWorkbook as XSSFWorkbook, props);
				}
				else if (fillPattern == FillPattern.NoFill)
				{
					var props = new Dictionary<string, object> {
						{CellUtil.FILL_PATTERN, (NPOI.SS.UserModel.FillPattern)value },
						{CellUtil.FILL_FOREGROUND_COLOR , null},
						{CellUtil.FILL_BACKGROUND_COLOR, DefaultColor }
					};

					CellUtil.SetCellStyleProperties(PoiCell, this.ParentWorkBook.NpoiWorkbook as XSSFWorkbook, props);
				}
				else
				{
					// Switching between two non-solid patterns changes only the pattern and keeps
					// both colours.
					CellUtil.SetCellStyleProperty(PoiCell, this.ParentWorkBook.NpoiWorkbook as XSSFWorkbook, CellUtil.FILL_PATTERN, (NPOI.SS.UserModel.FillPattern)value);
				}
			}
		}

		public short Rotation
		{
			get => PoiCell.CellStyle.Rotation;
			set => CellUtil.SetCellStyleProperty(PoiCell, this.ParentWorkBook.NpoiWorkbook as XSSFWorkbook, CellUtil.ROTATION, value);
		}
		public short Indention
		{
			get => PoiCell.CellStyle.Indention;
			set => CellUtil.SetCellStyleProperty(PoiCell, this.ParentWorkBook.NpoiWorkbook as XSSFWorkbook, CellUtil.INDENTION, value);
		}
		public bool WrapText
		{
			get => PoiCell.CellStyle.WrapText;
			set => CellUtil.SetCellStyleProperty(PoiCell, this.ParentWorkBook.NpoiWorkbook as XSSFWorkbook, CellUtil.WRAP_TEXT, value);
		}
		public bool ShrinkToFit
		{
			get => PoiCell.CellStyle.ShrinkToFit;
			set => CellUtil.SetCellStyleProperty(PoiCell, this.ParentWorkBook.NpoiWorkbook as XSSFWorkbook, CellUtil.SHRINK_TO_FIT, value);
		}

		/// <summary>
		/// Gets or sets the BackgroundColour as a string HexColor
		/// </summary>
		public string BackgroundColor
		{
			get
			{
				if (PoiCell.CellStyle is XSSFCellStyle cellStyle)
				{
					byte[] colorData;
					// The getter reads the slot the setter writes to: the foreground for solid or
					// no fill, and the background otherwise. It returns "#000000" for a non-XSSF
					// style or a missing RGB.
					if (FillPattern == FillPattern.SolidForeground || FillPattern == FillPattern.NoFill)
					{
						var color = cellStyle.FillForegroundXSSFColor?.GetRgbWithTint() ?? cellStyle.FillForegroundXSSFColor?.RGB;
						colorData = color;
						if (colorData != null) return colorData.ToHexColor();
						return "#000000";
					}
					else
					{
						var color = cellStyle.FillBackgroundXSSFColor?.GetRgbWithTint() ?? cellStyle.FillBackgroundXSSFColor?.RGB;
						colorData = color;
						if (colorData != null) return colorData.ToHexColor();
						return "#000000";
					}
				}
				return "#000000";
			}
			set
			{
				SetBackgroundColor(value);
			}
		}

		/// <summary>
		/// The string form goes through ToBytes, and the Color overload builds R, G, B bytes; both
		/// end in ApplyBackgroundColor.
		/// </summary>
		public void SetBackgroundColor(string color)
		{
			var rgb = color.ToBytes();
			ApplyBackgroundColor(rgb);
		}

		public void SetBackgroundColor(IronSoftware.Drawing.Color color)
		{
			var rgb = new byte[3];
			rgb[0] = color.R;
			rgb[1] = color.G;
			rgb[2] = color.B;
			ApplyBackgroundColor(rgb);
		}

		private void ApplyBackgroundColor(byte[] rgb)
		{
			// Skips the style change when the cell is filled and the hex string already equals the current colour.
			if (FillPattern != FillPattern.NoFill && this.BackgroundColor == rgb.ToHexColor())
			{
				return;
			}

			string cellColor = rgb.ToHexColor();

			// The early return above is skipped under NoFill, so setting any colour on an unfilled
			// cell switches it to a solid fill with that colour as the foreground.
			if (FillPattern == FillPattern.NoFill)
			{
				var props = new Dictionary<string, object> {
						{CellUtil.FILL_PATTERN, (NPOI.SS.UserModel.FillPattern)FillPattern.SolidForeground },
						{CellUtil.FILL_FOREGROUND_COLOR,cellColor}
					};

				CellUtil.SetCellStyleProperties(PoiCell, this.ParentWorkBook.NpoiWorkbook as XSSFWorkbook, props);
			}
			else if (FillPattern == FillPattern.SolidForeground)
			{
				// A solid fill shows its foreground, so that is the slot updated.
				CellUtil.SetCellStyleProperty(PoiCell, this.ParentWorkBook.NpoiWorkbook as XSSFWorkbook, CellUtil.FILL_FOREGROUND_COLOR, cellColor);
			}
			else
			{
				// Under other patterns only the background colour changes, and the pattern's
				// foreground is kept.
				CellUtil.SetCellStyleProperty(PoiCell, this.ParentWorkBook.NpoiWorkbook as XSSFWorkbook, CellUtil.FILL_BACKGROUND_COLOR, cellColor);
			}
		}
	}
}
