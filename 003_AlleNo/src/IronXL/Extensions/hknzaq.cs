/*
 * Reduces a byte range to a two-word value that can be read back as a byte array or as a Guid.
 * Each instance holds a seed in penrin, taken from System.Random bytes by the default constructor
 * or from the caller's int. Two static ulong values are set once from hkocwy.eudxrn. mnqokk checks
 * its arguments, hands the range to mnqokm to update penrio and penrip, and returns ouqxah. mnqokl
 * wraps the same bytes in a Guid.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
namespace IronXL.Extensions
{
	internal sealed partial class hknzaq
	{
		private static ulong penril;

		private static ulong penrim;

		private uint penrin;

		private ulong penrio;

		private ulong penrip;

		/// <summary>
		/// Builds a new array each time: the bytes of penrio are copied first and the bytes of
		/// penrip after them. The order of the bytes within each word follows BitConverter's
		/// machine endianness.
		/// </summary>
		public byte[] ouqxah
		{
			get
			{
				byte[] result = new byte[hkocwy.eudxrm(35)];
				Array.Copy(BitConverter.GetBytes(penrio), hkocwy.eudxrm(1), result, hkocwy.eudxrm(1), hkocwy.eudxrm(11));
				Array.Copy(BitConverter.GetBytes(penrip), hkocwy.eudxrm(1), result, hkocwy.eudxrm(11), hkocwy.eudxrm(11));
				return result;
			}
		}

		static hknzaq()
		{
			hknzaq.penril = (ulong)hkocwy.eudxrn(2);
			hknzaq.penrim = (ulong)hkocwy.eudxrn(3);
		}

		/// <summary>
		/// Fills a small buffer from a new System.Random and reads an Int32 from it as the seed.
		/// </summary>
		public hknzaq()
		{
			Random random = new Random();
			byte[] array = new byte[hkocwy.eudxrm(5)];
			random.NextBytes(array);
			this.penrin = (uint)BitConverter.ToInt32(array, hkocwy.eudxrm(1));
		}

		/// <summary>
		/// Negative seeds are kept as their two's-complement bit pattern through the uint cast.
		/// </summary>
		public hknzaq(int seed)
		{
			this.penrin = (uint)seed;
		}

		/// <summary>
		/// Rejects a null buffer, a bad offset, a bad count, and a range that runs past the end. It
		/// then processes the range and returns ouqxah. The result reflects penrio and penrip as
		/// mnqokm leaves them.
		/// </summary>
		public byte[] mnqokk(byte[] data, int offset, int count)
		{
			int check = (data != null) ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1);
			if ((check == 0 ? 0 : 1) == 0)
			{
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 60475), hkocwy.eudxrm(1393)));
			}
			if (offset < hkocwy.eudxrm(1))
			{
				throw new ArgumentOutOfRangeException();
			}
			if (count < hkocwy.eudxrm(1) || count > data.Length)
			{
				throw new ArgumentException();
			}
			// Written as Length - count < offset rather than offset + count > Length, so the check
			// cannot overflow int.
			if (data.Length - count < offset)
			{
				throw new ArgumentException();
			}
			this.mnqokm(data, offset, count);
			return this.ouqxah;
		}

		public Guid mnqokl()
		{
			// The Guid(byte[]) constructor throws ArgumentException unless the array is exactly 16
			// bytes long.
			return new Guid(this.ouqxah);
		}
	}
}
