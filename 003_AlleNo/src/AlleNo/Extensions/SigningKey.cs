/*
 * Turns RSA private key material from several sources into one in-memory set of eight key
 * components, and then into a usable RSA provider. Load uses a machine-store key container when a
 * container name is given, otherwise a file, and wraps every failure in InvalidOperationException.
 * A file or byte array is read as a raw key blob when the password is null. Otherwise it is opened
 * as a password-protected certificate, and its private parameters are exported. A key container is
 * exported as a blob and parsed by the same ReadKeyBlob path, and CreateRsa rebuilds the
 * parameters from the stored fields.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace AlleNo.Extensions
{
    internal sealed class SigningKey
    {
        /// <summary>
        /// A null or empty container name falls through to the file path, where a null or empty
        /// certificate path returns null rather than throwing.
        /// </summary>
        public static SigningKey Load(string keyContainerName, string certificatePath, string password)
        {
            try
            {
                if (!string.IsNullOrEmpty(keyContainerName))
                {
                    return FromKeyContainer(keyContainerName);
                }
                return FromFile(certificatePath, password);
            }
            catch (Exception inner)
            {
                throw new InvalidOperationException("Unable to open signing certificate.", inner);
            }
        }

        /// <summary>
        /// Leaves every key field null, so SetParameters or ReadKeyBlob must run before CreateRsa.
        /// </summary>
        public SigningKey()
        {
        }

        public SigningKey(byte[] keyBlob)
        {
            ReadKeyBlob(new BinaryReader(new MemoryStream(keyBlob)));
        }

        public SigningKey(string keyBlobPath)
        {
            using (FileStream input = File.OpenRead(keyBlobPath))
            {
                ReadKeyBlob(new BinaryReader(input));
            }
        }

        public SigningKey(RSAParameters parameters)
        {
            SetParameters(parameters);
        }

        public static SigningKey FromFile(string path, string password)
        {
            if (string.IsNullOrEmpty(path))
            {
                // A null result here passes straight through Load to its caller.
                return null;
            }
            if (password == null)
            {
                return new SigningKey(path);
            }
            // The Exportable flag is needed so that ExportParameters(true) can include the private
            // components, and the dynamic result is cast back to RSAParameters.
            dynamic privateKey = new X509Certificate2(File.ReadAllBytes(path), password, X509KeyStorageFlags.Exportable).PrivateKey;
            return new SigningKey((RSAParameters)privateKey.ExportParameters(true));
        }

        public static SigningKey FromBytes(byte[] data, string password)
        {
            if (data == null || data.Length == 0)
            {
                return null;
            }
            if (password == null)
            {
                return new SigningKey(data);
            }
            dynamic privateKey = new X509Certificate2(data, password, X509KeyStorageFlags.Exportable).PrivateKey;
            return new SigningKey((RSAParameters)privateKey.ExportParameters(true));
        }

        public static SigningKey FromKeyContainer(string containerName)
        {
            if (containerName == null)
            {
                return null;
            }
            // Exports the container's private key as a blob, which the byte-array constructor then
            // parses with ReadKeyBlob.
            return new SigningKey(OpenKeyContainer(containerName).ExportCspBlob(true));
        }

        private static RSACryptoServiceProvider OpenKeyContainer(string containerName)
        {
            return new RSACryptoServiceProvider(new CspParameters(1)
            {
                Flags = CspProviderFlags.UseMachineKeyStore,
                KeyContainerName = containerName,
                KeyNumber = 2
            });
        }

        public void SetParameters(RSAParameters parameters)
        {
            modulus = parameters.Modulus;
            exponent = parameters.Exponent;
            dp = parameters.DP;
            dq = parameters.DQ;
            p = parameters.P;
            q = parameters.Q;
            inverseQ = parameters.InverseQ;
            d = parameters.D;
        }

        public void ReadKeyBlob(BinaryReader reader)
        {
            try
            {
                // The header is checked in stream order: a type byte, a version byte, two ignored
                // bytes, an algorithm identifier, a magic value, then the bit length. Any mismatch
                // throws before a key field is assigned.
                byte blobType = reader.ReadByte();
                if (blobType != 7)
                {
                    throw new InvalidOperationException("Unverified PuTTY v2 PPK version.");
                }
                byte blobVersion = reader.ReadByte();
                if (blobVersion != 2)
                {
                    throw new InvalidOperationException("Path does not include a PuTTY v2 PPK RSA key.");
                }
                reader.ReadUInt16();
                uint algorithm = reader.ReadUInt32();
                if (algorithm != 0x2400)
                {
                    throw new InvalidOperationException("Unverified PuTTY v2 PPK key encryption method.");
                }
                uint magic = reader.ReadUInt32();
                if (magic != 0x32415352)
                {
                    throw new InvalidOperationException("Unverified PuTTY v2 PPK algorithm.");
                }
                uint bitLength = reader.ReadUInt32();
                // The exponent always takes a fixed four bytes, whatever the key size.
                exponent = pymnqy.rucord(reader, 4);
                // Component lengths come from the bit length. For example, 2048 bits gives 256
                // bytes each for the modulus and d, and 128 bytes each for the five half-size
                // values. The read order below must match the blob layout.
                int fullLength = (int)(bitLength / 8u);
                int halfLength = (int)(bitLength / 16u);
                modulus = pymnqy.rucord(reader, fullLength);
                p = pymnqy.rucord(reader, halfLength);
                q = pymnqy.rucord(reader, halfLength);
                dp = pymnqy.rucord(reader, halfLength);
                dq = pymnqy.rucord(reader, halfLength);
                inverseQ = pymnqy.rucord(reader, halfLength);
                d = pymnqy.rucord(reader, fullLength);
            }
            catch (IOException ex)
            {
                // A truncated stream raises EndOfStreamException, which is an IOException, and is
                // rewrapped here. Fields read before the failure keep their new values.
                throw new InvalidOperationException("Error loading PuTTY PPK file.", ex);
            }
        }

        public RSA CreateRsa()
        {
            RSAParameters rSAParameters = default(RSAParameters);
            rSAParameters.Q = q;
            rSAParameters.P = p;
            rSAParameters.Modulus = modulus;
            rSAParameters.InverseQ = inverseQ;
            rSAParameters.Exponent = exponent;
            rSAParameters.DQ = dq;
            rSAParameters.DP = dp;
            rSAParameters.D = d;
            // The caller owns the returned provider. If the import rejects the parameters, the
            // provider is disposed before the exception is rethrown.
            RSACryptoServiceProvider rSACryptoServiceProvider = new RSACryptoServiceProvider();
            try
            {
                rSACryptoServiceProvider.ImportParameters(rSAParameters);
                return rSACryptoServiceProvider;
            }
            catch
            {
                ((IDisposable)rSACryptoServiceProvider).Dispose();
                throw;
            }
        }

        /// <summary>
        /// The key components, named after their RSAParameters counterparts, all stay null until
        /// SetParameters or ReadKeyBlob assigns them.
        /// </summary>
        private byte[] exponent;

        private byte[] modulus;

        private byte[] p;

        private byte[] q;

        private byte[] dp;

        private byte[] dq;

        private byte[] inverseQ;

        private byte[] d;
    }
}
