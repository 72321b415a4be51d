/*
 * Converts a byte array to an encoded form and back. emcsty sets up an hknyun encoder from two
 * parallel tables, writes the encoder's header into the output first, then encodes the whole input
 * after it. emcstz reads that header from the front of the input, hands it to an hknyud decoder,
 * and decodes the remaining bytes.
 */
using System.IO;

namespace IronXL.Extensions
{
	internal static class hknytx
	{
		public static byte[] emcsty(byte[] data)
		{
			// Each entry here is paired with the argumentTable entry at the same index, and firuvc
			// receives both tables together.
			int[] opcodeTable = new int[hkocwy.eudxrm(11)];
			opcodeTable[hkocwy.eudxrm(1)] = hkocwy.eudxrm(0);
			opcodeTable[hkocwy.eudxrm(0)] = hkocwy.eudxrm(2);
			opcodeTable[hkocwy.eudxrm(3)] = hkocwy.eudxrm(8);
			opcodeTable[hkocwy.eudxrm(4)] = hkocwy.eudxrm(22);
			opcodeTable[hkocwy.eudxrm(5)] = hkocwy.eudxrm(12);
			opcodeTable[hkocwy.eudxrm(2)] = hkocwy.eudxrm(11);
			opcodeTable[hkocwy.eudxrm(8)] = hkocwy.eudxrm(29);
			opcodeTable[hkocwy.eudxrm(22)] = hkocwy.eudxrm(34);
			object[] argumentTable = new object[hkocwy.eudxrm(11)];
			argumentTable[hkocwy.eudxrm(1)] = hkocwy.eudxrm(112);
			argumentTable[hkocwy.eudxrm(0)] = hkocwy.eudxrm(3);
			argumentTable[hkocwy.eudxrm(3)] = hkocwy.eudxrm(4);
			argumentTable[hkocwy.eudxrm(4)] = hkocwy.eudxrm(1);
			argumentTable[hkocwy.eudxrm(5)] = hkocwy.eudxrm(3);
			argumentTable[hkocwy.eudxrm(2)] = hkocwy.eudxrm(113);
			argumentTable[hkocwy.eudxrm(8)] = hknzkg.nwhvvs(hkocxb.eudxrw("4?irstoo", 61184), hkocwy.eudxrm(114));
			argumentTable[hkocwy.eudxrm(22)] = hkocwy.eudxrm(0) != 0;
			using (MemoryStream memoryStream = new MemoryStream())
			{
				hknyun encoder = new hknyun();
				encoder.firuvc(opcodeTable, argumentTable);
				// The header must come before the encoded body, because emcstz reads it from the
				// start of the stream.
				encoder.firuuy(memoryStream);
				using MemoryStream memoryStream2 = new MemoryStream(data);
				encoder.firuux(memoryStream2, memoryStream, -1L, -1L);
				return memoryStream.ToArray();
			}
		}

		public static byte[] emcstz(byte[] data)
		{
			hknyud decoder = new hknyud();
			using (MemoryStream memoryStream = new MemoryStream())
			{
				using (MemoryStream stream = new MemoryStream(data))
				{
					byte[] properties = new byte[hkocwy.eudxrm(2)];
					// The decoder is set up from these leading bytes, so decoding then continues
					// from the stream's current position, just past them.
					stream.Read(properties, hkocwy.eudxrm(1), hkocwy.eudxrm(2));
					decoder.curxor(properties);
					decoder.curxoq(stream, memoryStream, -1L, -1L);
				}
				return memoryStream.ToArray();
			}
		}
	}
}
