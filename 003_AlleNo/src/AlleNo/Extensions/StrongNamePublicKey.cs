/*
 * Parses a public key blob that starts with a signature and hash algorithm header, and keeps the
 * key's exponent and modulus. Build writes the same layout, so bytes from GetBytes parse again
 * through the byte-array constructor.
 */
using System;
using System.IO;

namespace AlleNo.Extensions
{
	internal sealed class StrongNamePublicKey
	{
		private uint signatureAlgorithm;

		private uint hashAlgorithm;

		private byte[] modulus;

		private byte[] exponent;

		public byte[] Modulus => modulus;

		public byte[] Exponent => exponent;

		public StrongNamePublicKey()
		{
		}

		public StrongNamePublicKey(byte[] data)
		{
			Read(new BinaryReader(new MemoryStream(data)));
		}

		private void Read(BinaryReader reader)
		{
			try
			{
				signatureAlgorithm = reader.ReadUInt32();
				hashAlgorithm = reader.ReadUInt32();
				// This length field is skipped on read; Build writes it as gfviii.cnjjhw(10) plus
				// the modulus length.
				reader.ReadInt32();
				if (reader.ReadByte() != gfviii.cnjjhw(9))
				{
					throw new InvalidOperationException("bad reserved");
				}
				if (reader.ReadByte() != gfviii.cnjjhw(4))
				{
					throw new InvalidOperationException("bad bType");
				}
				reader.ReadUInt16();
				if (reader.ReadUInt32() != (uint)gfviii.cnjjhw(1118))
				{
					throw new InvalidOperationException("bad vType");
				}
				if (reader.ReadUInt32() != (uint)gfviii.cnjjhw(1120))
				{
					throw new InvalidOperationException("bad magic2");
				}
				uint num = reader.ReadUInt32();
				exponent = gfvfyd.hhcmal(reader, gfviii.cnjjhw(6));
				// The modulus length is the stored count divided by gfviii.cnjjhw(12). Build
				// multiplies by the same value, so the length survives a round trip.
				modulus = gfvfyd.hhcmal(reader, (int)(num / (uint)gfviii.cnjjhw(12)));
			}
			catch (IOException e)
			{
				throw new InvalidOperationException("Invalid SNK", e);
			}
		}

		public byte[] GetBytes()
		{
			return Build(signatureAlgorithm, hashAlgorithm, modulus, exponent);
		}

		internal static byte[] Build(uint signatureAlgorithm, uint hashAlgorithm, byte[] modulus, byte[] exponent)
		{
			// Only this signature algorithm is accepted. It is written twice: in the header and in
			// the slot that Read checks as vType.
			if (signatureAlgorithm != (uint)gfviii.cnjjhw(1118))
			{
				throw new ArgumentException("bad magic");
			}
			MemoryStream memoryStream = new MemoryStream();
			BinaryWriter binaryWriter = new BinaryWriter(memoryStream);
			binaryWriter.Write(signatureAlgorithm);
			binaryWriter.Write(hashAlgorithm);
			binaryWriter.Write(gfviii.cnjjhw(10) + modulus.Length);
			binaryWriter.Write((byte)gfviii.cnjjhw(9));
			binaryWriter.Write((byte)gfviii.cnjjhw(4));
			binaryWriter.Write((ushort)0);
			binaryWriter.Write(signatureAlgorithm);
			binaryWriter.Write((uint)gfviii.cnjjhw(1120));
			binaryWriter.Write(modulus.Length * gfviii.cnjjhw(12));
			// The exponent is written before the modulus, the order Read expects.
			gfvfyd.hhcmam(binaryWriter, exponent);
			gfvfyd.hhcmam(binaryWriter, modulus);
			return memoryStream.ToArray();
		}

		public override string ToString()
		{
			return gfvfyd.hhcmaj(GetBytes(), false);
		}
	}
}
