/*
 * Reads and writes a fixed binary key layout. The byte-array constructor parses the data with
 * BinaryReader, checking header bytes and two identifier fields. It then takes an exponent and a
 * modulus, whose byte count comes from a stored bit length. qsracy rebuilds the same layout from
 * algorithm identifiers and the two arrays, and ToString renders that rebuilt form through maffpo.
 */
using System;
using System.IO;

namespace AlleNo.Extensions
{
	internal sealed class maffoy
	{
		private uint signatureAlgorithm;
		private uint hashAlgorithm;
		private byte[] modulus;
		private byte[] exponent;
		public byte[] oaoyyg
		{
			get
			{
				return modulus;
			}
		}
		public byte[] oaoyyh
		{
			get
			{
				return exponent;
			}
		}
		public maffoy()
		{
		}
		public maffoy(byte[] data)
		{
			Read(new BinaryReader(new MemoryStream(data)));
		}
		/// <summary>
		/// Fields are read in order. The skipped int is a length that qsracy recomputes, and the
		/// modulus byte count is the bit length divided by a constant. Any IOException, including
		/// running out of data, is rethrown as InvalidOperationException.
		/// </summary>
		private void Read(BinaryReader reader)
		{
			try
			{
				signatureAlgorithm = reader.ReadUInt32();
				hashAlgorithm = reader.ReadUInt32();
				reader.ReadInt32();
				if (reader.ReadByte() != maflmq.lhgaqa(20))
				{
					throw new InvalidOperationException(maffyx.tirrdy(maflmp.lhgapx(78961), maflmq.lhgaqa(1825)));
				}
				if (reader.ReadByte() != maflmq.lhgaqa(5))
				{
					throw new InvalidOperationException(maffyx.tirrdy(maflmp.lhgapx(78914), maflmq.lhgaqa(1826)));
				}
				reader.ReadUInt16();
				if ((int)reader.ReadUInt32() != maflmq.lhgaqa(1827))
				{
					throw new InvalidOperationException(maffyx.tirrdy(maflmp.lhgapx(78864), maflmq.lhgaqa(1828)));
				}
				if ((int)reader.ReadUInt32() != maflmq.lhgaqa(1829))
				{
					throw new InvalidOperationException(maffyx.tirrdy(maflmp.lhgapx(79341), maflmq.lhgaqa(1830)));
				}
				uint bitLength = reader.ReadUInt32();
				exponent = maffpo.kxbqrk(reader, maflmq.lhgaqa(7));
				modulus = maffpo.kxbqrk(reader, (int)(bitLength / (uint)maflmq.lhgaqa(8)));
			}
			catch (IOException ex)
			{
				throw new InvalidOperationException(maffyx.tirrdy(maflmp.lhgapx(79284), maflmq.lhgaqa(1772)), ex);
			}
		}
		public byte[] qsracx()
		{
			return qsracy(signatureAlgorithm, hashAlgorithm, modulus, exponent);
		}
		/// <summary>
		/// Accepts only the signature algorithm value that Read requires in the later identifier
		/// field. The length field is a fixed amount plus modulus.Length, and the bit length is
		/// modulus.Length times the constant Read divides by, so reading the output back restores
		/// the modulus size.
		/// </summary>
		internal static byte[] qsracy(uint signatureAlgorithm, uint hashAlgorithm, byte[] modulus, byte[] exponent)
		{
			if ((int)signatureAlgorithm != maflmq.lhgaqa(1827))
			{
				throw new ArgumentException(maffyx.tirrdy(maflmp.lhgapx(79235), maflmq.lhgaqa(1831)));
			}
			MemoryStream memoryStream = new MemoryStream();
			BinaryWriter binaryWriter = new BinaryWriter(memoryStream);
			binaryWriter.Write(signatureAlgorithm);
			binaryWriter.Write(hashAlgorithm);
			binaryWriter.Write(maflmq.lhgaqa(24) + modulus.Length);
			binaryWriter.Write((byte)maflmq.lhgaqa(20));
			binaryWriter.Write((byte)maflmq.lhgaqa(5));
			binaryWriter.Write((ushort)maflmq.lhgaqa(1));
			binaryWriter.Write(signatureAlgorithm);
			binaryWriter.Write((uint)maflmq.lhgaqa(1829));
			binaryWriter.Write(modulus.Length * maflmq.lhgaqa(8));
			maffpo.kxbqrl(binaryWriter, exponent);
			maffpo.kxbqrl(binaryWriter, modulus);
			return memoryStream.ToArray();
		}
		public override string ToString()
		{
			// The text form is built from the rebuilt bytes rather than the original input.
			return maffpo.kxbqri(qsracx(), maflmq.lhgaqa(1) != 0);
		}
	}
}
