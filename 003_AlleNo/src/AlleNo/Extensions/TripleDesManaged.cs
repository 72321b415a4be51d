/*
 * Wraps and unwraps byte arrays under a key with two schemes. Encrypt and Decrypt are a pair built
 * on TripleDES: an 8-byte SHA-1 checksum is appended, the data is encrypted under a random IV, and
 * the IV plus ciphertext are reversed and encrypted again under the fixed IV field. AesEncrypt and
 * AesDecrypt are a second pair that runs six rounds of AES in ECB mode over 8-byte blocks,
 * chaining an 8-byte register that starts as AesIV and must end as AesIV on unwrap. Both pairs use
 * no padding, so inputs must be whole 8-byte blocks, and each call creates and disposes its own
 * cipher objects, sharing only the two static IV fields.
 */
using System;
using System.Linq;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
    internal static class TripleDesManaged
    {
        /// <summary>
        /// Fixed IV for the outer TripleDES pass; Encrypt and Decrypt must see the same value.
        /// </summary>
        private static readonly byte[] IV;

        /// <summary>
        /// Starting value of the 8-byte integrity register in the AES wrap; AesDecrypt accepts a
        /// result only if the register ends equal to it.
        /// </summary>
        private static readonly byte[] AesIV;

        /// <summary>
        /// buf must be a multiple of 8 bytes because no padding is used, or TransformFinalBlock
        /// throws. The output is buf.Length + 16 bytes: 8 checksum bytes plus 8 IV bytes.
        /// </summary>
        internal static byte[] Encrypt(byte[] key, byte[] buf)
        {
            byte[] sha1Hash;
            using (var sha1 = SHA1.Create())
            {
                sha1Hash = sha1.ComputeHash(buf);
            }

            // A fresh random IV on each call makes the inner ciphertext differ every time. It
            // travels inside the output so Decrypt can recover it.
            var iv_new = new byte[8];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(iv_new);
            }

            var outBuf = new byte[buf.Length + 8];

            using (var des = TripleDES.Create())
            {
                des.Padding = PaddingMode.None;

                using (var tdesCSP1 = des.CreateEncryptor(key, iv_new))
                using (var tdesCSP2 = des.CreateEncryptor(key, IV))
                {
                    Buffer.BlockCopy(buf, 0, outBuf, 0, buf.Length);
                    // Only the first 8 of the 20 hash bytes are kept, as the checksum that Decrypt
                    // verifies.
                    Buffer.BlockCopy(sha1Hash, 0, outBuf, buf.Length, 8);

                    // Encrypt the buffer to a byte array.
                    var inter = tdesCSP1.TransformFinalBlock(outBuf, 0, outBuf.Length);

                    var result = new byte[iv_new.Length + inter.Length];
                    Buffer.BlockCopy(iv_new, 0, result, 0, iv_new.Length);
                    Buffer.BlockCopy(inter, 0, result, iv_new.Length, inter.Length);
                    // The whole IV-plus-ciphertext array is reversed before the second pass.
                    // Decrypt reverses it again after undoing that pass, so the order of these
                    // steps must match.
                    Array.Reverse(result);

                    // Example: a 16-byte buf gives a 24-byte outBuf, a 32-byte result and a
                    // 32-byte return value.
                    var ret = tdesCSP2.TransformFinalBlock(result, 0, result.Length);

                    return ret;
                }
            }
        }

        internal static byte[] Decrypt(byte[] key, byte[] buf)
        {
            // Wrapped keys of 8, 16, 24 or 32 bytes become 24, 32, 40 or 48 bytes. The checks below also
            // rely on at least 8 bytes remaining after the IV is stripped.
            if (buf.Length != 48 && buf.Length != 40 && buf.Length != 32 && buf.Length != 24)
                throw new CryptographicException("Invalid buffer size");

            using (var des = TripleDES.Create())
            {
                des.Padding = PaddingMode.None;

                using (var tdesCSP1 = des.CreateDecryptor(key, IV))
                {
                    // Decrypt the buffer back to a byte array.
                    byte[] temp = tdesCSP1.TransformFinalBlock(buf, 0, buf.Length);
                    // Undoes the reversal done in Encrypt, so the random IV is back at the front.
                    Array.Reverse(temp);

                    var iv_new = new byte[8];
                    Buffer.BlockCopy(temp, 0, iv_new, 0, 8);

                    var outBuf = new byte[temp.Length - iv_new.Length];
                    Buffer.BlockCopy(temp, 8, outBuf, 0, outBuf.Length);

                    using (var tdesCSP2 = des.CreateDecryptor(key, iv_new))
                    {
                        // Decrypt the buffer back to a byte array.
                        var pdata = tdesCSP2.TransformFinalBlock(outBuf, 0, outBuf.Length);

                        // Strips the 8 checksum bytes; for a 24-byte input, pdata is 16 bytes and
                        // decryptedBuf is 8.
                        var decryptedBuf = new byte[pdata.Length - 8];
                        Buffer.BlockCopy(pdata, 0, decryptedBuf, 0, decryptedBuf.Length);

                        // Check the sha1 hash
                        using (var sha1 = SHA1.Create())
                        {
                            var sha1Hash = sha1.ComputeHash(decryptedBuf);

                            // i walks the trailing checksum bytes while j walks the first 8 bytes
                            // of the recomputed hash. Any difference means a wrong key or altered
                            // data.
                            for (int i = decryptedBuf.Length, j = 0; i < pdata.Length; ++i, ++j)
                            {
                                if (pdata[i] != sha1Hash[j])
                                    throw new CryptographicException("Sha1 Hash Mismatch");
                            }
                        }

                        return decryptedBuf;
                    }
                }
            }
        }

        /// <summary>
        /// buf must be a non-empty multiple of 8 bytes and key a valid AES key. The result is
        /// buf.Length + 8 bytes, with the integrity register in the first 8.
        /// </summary>
        internal static byte[] AesEncrypt(byte[] key, byte[] buf)
        {
            int blockCount = buf.Length >> 3;

            if (buf.Length % 8 != 0 || blockCount <= 0)
                throw new CryptographicException("Invalid buffer size");

            using (var aesCSP = Aes.Create())
            {
                aesCSP.Key = key;
                aesCSP.Mode = CipherMode.ECB;
                aesCSP.Padding = PaddingMode.None;

                using (var encryptor = aesCSP.CreateEncryptor())
                {
                    // A single 8-byte block is wrapped by one AES encryption of AesIV followed by
                    // buf, giving 16 bytes.
                    if (blockCount == 1)
                    {
                        var single = new byte[AesIV.Length + buf.Length];
                        Buffer.BlockCopy(AesIV, 0, single, 0, AesIV.Length);
                        Buffer.BlockCopy(buf, 0, single, AesIV.Length, buf.Length);
                        return encryptor.TransformFinalBlock(single, 0, single.Length);
                    }

                    // Slot 0 is reserved for the register, and data block i sits at offset 8*i.
                    byte[] wrapped = new byte[(blockCount + 1) << 3];
                    Buffer.BlockCopy(buf, 0, wrapped, 8, buf.Length);

                    byte[] A = new byte[8];
                    byte[] I = new byte[16];
                    Buffer.BlockCopy(AesIV, 0, A, 0, 8);

                    for (int j = 0; j <= 5; ++j)
                    {
                        for (int i = 1; i <= blockCount; ++i)
                        {
                            // t counts steps from 1 to 6*blockCount. With blockCount 2, j=1 and
                            // i=1 give t=3, and the last step gives t=12.
                            long t = i + j * blockCount;

                            Buffer.BlockCopy(A, 0, I, 0, 8);
                            Buffer.BlockCopy(wrapped, 8 * i, I, 8, 8);

                            byte[] T1 = encryptor.TransformFinalBlock(I, 0, 16);

                            for (int m = 0; m < 8; ++m)
                            {
                                // This takes byte m of t in big-endian order. For t=3, only m=7
                                // gives a nonzero byte, 3, which is XORed into the last register
                                // byte.
                                byte counter = (byte) ((t >> (8 * (7 - m))) & 0xFF);
                                A[m] = (byte) (counter ^ T1[m]);
                            }

                            // The low half of the AES output replaces data block i, while the high
                            // half, XORed with t, has become the new register.
                            Buffer.BlockCopy(T1, 8, wrapped, 8 * i, 8);
                        }
                    }

                    Buffer.BlockCopy(A, 0, wrapped, 0, 8);

                    return wrapped;
                }
            }
        }

        /// <summary>
        /// Reverses AesEncrypt. encrypted must be a multiple of 8 and at least 16 bytes long, and
        /// the result is 8 bytes shorter.
        /// </summary>
        internal static byte[] AesDecrypt(byte[] key, byte[] encrypted)
        {
            // The first 8 bytes hold the register, so they are not counted as data blocks.
            int blockCount = (encrypted.Length >> 3) - 1;

            if (encrypted.Length % 8 != 0 || blockCount <= 0)
                throw new CryptographicException("Invalid buffer size");

            byte[] decryptedBuf = new byte[blockCount << 3];

            using (var aesCSP = Aes.Create())
            {
                aesCSP.Key = key;
                aesCSP.Mode = CipherMode.ECB;
                aesCSP.Padding = PaddingMode.None;

                using (var decryptor = aesCSP.CreateDecryptor())
                {
                    if (blockCount == 1)
                    {
                        byte[] single = decryptor.TransformFinalBlock(encrypted, 0, encrypted.Length);

                        for (int i = 0; i < 8; ++i)
                        {
                            if (single[i] != AesIV[i])
                                throw new CryptographicException("Sha1 Hash Mismatch");
                        }

                        Buffer.BlockCopy(single, 8, decryptedBuf, 0, 8);
                        return decryptedBuf;
                    }

                    // Here data block i sits at offset 8*(i-1), one slot lower than in
                    // AesEncrypt's buffer.
                    Buffer.BlockCopy(encrypted, 8, decryptedBuf, 0, decryptedBuf.Length);

                    byte[] A = new byte[8];
                    byte[] I = new byte[16];
                    Buffer.BlockCopy(encrypted, 0, A, 0, 8);

                    // Steps run in reverse order with the same t values. Each step removes t from
                    // the register before the AES decryption, so every encryption step is undone
                    // in turn.
                    for (int j = 5; j >= 0; --j)
                    {
                        for (int i = blockCount; i >= 1; --i)
                        {
                            long t = i + j * blockCount;

                            for (int m = 0; m < 8; ++m)
                            {
                                byte counter = (byte) ((t >> (8 * (7 - m))) & 0xFF);
                                A[m] ^= counter;
                            }

                            Buffer.BlockCopy(A, 0, I, 0, 8);
                            Buffer.BlockCopy(decryptedBuf, 8 * (i - 1), I, 8, 8);

                            byte[] T1 = decryptor.TransformFinalBlock(I, 0, 16);

                            Buffer.BlockCopy(T1, 8, decryptedBuf, 8 * (i - 1), 8);
                            Buffer.BlockCopy(T1, 0, A, 0, 8);
                        }
                    }

                    // After all steps the register must equal AesIV; otherwise the key is wrong or
                    // the data was altered.
                    if (!System.Linq.Enumerable.SequenceEqual(A, AesIV))
                        throw new CryptographicException("Sha1 Hash Mismatch");

                    return decryptedBuf;
                }
            }
        }
    }
}
