/*
 * Loads an RSA private key from a machine key container, from a password-protected certificate
 * file or byte array, or from a raw private key blob. Every source ends as a blob that Read checks
 * and splits into key fields. ToRsa rebuilds an RSA object from those fields.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace AlleNo.Extensions
{
	internal sealed class StrongNameKeyPair
	{
		private byte[] publicKey;

		private byte[] exponent;

		private byte[] modulus;

		private byte[] p;

		private byte[] q;

		private byte[] dp;

		private byte[] dq;

		private byte[] inverseQ;

		private byte[] d;

		/// <summary>
		/// A non-empty container name takes precedence over keyFile. If neither is given, FromFile
		/// returns null, so Load returns null rather than throwing.
		/// </summary>
		public static StrongNameKeyPair Load(string containerName, string keyFile, string password)
		{
			try
			{
				if (!string.IsNullOrEmpty(containerName))
				{
					return FromContainer(containerName);
				}
				return FromFile(keyFile, password);
			}
			catch (Exception ex)
			{
				// Every failure, including Read's header checks, reaches callers as one exception
				// type, with the cause kept as the inner exception.
				throw new InvalidOperationException("Load failed", ex);
			}
		}

		public static StrongNameKeyPair FromFile(string path, string password)
		{
			if (!string.IsNullOrEmpty(path))
			{
				// Any non-null password, even an empty one, takes the certificate route; only a
				// null password reads the file as a raw key blob.
				if (password != null)
				{
					X509Certificate2 x509Certificate = new X509Certificate2();
					// Exportable is required so that ExportCspBlob below can include the private
					// parameters.
					x509Certificate.Import(path, password, X509KeyStorageFlags.Exportable);
					if (!(x509Certificate.PrivateKey is RSACryptoServiceProvider rSACryptoServiceProvider))
					{
						throw new ArgumentException("Not an RSA certificate", "certFile");
					}
					return new StrongNameKeyPair(rSACryptoServiceProvider.ExportCspBlob(includePrivateParameters: true));
				}
				return new StrongNameKeyPair(path);
			}
			return null;
		}

		public static StrongNameKeyPair FromBytes(byte[] data, string password)
		{
			// Null or empty data returns null; otherwise the same password rule as FromFile
			// applies.
			if (data != null && data.Length != 0)
			{
				if (password != null)
				{
					X509Certificate2 x509Certificate = new X509Certificate2();
					x509Certificate.Import(data, password, X509KeyStorageFlags.Exportable);
					if (!(x509Certificate.PrivateKey is RSACryptoServiceProvider rSACryptoServiceProvider))
					{
						throw new ArgumentException("Not an RSA certificate", "certFile");
					}
					return new StrongNameKeyPair(rSACryptoServiceProvider.ExportCspBlob(includePrivateParameters: true));
				}
				return new StrongNameKeyPair(data);
			}
			return null;
		}

		public static StrongNameKeyPair FromContainer(string containerName)
		{
			if (containerName == null)
			{
				return null;
			}
			return new StrongNameKeyPair(OpenContainer(containerName).ExportCspBlob(includePrivateParameters: true));
		}

		private static RSACryptoServiceProvider OpenContainer(string containerName)
		{
			// The key is looked up in the machine key store, not the current user's store.
			return new RSACryptoServiceProvider(new CspParameters(1)
			{
				Flags = CspProviderFlags.UseMachineKeyStore,
				KeyContainerName = containerName,
				KeyNumber = 2
			});
		}

		public StrongNameKeyPair()
		{
		}

		public StrongNameKeyPair(byte[] data)
		{
			Read(new BinaryReader(new MemoryStream(data)));
		}

		public StrongNameKeyPair(string path)
		{
			using (FileStream fileStream = File.OpenRead(path))
			{
				Read(new BinaryReader(fileStream));
			}
		}

		public void Read(BinaryReader reader)
		{
			try
			{
				publicKey = null;
				byte b = reader.ReadByte();
				// The header is checked in order: type byte 7, version byte 2, a skipped ushort,
				// the algorithm id and the magic value. Any mismatch throws before a key field is
				// read.
				if (b != 7)
				{
					throw new InvalidOperationException("expected PrivateKeyBlob (0x7)");
				}
				byte b2 = reader.ReadByte();
				if (b2 != 2)
				{
					throw new InvalidOperationException("expected CUR_BLOB_VERSION");
				}
				reader.ReadUInt16();
				if (reader.ReadUInt32() != (uint)gfviii.cnjjhw(1118))
				{
					throw new InvalidOperationException("expected CALG_RSA_KEYX");
				}
				if (reader.ReadUInt32() != 843141970)
				{
					throw new InvalidOperationException("expected RSA2");
				}
				// Both field lengths come from this value: modulus and d use num2, and the five
				// prime and CRT fields use num3. The reads follow the blob's order, so reordering
				// them would misassign fields.
				uint num = reader.ReadUInt32();
				exponent = gfvfyd.hhcmal(reader, gfviii.cnjjhw(6));
				int num2 = (int)(num / (uint)gfviii.cnjjhw(12));
				int num3 = (int)(num / (uint)gfviii.cnjjhw(36));
				modulus = gfvfyd.hhcmal(reader, num2);
				p = gfvfyd.hhcmal(reader, num3);
				q = gfvfyd.hhcmal(reader, num3);
				dp = gfvfyd.hhcmal(reader, num3);
				dq = gfvfyd.hhcmal(reader, num3);
				inverseQ = gfvfyd.hhcmal(reader, num3);
				d = gfvfyd.hhcmal(reader, num2);
			}
			catch (IOException e)
			{
				// Running out of data raises an IOException here, which is rewrapped. The
				// InvalidOperationExceptions thrown above pass through unchanged.
				throw new InvalidOperationException(gfvgif.fmuscf(gfviil.cnjjig("", 62167), gfviii.cnjjhw(1133)), e);
			}
		}

		public RSA ToRsa()
		{
			RSAParameters parameters = new RSAParameters
			{
				Exponent = exponent
			};
			parameters.Modulus = modulus;
			parameters.P = p;
			parameters.Q = q;
			parameters.DP = dp;
			parameters.DQ = dq;
			parameters.InverseQ = inverseQ;
			parameters.D = d;
			// On success the caller owns the returned provider and must dispose it. If
			// ImportParameters rejects the fields, the provider is disposed before the exception
			// is rethrown.
			RSACryptoServiceProvider rSACryptoServiceProvider = new RSACryptoServiceProvider();
			try
			{
				rSACryptoServiceProvider.ImportParameters(parameters);
				return rSACryptoServiceProvider;
			}
			catch
			{
				((IDisposable)rSACryptoServiceProvider).Dispose();
				throw;
			}
		}
	}
}
