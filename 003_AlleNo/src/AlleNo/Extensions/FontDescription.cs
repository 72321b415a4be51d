/*
 * Mutable record of a font's naming strings, ascent, descent, a width array and its
 * CharacterEncoding. The name strings stay null until set, and Widths starts as an empty array.
 * Setting Encoding or Widths stores the given reference, so later changes through either side are
 * shared.
 */
#nullable enable
using System;

namespace AlleNo.Extensions
{
	internal sealed class FontDescription
	{
		private string? fontName;

		private string? familyName;

		private string? styleName;

		private string? fullName;

		private string? versionText;

		private string? postScriptName;

		private double ascent;

		private double descent;

		/// <summary>
		/// Has no initializer; the constructor fills it.
		/// </summary>
		private CharacterEncoding encoding;

		private double[] widths = Array.Empty<double>();

		public string? FontName
		{
			get
			{
				return fontName;
			}
			set
			{
				fontName = value;
			}
		}

		public string? FamilyName
		{
			get
			{
				return familyName;
			}
			set
			{
				familyName = value;
			}
		}

		public string? StyleName
		{
			get
			{
				return styleName;
			}
			set
			{
				styleName = value;
			}
		}

		public string? FullName
		{
			get
			{
				return fullName;
			}
			set
			{
				fullName = value;
			}
		}

		public string? VersionText
		{
			get
			{
				return versionText;
			}
			set
			{
				versionText = value;
			}
		}

		public string? PostScriptName
		{
			get
			{
				return postScriptName;
			}
			set
			{
				postScriptName = value;
			}
		}

		public double Ascent
		{
			get
			{
				return ascent;
			}
			set
			{
				ascent = value;
			}
		}

		public double Descent
		{
			get
			{
				return descent;
			}
			set
			{
				descent = value;
			}
		}

		public double[] Widths
		{
			get
			{
				return widths;
			}
			set
			{
				widths = value;
			}
		}

		public CharacterEncoding Encoding
		{
			get
			{
				return encoding;
			}
			set
			{
				encoding = value;
			}
		}

		/// <summary>
		/// Without this assignment Encoding would read null despite its non-nullable type.
		/// </summary>
		public FontDescription()
		{
			Encoding = new CharacterEncoding();
		}
	}
}
