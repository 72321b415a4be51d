/*
 * Turns an RSA private key from one of several sources into raw key components, and then into a
 * usable RSA object. The static muaate overloads pick the source. A named key container is
 * exported with RSACryptoServiceProvider.ExportCspBlob and parsed. A file or byte array is either
 * parsed directly as a key blob or opened with a password as an X509Certificate2, whose private
 * key is read through cached dynamic call sites. Each path ends in an instance loader that fills
 * the same eight byte-array fields, which the parameterless muaate copies into RSAParameters and
 * imports into a new RSA.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace IronXL.Extensions
{
    /// <summary>
    /// Holds the components of one RSA key; a constructor or instance muaate fills them, and
    /// muaate() reads them to produce an RSA.
    /// </summary>
    internal sealed class yexnar
    {
        /// <summary>
        /// Both instance loaders set this to null, and no shown code reads it.
        /// </summary>
        private byte[] reserved;
        /// <summary>
        /// These eight arrays match the RSAParameters members Exponent, Modulus, P, Q, DP, DQ,
        /// InverseQ and D, in that order; they stay null until a loader runs and hold the array
        /// references they were given.
        /// </summary>
        private byte[] exponent;
        private byte[] modulus;
        private byte[] prime1;
        private byte[] prime2;
        private byte[] exponent1;
        private byte[] exponent2;
        private byte[] coefficient;
        private byte[] privateExponent;

        /// <summary>
        /// Chooses between the path-and-password loader and the container loader by whether
        /// containerName is null or empty, with the test compared through yexryu.qobowp values; any
        /// exception from either loader is rethrown as InvalidOperationException with the original
        /// as InnerException.
        /// </summary>
        public static yexnar muaate(string containerName, string path, string password)
        {
            try
            {
                if ((string.IsNullOrEmpty(containerName) ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
                {
                    return muaate(path, password);
                }
                return muaate(containerName);
            }
            catch (System.Exception innerException)
            {
                throw new System.InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(78884), yexryu.qobowp(1239)), innerException);
            }
        }

        /// <summary>
        /// Depending on the path and password checks, this returns null, parses the file itself as
        /// a key blob through the path constructor, or loads the file bytes as a certificate with
        /// the password and extracts its private key through two dynamic calls.
        /// </summary>
        public static yexnar muaate(string path, string password)
        {
            if ((string.IsNullOrEmpty(path) ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
            {
                return null;
            }
            if ((password == null ? yexryu.qobowp(0) : yexryu.qobowp(1)) != 0)
            {
                return new yexnar(path);
            }
            System.Security.Cryptography.AsymmetricAlgorithm privateKey = new System.Security.Cryptography.X509Certificates.X509Certificate2(System.IO.File.ReadAllBytes(path), password, (System.Security.Cryptography.X509Certificates.X509KeyStorageFlags)yexryu.qobowp(5)).PrivateKey;
            object obj = privateKey;
            // The conversion call site is created on the first call only and kept in FileKeySites,
            // so later calls reuse it; its binder comes from yexnze.cxrmyk with yexnar as the
            // context type.
            if ((FileKeySites.ConvertParameters != null ? yexryu.qobowp(0) : yexryu.qobowp(1)) == 0)
            {
                FileKeySites.ConvertParameters = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, System.Security.Cryptography.RSAParameters>>.Create(yexnze.cxrmyk((yexnzk)yexryu.qobowp(1), typeof(System.Security.Cryptography.RSAParameters), typeof(yexnar)));
            }
            System.Func<System.Runtime.CompilerServices.CallSite, object, System.Security.Cryptography.RSAParameters> convert = FileKeySites.ConvertParameters.Target;
            System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, System.Security.Cryptography.RSAParameters>> convertSite = FileKeySites.ConvertParameters;
            // The export call site is built lazily in the same way; it invokes a member named by a
            // yexnkv.crgplb string on the key object, passing one bool.
            if ((FileKeySites.ExportParameters == null ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
            {
                // Argument descriptions for the dynamic member call, one for the receiver and one
                // for the bool, made with yexnzg.Create and stored in the slots that qobowp
                // selects.
                yexnzg[] arguments = new yexnzg[yexryu.qobowp(3)];
                arguments[yexryu.qobowp(1)] = yexnzg.Create((yexnzh)yexryu.qobowp(1), null);
                arguments[yexryu.qobowp(0)] = yexnzg.Create((yexnzh)yexryu.qobowp(4), null);
                FileKeySites.ExportParameters = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, bool, object>>.Create(yexnze.cxrmyk((yexnzk)yexryu.qobowp(1), yexnkv.crgplb(yexryt.qobowp(76679), yexryu.qobowp(1712)), (System.Collections.Generic.IEnumerable<System.Type>)null, typeof(yexnar), (System.Collections.Generic.IEnumerable<yexnzg>)arguments));
            }
            // The inner call runs the export member on the private key, the outer site converts
            // that result to RSAParameters, and the RSAParameters constructor stores the
            // components.
            return new yexnar(convert.Invoke(convertSite, FileKeySites.ExportParameters.Target.Invoke(FileKeySites.ExportParameters, obj, yexryu.qobowp(0) != 0)));
        }

        /// <summary>
        /// Follows the same flow as the file overload but takes the bytes from memory; null or
        /// empty data can return null, and the password check chooses between parsing data as a key
        /// blob and opening it as a certificate. Its call sites live in BlobKeySites, so they are
        /// cached separately from the file path.
        /// </summary>
        public static yexnar muaate(byte[] data, string password)
        {
            if ((data == null ? yexryu.qobowp(0) : yexryu.qobowp(1)) != 0)
            {
                return null;
            }
            if ((data.Length == 0 ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
            {
                return null;
            }
            if ((password == null ? yexryu.qobowp(0) : yexryu.qobowp(1)) != 0)
            {
                return new yexnar(data);
            }
            object privateKey = new System.Security.Cryptography.X509Certificates.X509Certificate2(data, password, (System.Security.Cryptography.X509Certificates.X509KeyStorageFlags)yexryu.qobowp(5)).PrivateKey;
            if ((BlobKeySites.ConvertParameters != null ? yexryu.qobowp(0) : yexryu.qobowp(1)) == 0)
            {
                BlobKeySites.ConvertParameters = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, System.Security.Cryptography.RSAParameters>>.Create(yexnze.cxrmyk((yexnzk)yexryu.qobowp(1), typeof(System.Security.Cryptography.RSAParameters), typeof(yexnar)));
            }
            System.Func<System.Runtime.CompilerServices.CallSite, object, System.Security.Cryptography.RSAParameters> convert = BlobKeySites.ConvertParameters.Target;
            System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, System.Security.Cryptography.RSAParameters>> convertSite = BlobKeySites.ConvertParameters;
            if ((BlobKeySites.ExportParameters == null ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
            {
                yexnzg[] arguments = new yexnzg[yexryu.qobowp(3)];
                arguments[yexryu.qobowp(1)] = yexnzg.Create((yexnzh)yexryu.qobowp(1), null);
                arguments[yexryu.qobowp(0)] = yexnzg.Create((yexnzh)yexryu.qobowp(4), null);
                BlobKeySites.ExportParameters = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, bool, object>>.Create(yexnze.cxrmyk((yexnzk)yexryu.qobowp(1), yexnkv.crgplb(yexryt.qobowp(76726), yexryu.qobowp(1713)), (System.Collections.Generic.IEnumerable<System.Type>)null, typeof(yexnar), (System.Collections.Generic.IEnumerable<yexnzg>)arguments));
            }
            return new yexnar(convert.Invoke(convertSite, BlobKeySites.ExportParameters.Target.Invoke(BlobKeySites.ExportParameters, privateKey, yexryu.qobowp(0) != 0)));
        }

        /// <summary>
        /// Exports the named container's key as a CSP blob and parses it with the byte-array
        /// constructor, so container keys go through the same reader as key files.
        /// </summary>
        public static yexnar muaate(string containerName)
        {
            if ((containerName == null ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
            {
                return null;
            }
            return new yexnar(CreateProvider(containerName).ExportCspBlob(yexryu.qobowp(0) != 0));
        }

        /// <summary>
        /// Opens the container through CspParameters; the provider type, flags and key number come
        /// from yexryu.qobowp, and KeyContainerName selects which container.
        /// </summary>
        private static System.Security.Cryptography.RSACryptoServiceProvider CreateProvider(string containerName)
        {
            return new System.Security.Cryptography.RSACryptoServiceProvider(new System.Security.Cryptography.CspParameters(yexryu.qobowp(0))
            {
                Flags = (System.Security.Cryptography.CspProviderFlags)yexryu.qobowp(0),
                KeyContainerName = containerName,
                KeyNumber = yexryu.qobowp(3)
            });
        }

        public yexnar() { }

        public yexnar(byte[] blob)
        {
            muaate(new System.IO.BinaryReader((System.IO.Stream)new System.IO.MemoryStream(blob)));
        }

        /// <summary>
        /// The finally block disposes the stream, subject to the null check, even when parsing
        /// throws.
        /// </summary>
        public yexnar(string path)
        {
            System.IO.FileStream fileStream = System.IO.File.OpenRead(path);
            try
            {
                muaate(new System.IO.BinaryReader((System.IO.Stream)fileStream));
            }
            finally
            {
                if ((fileStream == null ? yexryu.qobowp(0) : yexryu.qobowp(1)) == 0)
                {
                    ((System.IDisposable)fileStream).Dispose();
                }
            }
        }

        public yexnar(System.Security.Cryptography.RSAParameters parameters)
        {
            muaate(parameters);
        }

        /// <summary>
        /// Stores the parameter arrays as they are and clears reserved.
        /// </summary>
        public void muaate(System.Security.Cryptography.RSAParameters parameters)
        {
            reserved = null;
            exponent = parameters.Exponent;
            modulus = parameters.Modulus;
            prime1 = parameters.P;
            prime2 = parameters.Q;
            exponent1 = parameters.DP;
            exponent2 = parameters.DQ;
            coefficient = parameters.InverseQ;
            privateExponent = parameters.D;
        }

        /// <summary>
        /// Parses the blob layout that ExportCspBlob writes. The first two bytes and two 32-bit
        /// header values must equal constants, and any mismatch throws InvalidOperationException.
        /// An IOException raised while reading, including the EndOfStreamException of a truncated
        /// blob, is rethrown the same way with the original as inner. Fields are assigned in order,
        /// so a failure partway leaves the earlier fields with their new values.
        /// </summary>
        public void muaate(System.IO.BinaryReader reader)
        {
            try
            {
                reserved = null;
                if (reader.ReadByte() != yexryu.qobowp(8))
                {
                    throw new System.InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(76641), yexryu.qobowp(1714)));
                }
                if (reader.ReadByte() != yexryu.qobowp(3))
                {
                    throw new System.InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(76489), yexryu.qobowp(1715)));
                }
                // This 16-bit header field is read only to advance the reader and is not checked.
                reader.ReadUInt16();
                if ((int)reader.ReadUInt32() != yexryu.qobowp(1706))
                {
                    throw new System.InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(76543), yexryu.qobowp(1716)));
                }
                if ((int)reader.ReadUInt32() != yexryu.qobowp(1717))
                {
                    throw new System.InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(76442), yexryu.qobowp(1718)));
                }
                // Sizes the components that follow: byteLength and halfLength are this bit count
                // divided, with integer truncation, by two constants. The modulus and private
                // exponent use byteLength, and the primes, CRT exponents and coefficient use
                // halfLength.
                uint bitLength = reader.ReadUInt32();
                // Each component is taken from the reader by yexnbj.qwjktv with the length in its
                // second argument, in blob order. The exponent has a fixed length, independent of
                // bitLength.
                exponent = yexnbj.qwjktv(reader, yexryu.qobowp(5));
                int byteLength = (int)(bitLength / (uint)yexryu.qobowp(12));
                int halfLength = (int)(bitLength / (uint)yexryu.qobowp(35));
                modulus = yexnbj.qwjktv(reader, byteLength);
                prime1 = yexnbj.qwjktv(reader, halfLength);
                prime2 = yexnbj.qwjktv(reader, halfLength);
                exponent1 = yexnbj.qwjktv(reader, halfLength);
                exponent2 = yexnbj.qwjktv(reader, halfLength);
                coefficient = yexnbj.qwjktv(reader, halfLength);
                privateExponent = yexnbj.qwjktv(reader, byteLength);
            }
            catch (System.IO.IOException innerException)
            {
                throw new System.InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(76355), yexryu.qobowp(1719)), innerException);
            }
        }

        /// <summary>
        /// Copies the fields into RSAParameters and imports them into a new RSA from RSA.Create. If
        /// ImportParameters throws, for example on null or mismatched components, the RSA is
        /// disposed before the rethrow, so the caller never receives a half-built object. On
        /// success the caller owns the returned RSA.
        /// </summary>
        public System.Security.Cryptography.RSA muaate()
        {
            System.Security.Cryptography.RSAParameters parameters = default(System.Security.Cryptography.RSAParameters);
            parameters.Exponent = exponent;
            parameters.Modulus = modulus;
            parameters.P = prime1;
            parameters.Q = prime2;
            parameters.DP = exponent1;
            parameters.DQ = exponent2;
            parameters.InverseQ = coefficient;
            parameters.D = privateExponent;
            System.Security.Cryptography.RSA rsa = System.Security.Cryptography.RSA.Create();
            try
            {
                rsa.ImportParameters(parameters);
                return rsa;
            }
            catch
            {
                ((System.IDisposable)rsa).Dispose();
                throw;
            }
        }

        /// <summary>
        /// Static call-site cache used only by the path-and-password overload; each field is
        /// created on first use and then shared by all later calls.
        /// </summary>
        private static class FileKeySites
        {
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, bool, object>> ExportParameters;
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, System.Security.Cryptography.RSAParameters>> ConvertParameters;
        }

        /// <summary>
        /// The matching call-site cache for the byte-array overload, filled and reused in the same
        /// way.
        /// </summary>
        private static class BlobKeySites
        {
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, bool, object>> ExportParameters;
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, System.Security.Cryptography.RSAParameters>> ConvertParameters;
        }
    }
}
