/*
 * Turns an encoded resource stream into a rewound MemoryStream. Decrypt reads a masked header and
 * an IV from the front of the input, unmasks the header, and takes the flags, algorithm code and
 * key from it. CreateAlgorithm builds the SymmetricAlgorithm, and CopyStream moves the payload.
 * The input must be positioned at the header start.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.IO;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Encryption helper.
    /// </summary>
    internal class ResourceDecryptor
    {
        public static Stream Decrypt(Stream input)
        {
            Int32 headerLength;
            Byte[] header;
            Byte ivLength;
            Byte[] iv;
            Int32 index;
            BinaryReader reader = new BinaryReader(input);
            // Input layout is a UInt16 header length, the masked header bytes, one IV length byte,
            // then the IV; the payload follows.
            headerLength = reader.ReadUInt16();
            header = new Byte[headerLength];
            reader.Read(header, 0, headerLength);
            ivLength = reader.ReadByte();
            iv = new Byte[ivLength];
            reader.Read(iv, 0, ivLength);
            //mask
            for (index = 0; index < headerLength; index++)
            {
                // XORs each header byte with the IV repeated cyclically; with a 2-byte IV,
                // header[4] uses iv[0].
                header[index] ^= iv[index%ivLength];
            }
            Byte flags = 0;
            SymmetricAlgorithm algorithm = null;
            using (BinaryReader br2 = new BinaryReader(new MemoryStream(header, false)))
            {
                // Header fields come in this order: length-prefixed string, flags, algorithm code,
                // key source, key length, key bytes.
                String fingerprint = br2.ReadString();
                flags = br2.ReadByte();
                Byte algorithmCode = br2.ReadByte();
                Byte keySource = br2.ReadByte();
                int keyLength = br2.ReadByte();
                byte[] key = new byte[keyLength];
                br2.Read(key, 0, keyLength);

                if (keySource < 64)
                {
                    br2.Read(key, 0, keyLength);
                }
                else
                {
                    // A key source of 64 or more copies the key from the executing assembly's
                    // public key, starting at keySource + 12; 64 with length 16 copies bytes 76 to
                    // 91.
                    byte[] publicKey = Assembly.GetExecutingAssembly().GetName().GetPublicKey();
                    if (publicKey == null)
                    {
                        throw new InvalidOperationException();
                    }
                    Buffer.BlockCopy(publicKey, keySource + 12, key, 0, keyLength);
                }

                algorithm = CreateAlgorithm(algorithmCode);
                algorithm.IV = iv;
                algorithm.Key = key;
            }
            MemoryStream result = new MemoryStream();
            // Bit 2 marks an encrypted payload and bit 1 a pass through trjlbg.toqqoq. Flags 3
            // does both, while flags 5 gets a plain copy, because the else-if needs flags to equal
            // exactly 1.
            if ((flags & 2) != 0)
            {
                // Disposing the CryptoStream also closes the input stream.
                using (CryptoStream cs = new CryptoStream(reader.BaseStream, algorithm.CreateDecryptor(), CryptoStreamMode.Read))
                {
                    CopyStream(cs, result);
                }
                if ((flags & 1) != 0)
                {
                    result.Position = 0;
                    MemoryStream decompressed = new MemoryStream();
                    trjlbg.toqqoq(result, decompressed);
                    result = decompressed;
                }
            }
            else if (flags==1)
                trjlbg.toqqoq(reader.BaseStream, result);
            else
                CopyStream(reader.BaseStream, result);
            // Rewinds so the caller reads from the start.
            result.Position = 0;
            return result;
        }

        /// <summary>
        /// Codes 1 to 5 follow EncryptionCode, 6 returns trjlbh, and any other code throws
        /// NotSupportedException.
        /// </summary>
        public static SymmetricAlgorithm CreateAlgorithm(byte code)
        {
            switch(code)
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
                    return new trjlbh();
                default:
                    throw new NotSupportedException(String.Format("Not supported encryption code {0}", code));
            }
        }

        /// <summary>
        /// Copies in 4096-byte chunks from the current positions until Read returns 0, rewinding
        /// neither stream.
        /// </summary>
        public static void CopyStream(Stream source, Stream destination)
        {
            var buffer = new byte[4096];
            var count = 0;
            while ((count = source.Read(buffer, 0, buffer.Length)) > 0)
            {
                destination.Write(buffer, 0, count);
            }
        }
    }
}
