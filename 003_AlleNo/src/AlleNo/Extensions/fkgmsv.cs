/*
 * Reads a font's OpenType/TrueType 'post' table into an immutable object that holds its header
 * fields and, for version 2.0, a per-glyph name list. dewhek asks the font for a reader positioned
 * on the table, passes it to dewhel and disposes it afterwards. dewhel reads the fixed header
 * fields in table order, then, only for version 2.0, reads the glyph name index array and the
 * custom name strings that follow it. Indices are resolved against a 258-entry standard name table
 * that the static constructor fills once, and dewhem later maps a glyph position back to its name.
 */
#nullable enable
using System;
using System.Text;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Instances never change after construction: every field is readonly and is exposed only
	/// through a getter.
	/// </summary>
	internal sealed class fkgmsv : fkgmrk
	{
		/// <summary>
		/// Parameters come in a different order from the table layout, and dewhel passes its values
		/// by position, so any reordering here must be mirrored in that call. The name array
		/// reference is stored as given and may be null, though dewhel always passes a non-null
		/// array.
		/// </summary>
		public fkgmsv(ushort majorVersion, ushort minorVersion, short underlinePosition, short underlineThickness, float italicAngle, uint isFixedPitch, uint minMemType42, uint maxMemType42, uint minMemType1, uint maxMemType1, fkgmsu[]? glyphNames)
		{
			this.majorVersion = majorVersion;
			this.minorVersion = minorVersion;
			this.minMemType42 = minMemType42;
			this.maxMemType42 = maxMemType42;
			this.underlinePosition = underlinePosition;
			this.minMemType1 = minMemType1;
			this.maxMemType1 = maxMemType1;
			this.underlineThickness = underlineThickness;
			this.italicAngle = italicAngle;
			this.isFixedPitch = isFixedPitch;
			this.glyphNames = glyphNames;
		}

		/// <summary>
		/// Glyph names, where position i belongs to glyph id i. When built by dewhel this is an
		/// empty array for every version except 2.0.
		/// </summary>
		public fkgmsu[]? ldbypp
		{
			get
			{
				return this.glyphNames;
			}
		}

		/// <summary>
		/// Major and minor versions are read as two separate 16-bit fields, so version 2.0 shows up
		/// here as 2 and 0.
		/// </summary>
		public ushort ldbypq
		{
			get
			{
				return this.majorVersion;
			}
		}

		public ushort ldbypr
		{
			get
			{
				return this.minorVersion;
			}
		}

		public short ldbyps
		{
			get
			{
				return this.underlinePosition;
			}
		}

		public short ldbypt
		{
			get
			{
				return this.underlineThickness;
			}
		}

		public float ldbypu
		{
			get
			{
				return this.italicAngle;
			}
		}

		/// <summary>
		/// Raw 32-bit flag from the table, where any nonzero value marks a monospaced font.
		/// </summary>
		public uint ldbypv
		{
			get
			{
				return this.isFixedPitch;
			}
		}

		/// <summary>
		/// The four memory values are kept exactly as read and are never interpreted by this class.
		/// </summary>
		public uint ldbypw
		{
			get
			{
				return this.minMemType42;
			}
		}

		public uint ldbypx
		{
			get
			{
				return this.maxMemType42;
			}
		}

		public uint ldbypy
		{
			get
			{
				return this.minMemType1;
			}
		}

		public uint ldbypz
		{
			get
			{
				return this.maxMemType1;
			}
		}

		public static fkgmsv? dewhek(fkgmpt font)
		{
			// A font without a 'post' table yields null rather than an exception.
			bool flag = !font.hhwmhp("post", out fkgmpm tableReader);
			if (flag)
			{
				return null;
			}
			// Keeps the obtained reader so that the finally block disposes exactly this instance.
			fkgmpm disposable = tableReader;
			fkgmsv result;
			try
			{
				result = fkgmsv.dewhel(tableReader);
			}
			finally
			{
				// Disposal also runs when dewhel throws, for example NotSupportedException for a
				// major version above 3, and that exception still propagates to the caller.
				bool flag2 = disposable != null;
				if (flag2)
				{
					((IDisposable)disposable).Dispose();
				}
			}
			return result;
		}

		public static fkgmsv dewhel(fkgmpm reader)
		{
			// The reads must follow the table's field order (version, italic angle, underline
			// position and thickness, then five 32-bit values) because each call advances the
			// reader.
			ushort majorVersion = reader.ytsxes();
			ushort minorVersion = reader.ytsxes();
			float italicAngle = reader.ytsxep();
			short underlinePosition = reader.ytsxem();
			short underlineThickness = reader.ytsxem();
			uint isFixedPitch = reader.ytsxfd();
			uint minMemType42 = reader.ytsxfd();
			uint maxMemType42 = reader.ytsxfd();
			uint minMemType1 = reader.ytsxfd();
			uint maxMemType1 = reader.ytsxfd();
			// This empty array is the result for every major version up to 3 except 2.0, such as
			// 1.0, 2.5 or 3.0. Only major versions above 3 throw.
			fkgmsu[] glyphNames = new fkgmsu[0];
			bool flag = majorVersion != 1;
			if (flag)
			{
				bool flag2 = majorVersion == 2 && minorVersion == 0;
				if (flag2)
				{
					// A 16-bit glyph count comes first, followed by one 16-bit name index per
					// glyph.
					ushort glyphCount = reader.ytsxes();
					glyphNames = new fkgmsu[glyphCount];
					ushort[] nameIndices = reader.ytsxev(glyphCount);
					int customCount = 0;
					foreach (ushort index in nameIndices)
					{
						// The number of custom strings is taken as the highest index minus 257.
						// Indices 258, 260 and 259 give 3 strings. If every index is at or below
						// 257 the count stays 0, because the running maximum starts at 0.
						customCount = Math.Max(customCount, index - 257);
					}
					string[] customNames = new string[customCount];
					for (int j = 0; j < customCount; j++)
					{
						// Each custom name is a one-byte length followed by that many ASCII bytes,
						// so no name is longer than 255 characters.
						byte count = reader.ytsxeh();
						customNames[j] = reader.ytsxfg(count, Encoding.ASCII);
					}
					int i = 0;
					while (i < glyphCount)
					{
						ushort nameIndex = nameIndices[i];
						// Indices 0 to 257 select from the built-in 258-entry name table. Larger
						// indices select from the length-prefixed ASCII strings that follow the
						// index array. For example, index 300 selects the string at position 42.
						bool flag3 = nameIndex > 257;
						string name;
						if (flag3)
						{
							// The custom strings were read above in table order, so index 258
							// selects the first of them.
							name = customNames[nameIndex - 258];
						}
						else
						{
							name = fkgmsv.standardGlyphNames[nameIndex];
						}
						// Each entry keeps the raw index next to the resolved name, and position i
						// in the array is glyph id i.
						glyphNames[i] = new fkgmsu(nameIndex, name);
						i++;
					}
				}
				else
				{
					bool flag4 = majorVersion > 3;
					if (flag4)
					{
						// For major 4, minor 0 the message reads Unsupported 'post' version: 4.0.
						throw new NotSupportedException(string.Format("Unsupported '{0}' version: {1}.{2}", "post", majorVersion, minorVersion));
					}
				}
			}
			// Arguments follow the constructor's parameter order, not the order in which the
			// fields were read.
			return new fkgmsv(majorVersion, minorVersion, underlinePosition, underlineThickness, italicAngle, isFixedPitch, minMemType42, maxMemType42, minMemType1, maxMemType1, glyphNames);
		}

		/// <summary>
		/// Linear scan that returns the name of the entry at position glyphIndex. It returns null
		/// when the array is null or has no such position. Cost grows with the number of stored names.
		/// </summary>
		public string? dewhem(int glyphIndex)
		{
			// Reads the field once into a local so that the null check and the loop use the same
			// array.
			fkgmsu[]? array = this.glyphNames;
			if (array != null)
			{
				for (int i = 0; i < array.Length; i++)
				{
					fkgmsu glyph = array[i];
					// Because the match is on position, the result equals array[glyphIndex].Name.
					// A negative index never matches and falls through to null.
					bool flag = i == glyphIndex;
					if (flag)
					{
						return glyph.Name;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Fills the standard name table once before first use. Position k holds the name that a
		/// format 2.0 index k refers to, so the entries must not be reordered.
		/// </summary>
		static fkgmsv()
		{
			string[] array = new string[258];
			array[0] = ".notdef";
			array[1] = ".null";
			array[2] = "CR";
			array[3] = "space";
			array[4] = "exclam";
			array[5] = "quotedbl";
			array[6] = "numbersign";
			array[7] = "dollar";
			array[8] = "percent";
			array[9] = "ampersand";
			array[10] = "quotesingle";
			array[11] = "parenleft";
			array[12] = "parenright";
			array[13] = "asterisk";
			array[14] = "plus";
			array[15] = "comma";
			array[16] = "hyphen";
			array[17] = "period";
			array[18] = "slash";
			array[19] = "zero";
			array[20] = "one";
			array[21] = "two";
			array[22] = "three";
			array[23] = "four";
			array[24] = "five";
			array[25] = "six";
			array[26] = "seven";
			array[27] = "eight";
			array[28] = "nine";
			array[29] = "colon";
			array[30] = "semicolon";
			array[31] = "less";
			array[32] = "equal";
			array[33] = "greater";
			array[34] = "question";
			array[35] = "at";
			array[36] = "A";
			array[37] = "B";
			array[38] = "C";
			array[39] = "D";
			array[40] = "E";
			array[41] = "F";
			array[42] = "G";
			array[43] = "H";
			array[44] = "I";
			array[45] = "J";
			array[46] = "K";
			array[47] = "L";
			array[48] = "M";
			array[49] = "N";
			array[50] = "O";
			array[51] = "P";
			array[52] = "Q";
			array[53] = "R";
			array[54] = "S";
			array[55] = "T";
			array[56] = "U";
			array[57] = "V";
			array[58] = "W";
			array[59] = "X";
			array[60] = "Y";
			array[61] = "Z";
			array[62] = "bracketleft";
			array[63] = "backslash";
			array[64] = "bracketright";
			array[65] = "asciicircum";
			array[66] = "underscore";
			array[67] = "grave";
			array[68] = "a";
			array[69] = "b";
			array[70] = "c";
			array[71] = "d";
			array[72] = "e";
			array[73] = "f";
			array[74] = "g";
			array[75] = "h";
			array[76] = "i";
			array[77] = "j";
			array[78] = "k";
			array[79] = "l";
			array[80] = "m";
			array[81] = "n";
			array[82] = "o";
			array[83] = "p";
			array[84] = "q";
			array[85] = "r";
			array[86] = "s";
			array[87] = "t";
			array[88] = "u";
			array[89] = "v";
			array[90] = "w";
			array[91] = "x";
			array[92] = "y";
			array[93] = "z";
			array[94] = "braceleft";
			array[95] = "bar";
			array[96] = "braceright";
			array[97] = "asciitilde";
			array[98] = "Adieresis";
			array[99] = "Aring";
			array[100] = "Ccedilla";
			array[101] = "Eacute";
			array[102] = "Ntilde";
			array[103] = "Odieresis";
			array[104] = "Udieresis";
			array[105] = "aacute";
			array[106] = "agrave";
			array[107] = "acircumflex";
			array[108] = "adieresis";
			array[109] = "atilde";
			array[110] = "aring";
			array[111] = "ccedilla";
			array[112] = "eacute";
			array[113] = "egrave";
			array[114] = "ecircumflex";
			array[115] = "edieresis";
			array[116] = "iacute";
			array[117] = "igrave";
			array[118] = "icircumflex";
			array[119] = "idieresis";
			array[120] = "ntilde";
			array[121] = "oacute";
			array[122] = "ograve";
			array[123] = "ocircumflex";
			array[124] = "odieresis";
			array[125] = "otilde";
			array[126] = "uacute";
			array[127] = "ugrave";
			array[128] = "ucircumflex";
			array[129] = "udieresis";
			array[130] = "dagger";
			array[131] = "degree";
			array[132] = "cent";
			array[133] = "sterling";
			array[134] = "section";
			array[135] = "bullet";
			array[136] = "paragraph";
			array[137] = "germandbls";
			array[138] = "registered";
			array[139] = "copyright";
			array[140] = "trademark";
			array[141] = "acute";
			array[142] = "dieresis";
			array[143] = "notequal";
			array[144] = "AE";
			array[145] = "Oslash";
			array[146] = "infinity";
			array[147] = "plusminus";
			array[148] = "lessequal";
			array[149] = "greaterequal";
			array[150] = "yen";
			array[151] = "mu";
			array[152] = "partialdiff";
			array[153] = "summation";
			array[154] = "product";
			array[155] = "pi";
			array[156] = "integral";
			array[157] = "ordfeminine";
			array[158] = "ordmasculine";
			array[159] = "Omega";
			array[160] = "ae";
			array[161] = "oslash";
			array[162] = "questiondown";
			array[163] = "exclamdown";
			array[164] = "logicalnot";
			array[165] = "radical";
			array[166] = "florin";
			array[167] = "approxequal";
			array[168] = "Delta";
			array[169] = "guillemotleft";
			array[170] = "guillemotright";
			array[171] = "ellipsis";
			array[172] = "nbspace";
			array[173] = "Agrave";
			array[174] = "Atilde";
			array[175] = "Otilde";
			array[176] = "OE";
			array[177] = "oe";
			array[178] = "endash";
			array[179] = "emdash";
			array[180] = "quotedblleft";
			array[181] = "quotedblright";
			array[182] = "quoteleft";
			array[183] = "quoteright";
			array[184] = "divide";
			array[185] = "lozenge";
			array[186] = "ydieresis";
			array[187] = "Ydieresis";
			array[188] = "fraction";
			array[189] = "currency";
			array[190] = "guilsinglleft";
			array[191] = "guilsinglright";
			array[192] = "fi";
			array[193] = "fl";
			array[194] = "daggerdbl";
			array[195] = "periodcentered";
			array[196] = "quotesinglbase";
			array[197] = "quotedblbase";
			array[198] = "perthousand";
			array[199] = "Acircumflex";
			array[200] = "Ecircumflex";
			array[201] = "Aacute";
			array[202] = "Edieresis";
			array[203] = "Egrave";
			array[204] = "Iacute";
			array[205] = "Icircumflex";
			array[206] = "Idieresis";
			array[207] = "Igrave";
			array[208] = "Oacute";
			array[209] = "Ocircumflex";
			array[210] = "applelogo";
			array[211] = "Ograve";
			array[212] = "Uacute";
			array[213] = "Ucircumflex";
			array[214] = "Ugrave";
			array[215] = "dotlessi";
			array[216] = "circumflex";
			array[217] = "tilde";
			array[218] = "macron";
			array[219] = "breve";
			array[220] = "dotaccent";
			array[221] = "ring";
			array[222] = "cedilla";
			array[223] = "hungarumlaut";
			array[224] = "ogonek";
			array[225] = "caron";
			array[226] = "Lslash";
			array[227] = "lslash";
			array[228] = "Scaron";
			array[229] = "scaron";
			array[230] = "Zcaron";
			array[231] = "zcaron";
			array[232] = "brokenbar";
			array[233] = "Eth";
			array[234] = "eth";
			array[235] = "Yacute";
			array[236] = "yacute";
			array[237] = "Thorn";
			array[238] = "thorn";
			array[239] = "minus";
			array[240] = "multiply";
			array[241] = "onesuperior";
			array[242] = "twosuperior";
			array[243] = "threesuperior";
			array[244] = "onehalf";
			array[245] = "onequarter";
			array[246] = "threequarters";
			array[247] = "franc";
			array[248] = "Gbreve";
			array[249] = "gbreve";
			array[250] = "Idotaccent";
			array[251] = "Scedilla";
			array[252] = "scedilla";
			array[253] = "Cacute";
			array[254] = "cacute";
			array[255] = "Ccaron";
			array[256] = "ccaron";
			array[257] = "dcroat";
			// The static field is assigned only after all 258 entries are set, so readers never
			// see a partly filled table.
			fkgmsv.standardGlyphNames = array;
		}

		/// <summary>
		/// Four-letter tag that identifies the table inside the font.
		/// </summary>
		internal const string ctnfkc = "post";

		/// <summary>
		/// Holds exactly 258 entries. dewhel indexes it only with values from 0 to 257, because
		/// larger indices go to the custom names.
		/// </summary>
		private static readonly string[] standardGlyphNames;

		/// <summary>
		/// Nullable only through the constructor. The instances dewhel builds always carry an
		/// array, which may be empty.
		/// </summary>
		private readonly fkgmsu[]? glyphNames;

		private readonly ushort majorVersion;

		private readonly ushort minorVersion;

		private readonly short underlinePosition;

		private readonly short underlineThickness;

		private readonly float italicAngle;

		private readonly uint isFixedPitch;

		private readonly uint minMemType42;

		private readonly uint maxMemType42;

		private readonly uint minMemType1;

		private readonly uint maxMemType1;
	}
}
