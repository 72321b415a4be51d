/*
 * Turns an RSA private key into separate key components, from a key container, from a
 * password-protected certificate file or byte array, or from a raw key blob, and can rebuild an
 * RSA provider from them. Load picks between the file and container routes. Raw blobs, including
 * what a container exports, go through Read, which checks the header and slices the components by
 * bit length; the certificate routes obtain RSAParameters through cached dynamic call sites
 * instead.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.CSharp.RuntimeBinder;

namespace AlleNo.Extensions {
    internal sealed class PrivateKeyBlob
    {
        private byte[] keyData;

        /// <summary>
        /// The components stay as loose arrays, filled by Read or SetParameters, and are only
        /// assembled into RSAParameters when CreateRsa runs.
        /// </summary>
        private byte[] exponent;

        private byte[] modulus;

        private byte[] p;

        private byte[] q;

        private byte[] dp;

        private byte[] dq;

        private byte[] inverseQ;

        private byte[] d;

        /// <summary>
        /// Any exception from the chosen route is rethrown as InvalidOperationException with the
        /// original as inner exception.
        /// </summary>
        public static PrivateKeyBlob Load(string containerName, string path, string password)
        {
            try
            {
                // The selector comes from maflmq.lhgaqa, given 0 when containerName has text and 1
                // otherwise; a result of zero goes to FromFile, anything else to FromContainer.
                return ((((!string.IsNullOrEmpty(containerName)) ? maflmq.lhgaqa(0) : maflmq.lhgaqa(1)) == 0) ? 0 : 1) switch
                {
                    0 => PrivateKeyBlob.FromFile(path, password), 
                    _ => PrivateKeyBlob.FromContainer(containerName), 
                };
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(maffyx.tirrdy(maflmp.lhgapx(79137), maflmq.lhgaqa(1832)), ex);
            }
        }

        /// <summary>
        /// A null or empty path returns null rather than throwing. A null password reads the file
        /// as a raw blob; any other password, even an empty one, opens it as a certificate.
        /// </summary>
        public static PrivateKeyBlob FromFile(string path, string password)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            if (password == null)
            {
                return new PrivateKeyBlob(path);
            }
            // Exportable allows the private key material to leave the certificate, which the
            // dynamic call below relies on.
            object key = new X509Certificate2(File.ReadAllBytes(path), password, X509KeyStorageFlags.Exportable).PrivateKey;
            // Both call sites are created on first use and reused: one invokes the member named by
            // the maffyx.tirrdy string on the key with the constant true, the other converts that
            // result to RSAParameters at runtime.
            if (FileCallSites.ConvertSite == null)
            {
                FileCallSites.ConvertSite = CallSite<Func<CallSite, object, RSAParameters>>.Create(Binder.Convert(CSharpBinderFlags.None, typeof(RSAParameters), typeof(PrivateKeyBlob)));
            }
            Func<CallSite, object, RSAParameters> target = FileCallSites.ConvertSite.Target;
            CallSite<Func<CallSite, object, RSAParameters>> convertSite = FileCallSites.ConvertSite;
            if (FileCallSites.ExportSite == null)
            {
                FileCallSites.ExportSite = CallSite<Func<CallSite, object, bool, object>>.Create(Binder.InvokeMember(CSharpBinderFlags.None, maffyx.tirrdy(maflmp.lhgapx(78530), maflmq.lhgaqa(1833)), null, typeof(PrivateKeyBlob), new CSharpArgumentInfo[2]
                {
                    CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null),
                    CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType | CSharpArgumentInfoFlags.Constant, null)
                }));
            }

            return new PrivateKeyBlob(target(convertSite, FileCallSites.ExportSite.Target(FileCallSites.ExportSite, key, true)));
        }

        /// <summary>
        /// Mirrors FromFile for in-memory data, with its own cache in BytesCallSites; null or
        /// zero-length data returns null.
        /// </summary>
        public static PrivateKeyBlob FromBytes(byte[] data, string password)
        {
            if (data == null || data.Length == 0)
            {
                return null;
            }
            if (password == null)
            {
                return new PrivateKeyBlob(data);
            }
            object key = new X509Certificate2(data, password, X509KeyStorageFlags.Exportable).PrivateKey;
            if (BytesCallSites.ConvertSite == null)
            {
                BytesCallSites.ConvertSite = CallSite<Func<CallSite, object, RSAParameters>>.Create(Binder.Convert(CSharpBinderFlags.None, typeof(RSAParameters), typeof(PrivateKeyBlob)));
            }
            Func<CallSite, object, RSAParameters> target = BytesCallSites.ConvertSite.Target;
            CallSite<Func<CallSite, object, RSAParameters>> convertSite = BytesCallSites.ConvertSite;
            if (BytesCallSites.ExportSite == null)
            {
                BytesCallSites.ExportSite = CallSite<Func<CallSite, object, bool, object>>.Create(Binder.InvokeMember(CSharpBinderFlags.None, maffyx.tirrdy(maflmp.lhgapx(78483), maflmq.lhgaqa(1834)), null, typeof(PrivateKeyBlob), new CSharpArgumentInfo[2]
                {
                    CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null),
                    CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType | CSharpArgumentInfoFlags.Constant, null)
                }));
            }

            return new PrivateKeyBlob(target(convertSite, BytesCallSites.ExportSite.Target(BytesCallSites.ExportSite, key, true)));
        }

        /// <summary>
        /// The container key is exported with its private parameters and parsed by the byte-array
        /// constructor, so this route also goes through Read. Only a null name returns null.
        /// </summary>
        public static PrivateKeyBlob FromContainer(string containerName)
        {
            return (containerName == null) ? null : new PrivateKeyBlob(PrivateKeyBlob.OpenContainer(containerName).ExportCspBlob(true));
        }

        /// <summary>
        /// Provider type 1 is the full RSA provider and KeyNumber 2 selects the signature key pair,
        /// opened in the machine key store.
        /// </summary>
        private static RSACryptoServiceProvider OpenContainer(string containerName)
        {
            return new RSACryptoServiceProvider(new CspParameters(1)
            {
                Flags = CspProviderFlags.UseMachineKeyStore,
                KeyContainerName = containerName,
                KeyNumber = 2
            });
        }

        public PrivateKeyBlob()
        {
        }

        public PrivateKeyBlob(byte[] data)
        {
            this.Read(new BinaryReader(new MemoryStream(data)));
        }

        public PrivateKeyBlob(string path)
        {
            using (FileStream fileStream = File.OpenRead(path))
            {
                this.Read(new BinaryReader(fileStream));
            }
        }

        public PrivateKeyBlob(RSAParameters parameters)
        {
            this.SetParameters(parameters);
        }

        /// <summary>
        /// Arrays are stored by reference, not copied; keyData is cleared so nothing from an
        /// earlier blob remains.
        /// </summary>
        public void SetParameters(RSAParameters parameters)
        {
            this.keyData = null;
            this.modulus = parameters.Modulus;
            this.p = parameters.P;
            this.q = parameters.Q;
            this.inverseQ = parameters.InverseQ;
            this.dq = parameters.DQ;
            this.d = parameters.D;
            this.exponent = parameters.Exponent;
            this.dp = parameters.DP;
        }

        /// <summary>
        /// Expects the CryptoAPI private key blob layout: a type byte, a version byte that must be
        /// 2, two skipped bytes, two 32-bit values checked against fixed values, the bit length, a
        /// four-byte public exponent, then the components. A truncated stream raises
        /// EndOfStreamException, an IOException, which is rewrapped below.
        /// </summary>
        public void Read(BinaryReader reader)
        {
            try
            {
                this.keyData = null;
                if (reader.ReadByte() != maflmq.lhgaqa(19))
                {
                    throw new InvalidOperationException(maffyx.tirrdy(maflmp.lhgapx(78428), maflmq.lhgaqa(1038)));
                }
                if (reader.ReadByte() != 2)
                {
                    throw new InvalidOperationException(maffyx.tirrdy(maflmp.lhgapx(78340), maflmq.lhgaqa(1835)));
                }
                reader.ReadUInt16();
                if ((int)reader.ReadUInt32() != maflmq.lhgaqa(1827))
                {
                    throw new InvalidOperationException(maffyx.tirrdy(maflmp.lhgapx(78810), maflmq.lhgaqa(1836)));
                }
                if ((int)reader.ReadUInt32() != maflmq.lhgaqa(1837))
                {
                    throw new InvalidOperationException(maffyx.tirrdy(maflmp.lhgapx(78775), maflmq.lhgaqa(1838)));
                }
                uint bitLength = reader.ReadUInt32();
                this.exponent = maffpo.kxbqrk(reader, 4);
                // For a 2048-bit key fullLength is 256 and halfLength 128, so after 20 header
                // bytes the reader takes 256 for the modulus, 5 × 128 for P, Q, DP, DQ and
                // InverseQ, and 256 for D: 1,172 bytes in all.
                int fullLength = (int)(bitLength / 8);
                int halfLength = (int)(bitLength / 16);
                this.modulus = maffpo.kxbqrk(reader, fullLength);
                this.p = maffpo.kxbqrk(reader, halfLength);
                this.q = maffpo.kxbqrk(reader, halfLength);
                this.dp = maffpo.kxbqrk(reader, halfLength);
                this.dq = maffpo.kxbqrk(reader, halfLength);
                this.inverseQ = maffpo.kxbqrk(reader, halfLength);
                this.d = maffpo.kxbqrk(reader, fullLength);
            }
            catch (IOException inner)
            {
                // Only I/O errors are wrapped here; the format checks above throw
                // InvalidOperationException directly.
                throw new InvalidOperationException(maffyx.tirrdy(maflmp.lhgapx(78718), maflmq.lhgaqa(1839)), inner);
            }
        }

        /// <summary>
        /// The caller owns the returned provider and must dispose it.
        /// </summary>
        public RSA CreateRsa()
        {
            RSAParameters parameters = default(RSAParameters);
            parameters.Q = this.q;
            parameters.P = this.p;
            parameters.Modulus = this.modulus;
            parameters.InverseQ = this.inverseQ;
            parameters.Exponent = this.exponent;
            parameters.DQ = this.dq;
            parameters.DP = this.dp;
            parameters.D = this.d;
            RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
            try
            {
                provider.ImportParameters(parameters);
                return provider;
            }
            catch
            {
                // A failed import disposes the provider before the exception propagates.
                provider.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Call sites for FromFile; BytesCallSites does the same for FromBytes, so each route binds
        /// its own sites once.
        /// </summary>
        private static class FileCallSites
        {
            public static CallSite<Func<CallSite, object, bool, object>> ExportSite;

            public static CallSite<Func<CallSite, object, RSAParameters>> ConvertSite;
        }

        private static class BytesCallSites
        {
            public static CallSite<Func<CallSite, object, bool, object>> ExportSite;

            public static CallSite<Func<CallSite, object, RSAParameters>> ConvertSite;
        }
    }
}
