/*
 * Implements the IFont members for a single cell on top of the font of that cell's style, and
 * leaves colour to subclasses. Every read goes through CurrentFont, which is looked up again from
 * the cell's style on each access, so reads after a setter see the font just applied. Each setter
 * first asks the workbook, through xraccc, for a font whose attributes equal the current ones with
 * only the changed attribute replaced. If one is found it is reused; otherwise CloneFont copies
 * the current font into a new one, that one attribute is changed on the copy, and ApplyFont
 * attaches the result to the cell.
 */
using IronXL.Windows;
using NPOI.SS.UserModel;
using System.Drawing;
using NPOI.XSSF.UserModel;
using IronXL.Styles;

namespace IronXL.Extensions
{
	internal abstract class CellFontBase : IFont
	{
		internal CellFontBase(ICell cell, WorkBook workBook)
		{
			this.cell = cell;
			this.workBook = workBook;
		}

		internal ICell Cell
		{
			get
			{
				return this.cell;
			}
		}

		internal IWorkbook NpoiWorkbook
		{
			get
			{
				return this.Cell.Sheet.Workbook;
			}
		}

		/// <summary>
		/// Not cached: each access resolves the font again from the cell's style, so it always
		/// reflects whatever ApplyFont last attached.
		/// </summary>
		internal hkoaxf CurrentFont
		{
			get
			{
				return this.Cell.CellStyle.oyheaq(this.NpoiWorkbook);
			}
		}

		public bool Bold
		{
			get
			{
				return this.CurrentFont.uaagzf;
			}
			set
			{
				short boldWeight = (short)(value ? hkocwy.eudxrm(50) : hkocwy.eudxrm(49));
				// Only the Bold setter filters the lookup result through SameColorOrNull, so a
				// matching font whose colour differs is discarded and the clone path below runs
				// instead.
				hkoaxf existing = this.SameColorOrNull(this.NpoiWorkbook.xraccc(boldWeight, this.CurrentFont.uaagyz, (short)this.CurrentFont.uaagyv, this.CurrentFont.uaagyu, this.CurrentFont.uaagyx, this.CurrentFont.uaagyy, this.CurrentFont.uaagza, this.CurrentFont.uaagzb));
				if (existing != null)
				{
					this.ApplyFont(existing);
					return;
				}
				// The clone path is taken when no existing font matches; the copy keeps every
				// other attribute of the current font.
				hkoaxf copy = this.CloneFont(this.CurrentFont);
				copy.uaagzf = value;
				this.ApplyFont(copy);
			}
		}

		public bool Italic
		{
			get
			{
				return this.CurrentFont.uaagyx;
			}
			set
			{
				hkoaxf existing = this.NpoiWorkbook.xraccc(this.CurrentFont.uaagze, this.CurrentFont.uaagyz, (short)this.CurrentFont.uaagyv, this.CurrentFont.uaagyu, value, this.CurrentFont.uaagyy, this.CurrentFont.uaagza, this.CurrentFont.uaagzb);
				if (existing != null)
				{
					this.ApplyFont(existing);
					return;
				}
				hkoaxf copy = this.CloneFont(this.CurrentFont);
				copy.uaagyx = value;
				this.ApplyFont(copy);
			}
		}

		public bool Strikeout
		{
			get
			{
				return this.CurrentFont.uaagyy;
			}
			set
			{
				hkoaxf existing = this.NpoiWorkbook.xraccc(this.CurrentFont.uaagze, this.CurrentFont.uaagyz, (short)this.CurrentFont.uaagyv, this.CurrentFont.uaagyu, this.CurrentFont.uaagyx, value, this.CurrentFont.uaagza, this.CurrentFont.uaagzb);
				if (existing != null)
				{
					this.ApplyFont(existing);
					return;
				}
				hkoaxf copy = this.CloneFont(this.CurrentFont);
				copy.uaagyy = value;
				this.ApplyFont(copy);
			}
		}

		public FontUnderlineType Underline
		{
			get
			{
				return (FontUnderlineType)this.CurrentFont.uaagzb;
			}
			set
			{
				hkoaxb underline = (hkoaxb)value;
				hkoaxf existing = this.NpoiWorkbook.xraccc(this.CurrentFont.uaagze, this.CurrentFont.uaagyz, (short)this.CurrentFont.uaagyv, this.CurrentFont.uaagyu, this.CurrentFont.uaagyx, this.CurrentFont.uaagyy, this.CurrentFont.uaagza, underline);
				if (existing != null)
				{
					this.ApplyFont(existing);
					return;
				}
				hkoaxf copy = this.CloneFont(this.CurrentFont);
				copy.uaagzb = underline;
				this.ApplyFont(copy);
			}
		}

		public FontScript FontScript
		{
			get
			{
				return (FontScript)this.CurrentFont.uaagza;
			}
			set
			{
				hkoaxc script = (hkoaxc)value;
				hkoaxf existing = this.NpoiWorkbook.xraccc(this.CurrentFont.uaagze, this.CurrentFont.uaagyz, (short)this.CurrentFont.uaagyv, this.CurrentFont.uaagyu, this.CurrentFont.uaagyx, this.CurrentFont.uaagyy, script, this.CurrentFont.uaagzb);
				if (existing != null)
				{
					this.ApplyFont(existing);
					return;
				}
				hkoaxf copy = this.CloneFont(this.CurrentFont);
				copy.uaagza = script;
				this.ApplyFont(copy);
			}
		}

