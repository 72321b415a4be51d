/*
 * Turns an embedded resource stream into a readable MemoryStream by parsing a masked header,
 * building a symmetric cipher from it, then decrypting, passing through vnhveb.yspvgm, or copying
 * the remaining bytes depending on header flags. CreateAlgorithm maps the header's algorithm code
 * to a cipher, and CopyStream moves bytes between streams in fixed chunks.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using AlleNo.Extensions;

namespace AlleNo.Extensions;

internal class ResourceDecryptor
{
	/// <summary>
	/// Reads the stream from its current position: a ushort header length, the header, a one-byte
	/// IV length, the IV, then the payload to the end.
	/// </summary>
	public static Stream Decrypt(Stream input)
	{
		BinaryReader reader = new BinaryReader(input);
		int headerLength = reader.ReadUInt16();
		byte[] header = new byte[headerLength];
		reader.Read(header, 0, headerLength);
		int ivLength = reader.ReadByte();
		byte[] iv = new byte[ivLength];
		reader.Read(iv, 0, iv.Length);
		// The header is unmasked by XOR with the IV repeated cyclically, so header byte 5 with a
		// 4-byte IV uses IV byte 1.
		for (int i = 0; i < headerLength; i++)
		{
			header[i] = (byte)(header[i] ^ iv[i % ivLength]);
		}

		byte flags = 0;
		SymmetricAlgorithm algorithm = null;
		using (BinaryReader headerReader = new BinaryReader(new MemoryStream(header, false)))
		{
			// Unmasked header layout is a length-prefixed string that is skipped, then flags,
			// algorithm code, key offset, key length and key bytes.
			headerReader.ReadString();
			flags = headerReader.ReadByte();
			byte algorithmCode = headerReader.ReadByte();
			byte keyOffset = headerReader.ReadByte();
			int keyLength = headerReader.ReadByte();
			byte[] key = new byte[keyLength];
			headerReader.Read(key, 0, keyLength);
			// An offset of 64 or more means the key is taken from the executing assembly's public
			// key, starting at offset plus 12; an assembly without a public key throws.
			if (keyOffset < 64)
			{
				headerReader.Read(key, 0, keyLength);
			}
			else
			{
				byte[] publicKey = Assembly.GetExecutingAssembly().GetName().GetPublicKey();
				if (publicKey == null)
				{
					throw new InvalidOperationException();
				}
				Buffer.BlockCopy(publicKey, keyOffset + 12, key, 0, keyLength);
			}
			algorithm = CreateAlgorithm(algorithmCode);
			// The IV from the stream and the key from the header must match the sizes the chosen
			// algorithm accepts, or these setters throw.
			algorithm.IV = iv;
			algorithm.Key = key;
		}

		MemoryStream output = new MemoryStream();
		// Bit 2 selects decryption, after which bit 1 adds a vnhveb.yspvgm pass, so flags 3 do
		// both; flags exactly 1 skip decryption; any other value copies the payload unchanged.
		if ((flags & 2) != 0)
		{
			using (CryptoStream cryptoStream = new CryptoStream(reader.BaseStream, algorithm.CreateDecryptor(), CryptoStreamMode.Read))
			{
				CopyStream(cryptoStream, output);
			}
			if ((flags & 1) != 0)
			{
				// Rewound so the second pass reads the decrypted bytes from the start.
				output.Position = 0L;
				MemoryStream decompressed = new MemoryStream();
				vnhveb.yspvgm(output, decompressed);
				output = decompressed;
			}
		}
		else if (flags == 1)
		{
			vnhveb.yspvgm(reader.BaseStream, output);
		}
		else
		{
			CopyStream(reader.BaseStream, output);
		}
		// Rewound so callers read the result from its first byte.
		output.Position = 0L;
		return output;
	}

	/// <summary>
	/// Codes 1 to 6 each return a new cipher instance; any other code throws NotSupportedException
	/// naming the code.
	/// </summary>
	public static SymmetricAlgorithm CreateAlgorithm(byte code)
	{
		switch (code)
		{
		case 1:
			return DES.Create();
		case 2:
			return Aes.Create();
		case 3:
			return TripleDES.Create();
		case 4:
			return Rijndael.Create();
		case 5:
			return RC2.Create();
		case 6:
			return new vnhvec();
		default:
			throw new NotSupportedException(string.Format("Not supported encryption code {0}", code));
		}
	}

	/// <summary>
	/// Copies in 4096-byte chunks until Read returns 0, leaving both streams positioned at their
	/// ends.
	/// </summary>
	public static void CopyStream(Stream source, Stream destination)
	{
		byte[] buffer = new byte[4096];
		while (true)
		{
			int num = source.Read(buffer, 0, buffer.Length);
			if (num > 0)
			{
				destination.Write(buffer, 0, num);
				continue;
			}
			break;
		}
	}
}
