/*
 * Converts between text and bytes under an integer code page, and derives 64-bit hash values from
 * strings and file contents. In yexppu, lspibn(int) turns a code page number into an encoding
 * name. Its byte and string overloads hand that name to Encoding.GetEncoding before encoding or
 * decoding, so every conversion depends on that lookup. yexppv builds a ulong lookup table in its
 * constructor. It turns strings and whole files into byte arrays and returns the result of its
 * byte-array overload of bvxdby as the hash. The two classes share no state.
 */
using System;
using System.IO;
using System.Text;

namespace IronXL.Extensions
{
	internal sealed class yexppu
	{
		/// <summary>
		/// Public integer constants for callers to pass as codePage; ptghch and ptgheg both hold
		/// 1200.
		/// </summary>
		public const int ptghcd = 37;
		public const int ptghce = 932;
		public const int ptghcf = 936;
		public const int ptghcg = 949;
		public const int ptghch = 1200;
		public const int ptghci = 1201;
		public const int ptghcj = 1250;
		public const int ptghck = 1251;
		public const int ptghcl = 1252;
		public const int ptghcm = 32769;
		public const int ptghcn = 1253;
		public const int ptghco = 1254;
		public const int ptghcp = 1255;
		public const int ptghcq = 1256;
		public const int ptghcr = 1257;
		public const int ptghcs = 1258;
		public const int ptghct = 1361;
		public const int ptghcu = 10000;
		public const int ptghcv = 32768;
		public const int ptghcw = 10001;
		public const int ptghcx = 10002;
		public const int ptghcy = 10003;
		public const int ptghcz = 10004;
		public const int ptghda = 10005;
		public const int ptghdb = 10006;
		public const int ptghdc = 10007;
		public const int ptghdd = 10008;
		public const int ptghde = 10010;
		public const int ptghdf = 10017;
		public const int ptghdg = 10021;
		public const int ptghdh = 10029;
		public const int ptghdi = 10079;
		public const int ptghdj = 10081;
		public const int ptghdk = 10082;
		public const int ptghdl = 20127;
		public const int ptghdm = 20866;
		public const int ptghdn = 28591;
		public const int ptghdo = 28592;
		public const int ptghdp = 28593;
		public const int ptghdq = 28594;
		public const int ptghdr = 28595;
		public const int ptghds = 28596;
		public const int ptghdt = 28597;
		public const int ptghdu = 28598;
		public const int ptghdv = 28599;
		public const int ptghdw = 50220;
		public const int ptghdx = 50221;
		public const int ptghdy = 50222;
		public const int ptghdz = 50225;
		public const int ptghea = 51932;
		public const int ptgheb = 51949;
		public const int ptghec = 52936;
		public const int ptghed = 54936;
		public const int ptghee = 65000;
		public const int ptghef = 65001;
		public const int ptgheg = 1200;

		/// <summary>
		/// The name is resolved first, so the ArgumentException that lspibn(int) throws for low
		/// values surfaces here before any encoding happens.
		/// </summary>
		public static byte[] lspibn(string text, int codePage)
		{
			return Encoding.GetEncoding(lspibn(codePage)).GetBytes(text);
		}

		public static string lspibn(byte[] bytes, int codePage)
		{
			// The count is bytes.Length and the start offset comes from yexryu.qobowp(1); a null
			// array throws NullReferenceException when Length is read.
			return lspibn(bytes, yexryu.qobowp(1), bytes.Length, codePage);
		}

		public static string lspibn(byte[] bytes, int offset, int count, int codePage)
		{
			// offset and count go straight to Encoding.GetString, which throws
			// ArgumentOutOfRangeException if they fall outside the array.
			return Encoding.GetEncoding(lspibn(codePage)).GetString(bytes, offset, count);
		}