		public string Name
		{
			get
			{
				return this.CurrentFont.uaagyu;
			}
			set
			{
				hkoaxf existing = this.NpoiWorkbook.xraccc(this.CurrentFont.uaagze, this.CurrentFont.uaagyz, (short)this.CurrentFont.uaagyv, value, this.CurrentFont.uaagyx, this.CurrentFont.uaagyy, this.CurrentFont.uaagza, this.CurrentFont.uaagzb);
				if (existing != null)
				{
					this.ApplyFont(existing);
					return;
				}
				hkoaxf copy = this.CloneFont(this.CurrentFont);
				copy.uaagyu = value;
				this.ApplyFont(copy);
			}
		}

		public short Height
		{
			get
			{
				return (short)this.CurrentFont.uaagyw;
			}
			set
			{
				hkoaxf existing = this.NpoiWorkbook.xraccc(this.CurrentFont.uaagze, this.CurrentFont.uaagyz, (short)(value * hkocwy.eudxrm(9)), this.CurrentFont.uaagyu, this.CurrentFont.uaagyx, this.CurrentFont.uaagyy, this.CurrentFont.uaagza, this.CurrentFont.uaagzb);
				if (existing != null)
				{
					this.ApplyFont(existing);
					return;
				}
				hkoaxf copy = this.CloneFont(this.CurrentFont);
				copy.uaagyw = value;
				this.ApplyFont(copy);
			}
		}

		/// <summary>
		/// Builds a new font through xraccb and copies the attributes one by one. Colour is copied
		/// differently depending on whether the source is a hkocqg.
		/// </summary>
		protected hkoaxf CloneFont(hkoaxf source)
		{
			hkocqg sourceWithColor = source as hkocqg;
			hkoaxf clone = this.NpoiWorkbook.xraccb();
			clone.uaagyv = source.uaagyv;
			clone.uaagze = source.uaagze;
			clone.uaagyy = source.uaagyy;
			clone.uaagyu = source.uaagyu;
			clone.uaagyx = source.uaagyx;
			// A plain source copies the uaagyz value directly, while a hkocqg source copies its
			// kaenyi colour object through CopyColor.
			if (sourceWithColor == null)
			{
				clone.uaagyz = source.uaagyz;
			}
			else
			{
				hkocpm color = sourceWithColor.kaenyi();
				this.CopyColor(clone as hkocqg, color);
			}
			clone.uaagzb = source.uaagzb;
			clone.uaagzc = source.uaagzc;
			clone.uaagza = source.uaagza;
			clone.uaagzf = source.uaagzf;
			return clone;
		}

		/// <summary>
		/// Returns found unchanged unless both found and the current font are hkocqg and their
		/// colours differ, in which case it returns null so the caller clones instead; a null found
		/// stays null.
		/// </summary>
		private hkoaxf SameColorOrNull(hkoaxf found)
		{
			if (found is hkocqg foundX && this.CurrentFont is hkocqg currentX)
			{
				hkocpm a = foundX.kaenyi();
				hkocpm b = currentX.kaenyi();
				// RGB arrays are compared by content, not by reference. A missing colour on either
				// side counts its dfafkw as 0, so a null colour matches a colour whose dfafkw is 0
				// and whose RGB is also null.
				if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(a?.RGB, b?.RGB) || (a?.dfafkw ?? 0) != (b?.dfafkw ?? 0))
					return null;
			}
			return found;
		}

		/// <summary>
		/// Does nothing when color or its RGB is null. A hkocpn colour clears the target's colour
		/// and a hkocro colour is set as is. Any other type that is not hkoaxt is ignored.
		/// </summary>
		protected void CopyColor(hkocqg target, hkocpm color)
		{
			byte[] rgb;
			if (color == null)
			{
				rgb = null;
			}
			else
			{
				rgb = color.RGB;
			}
			if (rgb != null)
			{
				if (color is hkocpn)
				{
					target.kaenyn(null);
					return;
				}
				if (color is hkocro)
				{
					target.kaenyn(color);
					return;
				}
				if (!(color is hkoaxt))
				{
					return;
				}
				// Writes into the colour object the target already holds, rather than replacing
				// it.
				target.kaenyi().dfafkw = color.dfafkw;
			}
		}

		/// <summary>
		/// The attaching routine is chosen by the cell's type: hkocpg cells use hkocub.xbujft with
		/// the workbook cast to hkocrl, and all other cells use hkoave.twyqxi.
		/// </summary>
		private void ApplyFont(hkoaxf font)
		{
			if (this.Cell is hkocpg)
			{
				hkocub.xbujft(this.Cell, this.NpoiWorkbook as hkocrl, font);
				return;
			}
			hkoave.twyqxi(this.Cell, this.NpoiWorkbook, font);
		}

		/// <summary>
		/// Colour handling is left to subclasses; the setters above carry the colour over only
		/// through CloneFont.
		/// </summary>
		public abstract string Color { get; set; }

		public abstract void SetColor(string rgb);

		public abstract void SetColor(Color color);

		/// <summary>
		/// Not read in this class; it is kept for subclasses.
		/// </summary>
		protected readonly WorkBook workBook;

		private readonly ICell cell;

		internal const string DefaultColor = "#000000";
	}
}
