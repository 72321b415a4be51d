using System;
using System.Text;

namespace IronXL.Extensions
{
	/// <summary>
	/// <para>Generates alpha numeric ID strings with an optional letter prefix.</para>
	/// <para>Includes optional case sensitivity.</para>
	/// </summary>
	internal sealed class RandomId
	{
		#region Properties

		string prefix;
		/// <summary>Identifier prefix.</summary>
		/// <value>The prefix.</value>
		public string Prefix
		{
			get
			{
				return prefix;
			}
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");

				prefix = value;
			}
		}

		int length;
		/// <summary>Total string length including prefix and id.</summary>
		/// <value>The length.</value>
		public int Length
		{
			get
			{
				return length;
			}
			set
			{
				if (value <= 0)
					throw new ArgumentOutOfRangeException("value", "Length must be greater than 1.");

				length = value;
			}
		}

		hknzdt random;

		hknyvk format;
		/// <summary>Number encoding format.</summary>
		/// <value>The format.</value>
		public hknyvk Format
		{
			get
			{
				return format;
			}
			set
			{
				format = value;
			}
		}
		#endregion

		/// <summary>Initializes a new instance of the <see cref="RandomId"/> class.</summary>
		/// <param name="prefix">The <see cref="Prefix"/> of the identifier.</param>
		/// <param name="length">The <see cref="Length"/> of the identifier.</param>
		public RandomId(string prefix, int length)
		{
			if (prefix == null)
				throw new ArgumentNullException("prefix");

			if (length <= 0)
				throw new ArgumentOutOfRangeException("length");

			this.Prefix = prefix;
			this.Length = length;
			this.random = new hknzdt();
			this.format = hknyvk.piajtl;
		}

		/// <summary>Initializes a new instance of the <see cref="RandomId"/> class.</summary>
		/// <param name="prefix">The <see cref="Prefix"/> of the identifier.</param>
		public RandomId(string prefix)
		  : this(prefix, 11)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="RandomId"/> class.</summary>
		public RandomId()
		  : this("ID")
		{
		}

		/// <summary>Creates a new string of random characters.</summary>
		/// <param name="prefix">The prefix.</param>
		/// <param name="length">The length.</param>
		/// <returns>Random character string.</returns>
		public static string Create(string prefix, int length)
		{
			return new RandomId(prefix, length).Generate();
		}

		/// <summary>Creates a new string of random characters.</summary>
		/// <returns>Random character string.</returns>
		public string Generate()
		{
			StringBuilder ret = null;

			hknyvk tt;

			byte[] b = new byte[length / 2 + 1];

			while (true)
			{
				ret = new StringBuilder();

				// encode the prefix
				ret.Append(prefix);

				random.NextBytes(b);

				tt = this.format;

				switch (tt)
				{
					case hknyvk.piajtl:
						ret.Append(EncodeUpperHex(b));
						break;
					case hknyvk.piajtm:
						ret.Append(EncodeLowerHex(b));
						break;
					case hknyvk.piajtn:
						hknzag fmt = new hknzag();
						ret.Append(fmt.uiroaz(b));
						break;
					default:
						throw new NotSupportedException("Format is not supported.");
				}

				break;
			}

			return ret.ToString(0, length);
		}

		/// <summary>Encodes the random byte array to a character string.</summary>
		/// <param name="b">The byte array.</param>
		/// <returns>Character string.</returns>
		static string EncodeUpperHex(byte[] b)
		{
			int i;

			StringBuilder ret = new StringBuilder(b.Length * 2);

			for (i = 0; i < b.Length; i += 1)
			{
				ret.AppendFormat("{0:X2}", b[i]);
			}

			return ret.ToString();
		}

		/// <summary>Encodes the random byte array to a character string.</summary>
		/// <param name="b">The byte array.</param>
		/// <returns>Character string.</returns>
		static string EncodeLowerHex(byte[] b)
		{
			int i;

			StringBuilder ret = new StringBuilder(b.Length * 2);

			for (i = 0; i < b.Length; i += 1)
			{
				ret.AppendFormat("{0:x2}", b[i]);
			}

			return ret.ToString();
		}
	}
}