		/// <summary>
		/// Maps a code page to a name by narrowing through nested threshold tests, then matching
		/// exact values or offsets from a base in a switch. Values that pass the first check but
		/// match no branch do not throw; they return yexryt.qobowp(326934) followed by the number
		/// in decimal. Several different inputs return the same name.
		/// </summary>
		public static string lspibn(int codePage)
		{
			// Values at or below this bound are rejected outright instead of receiving the
			// fallback text.
			if (codePage <= yexryu.qobowp(1))
			{
				throw new ArgumentException(yexryt.qobowp(327471) + Convert.ToString(codePage));
			}
			if (codePage <= yexryu.qobowp(3758))
			{
				if (codePage <= yexryu.qobowp(3759))
				{
					if (codePage <= yexryu.qobowp(3760))
					{
						if (codePage == yexryu.qobowp(40))
						{
							return yexryt.qobowp(327385);
						}
						if (codePage == yexryu.qobowp(3761))
						{
							return yexryt.qobowp(327269);
						}
						if (codePage == yexryu.qobowp(3760))
						{
							return yexryt.qobowp(327383);
						}
					}
					else
					{
						if (codePage == yexryu.qobowp(3762))
						{
							return yexryt.qobowp(327379);
						}
						if (codePage == yexryu.qobowp(2947))
						{
							return yexryt.qobowp(327475);
						}
						if (codePage == yexryu.qobowp(3759))
						{
							return yexryt.qobowp(327368);
						}
					}
					return yexryt.qobowp(326934) + Convert.ToString(codePage);
				}
				if (codePage <= yexryu.qobowp(3763))
				{
					// Subtracting the base turns a run of consecutive values into cases 0 to 8;
					// any other difference falls through to the next switch.
					switch (codePage - yexryu.qobowp(3764))
					{
					case 0:
						return yexryt.qobowp(327401);
					case 1:
						return yexryt.qobowp(327420);
					case 2:
						return yexryt.qobowp(327411);
					case 3:
						return yexryt.qobowp(327302);
					case 4:
						return yexryt.qobowp(327317);
					case 5:
						return yexryt.qobowp(327336);
					case 6:
						return yexryt.qobowp(327359);
					case 7:
						return yexryt.qobowp(327346);
					case 8:
						return yexryt.qobowp(327233);
					}
					// A second run from another base, where cases 9, 11 to 16 and 18 to 20 are
					// gaps that get the fallback text. Differences below 0 or above 21 fall
					// through to the exact check below.
					switch (codePage - yexryu.qobowp(2074))
					{
					case 0:
						return yexryt.qobowp(327250);
					case 1:
						return yexryt.qobowp(327269);
					case 2:
						return yexryt.qobowp(327264);
					case 3:
						return yexryt.qobowp(327295);
					case 4:
						return yexryt.qobowp(327284);
					case 5:
						return yexryt.qobowp(327182);
					case 6:
						return yexryt.qobowp(327168);
					case 7:
						return yexryt.qobowp(327195);
					case 8:
						return yexryt.qobowp(327215);
					case 10:
						return yexryt.qobowp(327204);
					case 17:
						return yexryt.qobowp(327225);
					case 21:
						return yexryt.qobowp(327218);
					case 9:
					case 11:
					case 12:
					case 13:
					case 14:
					case 15:
					case 16:
					case 18:
					case 19:
					case 20:
						return yexryt.qobowp(326934) + Convert.ToString(codePage);
					}
					if (codePage == yexryu.qobowp(3765))
					{
						return yexryt.qobowp(327252);
					}
					return yexryt.qobowp(326934) + Convert.ToString(codePage);
				}
				if (codePage == yexryu.qobowp(3766))
				{
					return yexryt.qobowp(327114);
				}
				// Cases 0, 2 and 3 are mapped, while case 1 is a gap that gets the fallback text.
				switch (codePage - yexryu.qobowp(3333))
				{
				case 0:
					return yexryt.qobowp(327125);
				case 1:
					return yexryt.qobowp(326934) + Convert.ToString(codePage);
				case 2:
					return yexryt.qobowp(327150);
				case 3:
					return yexryt.qobowp(327139);
				}
				if (codePage == yexryu.qobowp(3758))
				{
					return yexryt.qobowp(327159);
				}
				return yexryt.qobowp(326934) + Convert.ToString(codePage);
			}
			if (codePage <= yexryu.qobowp(3767))
			{
				if (codePage <= yexryu.qobowp(2075))
				{
					if (codePage == yexryu.qobowp(3768))
					{
						return yexryt.qobowp(327054);
					}
					switch (codePage - yexryu.qobowp(3769))
					{
					case 0:
						return yexryt.qobowp(327047);
					case 1:
						return yexryt.qobowp(327064);
					case 2:
						return yexryt.qobowp(327085);
					case 3:
						return yexryt.qobowp(327078);
					case 4:
						return yexryt.qobowp(327099);
					case 5:
						return yexryt.qobowp(326988);
					case 6:
						return yexryt.qobowp(326977);
					case 7:
						return yexryt.qobowp(327002);
					case 8:
						return yexryt.qobowp(327023);
					}
					if (codePage == yexryu.qobowp(2075))
					{
						return yexryt.qobowp(327250);
					}
					return yexryt.qobowp(326934) + Convert.ToString(codePage);
				}
				if (codePage == yexryu.qobowp(3770))
				{
					return yexryt.qobowp(327411);
				}
				// Unsigned range test that is true only when codePage lies between the base and
				// the base plus yexryu.qobowp(3). A value below the base gives a negative
				// difference, which wraps to a huge uint (-1 becomes 4294967295) and fails.
				if ((uint)(codePage - yexryu.qobowp(3771)) <= (uint)yexryu.qobowp(3))
				{
					return yexryt.qobowp(327008);
				}
				if (codePage == yexryu.qobowp(3767))
				{
					return yexryt.qobowp(327028);
				}
				return yexryt.qobowp(326934) + Convert.ToString(codePage);
			}
			// Upper band: only three exact values are mapped, and anything else above the bound
			// gets the fallback text.
			if (codePage > yexryu.qobowp(3772))
			{
				if (codePage == yexryu.qobowp(3775))
				{
					return yexryt.qobowp(326942);
				}
				if (codePage == yexryu.qobowp(3776))
				{
					return yexryt.qobowp(327159);
				}
				if (codePage == yexryu.qobowp(3777))
				{
					return yexryt.qobowp(327363);
				}
				return yexryt.qobowp(326934) + Convert.ToString(codePage);
			}
			if (codePage == yexryu.qobowp(3773))
			{
				return yexryt.qobowp(326920);
			}
			if (codePage == yexryu.qobowp(3774))
			{
				return yexryt.qobowp(327295);
			}
			if (codePage == yexryu.qobowp(3772))
			{
				return yexryt.qobowp(326913);
			}
			return yexryt.qobowp(326934) + Convert.ToString(codePage);
		}
	}
	internal sealed partial class yexppv
	{
		/// <summary>
		/// Lookup table of yexryu.qobowp(1131) entries, each computed by the constructor from its
		/// own index.
		/// </summary>
		protected ulong[] eyqbmt;

