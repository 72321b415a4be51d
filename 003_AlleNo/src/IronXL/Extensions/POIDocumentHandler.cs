/*
 * POIDocumentHandler is the abstract base for password handlers. Subclasses supply the stream for
 * a directory node, the password check and the position property, while the two file-system
 * overloads of CallBack pass the file system's Root to the abstract one. The protected helpers
 * give subclasses a verifier mapping, a password key built by repeated hashing and a routine that
 * runs a byte array through a symmetric decryptor.
 */
using NPOI.POIFS.FileSystem;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace IronXL.Extensions
{
    internal abstract class POIDocumentHandler
    {
        public const String DEFAULT_PASSWORD = "VelvetSweatshop";

        public abstract Stream CallBack(DirectoryNode dsea);
        public abstract bool DecryptCheck(String password);
        public abstract long ActivePlaceInvoke { get; }

        public Stream CallBack(NPOIFSFileSystem fs)
        {
            return CallBack(fs.Root);
        }

        public Stream CallBack(POIFSFileSystem fs)
        {
            return CallBack(fs.Root);
        }

        /// <summary>
        /// Accepts only three consecutive inputs, the base value and the next two, and maps each
        /// one to its own constant; any other value throws EncryptedDocumentException.
        /// </summary>
        protected static int GetVerifierAsInt(int verifier)
        {
            switch (verifier - hkocwy.eudxrm(2530))
            {
                case 0:
                    return hkocwy.eudxrm(35);
                case 1:
                    return hkocwy.eudxrm(71);
                case 2:
                    return hkocwy.eudxrm(31);
                default:
                    throw new NPOI.EncryptedDocumentException(hkocxb.eudxrw("", 60556));
            }
        }

        protected byte[] GetPassedKey(hkobtd info, string password)
        {
            // The hash algorithm is chosen by name through HashAlgorithm.Create.
            HashAlgorithm algorithm = HashAlgorithm.Create(hkocxb.eudxrw("", 61685));
            byte[] pwBytes;
            try
            {
                // The password is encoded as UTF-16 little-endian; a null password makes GetBytes
                // throw ArgumentNullException, which is not caught here.
                pwBytes = Encoding.Unicode.GetBytes(password);
            }
            catch (CryptographicUnexpectedOperationException)
            {
                throw new NPOI.EncryptedDocumentException(hkocxb.eudxrw("", 61128));
            }
            byte[] salt = info.whpegu.dbeddk;

            // The first hash covers the salt followed by the password bytes.
            byte[] newhashmap = new byte[salt.Length + pwBytes.Length];
            Array.Copy(salt, newhashmap, salt.Length);
            Array.Copy(pwBytes, 0, newhashmap, salt.Length, pwBytes.Length);
            byte[] hash = algorithm.ComputeHash(newhashmap);

            byte[] iterator = new byte[hkocwy.eudxrm(5)];
            // Each round hashes the round number, which hkobph.qfdsju writes into iterator,
            // followed by the previous hash; this fixed-size buffer must hold both, or Array.Copy
            // throws.
            newhashmap = new byte[hkocwy.eudxrm(71)];
            // With a round count of zero, the salted hash is returned unchanged.
            for (int i = 0; i < info.whpegu.dbeddn; i++)
            {
                hkobph.qfdsju(iterator, 0, i);
                Array.Copy(iterator, newhashmap, iterator.Length);
                Array.Copy(hash, 0, newhashmap, iterator.Length, hash.Length);
                hash = algorithm.ComputeHash(newhashmap);
            }
            return hash;
        }

        protected byte[] GetCipher(SymmetricAlgorithm skey, Byte[] vBytes)
        {
            byte[] valueNow = new byte[0];
            using (MemoryStream fileStream = new MemoryStream(vBytes))
            {
                // Decryption uses the key and IV already set on skey, and the plaintext is read in
                // fixed-size chunks into a MemoryStream until Read returns 0.
                using (CryptoStream d = new CryptoStream(fileStream, skey.CreateDecryptor(skey.Key, skey.IV), CryptoStreamMode.Read))
                {
                    using (MemoryStream r = new MemoryStream())
                    {
                        Byte[] b = new Byte[hkocwy.eudxrm(27)];
                        Int32 len;
                        while ((len = d.Read(b, 0, hkocwy.eudxrm(27))) > 0)
                        {
                            r.Write(b, 0, len);
                        }
                        valueNow = r.ToArray();
                    }
                }
            }
            return valueNow;
        }
    }
}
