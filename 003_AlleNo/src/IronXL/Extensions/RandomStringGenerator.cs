/*
 * Builds random strings made of a prefix followed by random bytes in one of three encodings, then
 * cut to a fixed character count. The constructor sets every field, after which Generate can be
 * called repeatedly on the same random source. Format may be switched between calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace IronXL.Extensions
{
	internal sealed class RandomStringGenerator
	{
		private string prefix;

		private int length;

		/// <summary>
		/// One byte source shared by every Generate call; it is created once, in the constructor.
		/// </summary>
		private yexnei random;

		private yexmws format;

		public string Prefix
		{
			get
			{
				return this.prefix;
			}
			set
			{
				bool flag = value != null;
				switch (flag)
				{
					case true:
						this.prefix = value;
						break;
					case false:
						throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72695), yexryu.qobowp(1350)));
				}
			}
		}

		public int Length
		{
			get
			{
				return this.length;
			}
			set
			{
				bool flag = value <= yexryu.qobowp(1);
				switch (flag)
				{
					case true:
						throw new ArgumentOutOfRangeException(yexnkv.crgplb(yexryt.qobowp(72583), yexryu.qobowp(1351)), yexnkv.crgplb(yexryt.qobowp(72599), yexryu.qobowp(1352)));
					case false:
						this.length = value;
						break;
				}
			}
		}

		/// <summary>
		/// The setter accepts any value, so an unsupported format only fails later, when Generate
		/// throws NotSupportedException.
		/// </summary>
		public yexmws Format
		{
			get
			{
				return this.format;
			}
			set
			{
				this.format = value;
			}
		}

		/// <summary>
		/// Arguments are checked here before assignment, and the Prefix and Length setters check
		/// them again. The format gets its default before Length is set.
		/// </summary>
		public RandomStringGenerator(string prefix, int length)
		{
			if (prefix == null)
			{
				throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72563), yexryu.qobowp(1353)));
			}
			if (length <= yexryu.qobowp(1))
			{
				throw new ArgumentOutOfRangeException(yexnkv.crgplb(yexryt.qobowp(72476), yexryu.qobowp(1354)));
			}
			this.Prefix = prefix;
			this.format = (yexmws)yexryu.qobowp(1);
			this.Length = length;
			this.random = new yexnei();
		}

		public RandomStringGenerator(string prefix) : this(prefix, yexryu.qobowp(12))
		{
		}

		public RandomStringGenerator() : this(yexnkv.crgplb(yexryt.qobowp(72489), yexryu.qobowp(1355)))
		{
		}

		public static string Create(string prefix, int length)
		{
			return new RandomStringGenerator(prefix, length).Generate();
		}

		public string Generate()
		{
			// The buffer size is derived from length, so longer outputs draw more random bytes.
			byte[] array = new byte[this.length / yexryu.qobowp(3) + yexryu.qobowp(0)];
			StringBuilder stringBuilder = new StringBuilder();
			this.random.NextBytes(array);
			stringBuilder.Append(this.prefix);
			yexmws currentFormat = this.format;
			// Each case appends the encoded bytes after the prefix, so the prefix sits in the same
			// builder that is cut below.
			switch (currentFormat)
			{
				case yexmws.nvdgrr:
					stringBuilder.Append(FormatBytes(array));
					break;
				case yexmws.nvdgrs:
					stringBuilder.Append(FormatBytesAlternate(array));
					break;
				case yexmws.nvdgrt:
					{
						yexnau encoder = new yexnau();
						stringBuilder.Append(encoder.qwicjd(array));
						break;
					}
				default:
					throw new NotSupportedException(yexnkv.crgplb(yexryt.qobowp(72486), yexryu.qobowp(1356)));
			}
			// Returns exactly length characters from a fixed offset. StringBuilder.ToString throws
			// ArgumentOutOfRangeException if the prefix plus the encoded bytes are shorter than
			// that span.
			return stringBuilder.ToString(yexryu.qobowp(1), this.length);
		}

		private static string FormatBytes(byte[] bytes)
		{
			StringBuilder stringBuilder = new StringBuilder(bytes.Length * yexryu.qobowp(3));
			// Appends each visited byte through a format string from yexnkv.crgplb;
			// FormatBytesAlternate differs only in that string.
			for (int i = yexryu.qobowp(1); i < bytes.Length; i += yexryu.qobowp(0))
			{
				stringBuilder.AppendFormat(yexnkv.crgplb(yexryt.qobowp(72342), yexryu.qobowp(1357)), bytes[i]);
			}
			return stringBuilder.ToString();
		}

		private static string FormatBytesAlternate(byte[] bytes)
		{
			StringBuilder stringBuilder = new StringBuilder(bytes.Length * yexryu.qobowp(3));
			for (int i = yexryu.qobowp(1); i < bytes.Length; i += yexryu.qobowp(0))
			{
				stringBuilder.AppendFormat(yexnkv.crgplb(yexryt.qobowp(72355), yexryu.qobowp(1358)), bytes[i]);
			}
			return stringBuilder.ToString();
		}
	}
}