		public yexppv()
		{
			// Each entry starts as its index and is shifted right once per round, counting down
			// from yexryu.qobowp(12). It is XORed with yexryu.qobowp(1150) when the tested bit was
			// set. The table depends only on those constants, so every instance builds an
			// identical one.
			eyqbmt = new ulong[yexryu.qobowp(1131)];
			for (int i = yexryu.qobowp(1); i < yexryu.qobowp(1131); i += yexryu.qobowp(0))
			{
				ulong value = (ulong)i;
				int bit = yexryu.qobowp(12);
				while (bit > yexryu.qobowp(1))
				{
					// The bit is tested before shifting, so the XOR is applied to the
					// already-shifted value.
					if (((long)value & yexryu.qobowp(0)) == yexryu.qobowp(0))
					{
						value = (value >> yexryu.qobowp(0)) ^ (uint)yexryu.qobowp(1150);
					}
					else
					{
						value = value >> yexryu.qobowp(0);
					}
					bit -= yexryu.qobowp(0);
				}
				eyqbmt[i] = value;
			}
		}

		public ulong bvxdby(string text)
		{
			// Encoding.Default is the system ANSI code page on .NET Framework but UTF-8 on .NET
			// Core and later, so the same string can hash differently across runtimes.
			byte[] bytes = Encoding.Default.GetBytes(text);
			return bvxdby(ref bytes);
		}

		public long aagc(string path)
		{
			long hash = default(long);
			// Mode and access are cast from yexryu.qobowp values. The using block closes the
			// stream even if reading or hashing throws.
			using (FileStream fileStream = new FileStream(path, (FileMode)yexryu.qobowp(4), (FileAccess)yexryu.qobowp(0)))
			{
				// The whole file goes into one array sized from its length, so memory use grows
				// with file size.
				byte[] buffer = new byte[fileStream.Length];
				fileStream.Read(buffer, yexryu.qobowp(1), buffer.Length);
				// The unsigned result is cast to long. In the default unchecked context, values
				// with the top bit set come back negative.
				hash = (long)bvxdby(ref buffer);
			}
			return hash;
		}
	}
}
