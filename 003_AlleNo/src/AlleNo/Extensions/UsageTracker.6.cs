/*
 * Records when and how often the program runs by keeping a first-use time, a last-use time and a
 * use count in a DES-encrypted isolated-storage file. The constructor derives a store name from
 * the key and calls Update. Update holds a named mutex on that name so that processes sharing it
 * do not read and write the file at the same time. UpdateStore loads any existing file and stops
 * if it could not be decoded; otherwise it advances the data and rewrites the file.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
namespace AlleNo.Extensions
{
	internal sealed class UsageTracker
	{
		public bool IsCorrupted
		{
			get
			{
				return this.corrupted;
			}
		}

		public DateTime FirstUse
		{
			get
			{
				return this.data.FirstUse;
			}
		}

		public DateTime LastUse
		{
			get
			{
				return this.data.LastUse;
			}
		}

		public int UseCount
		{
			get
			{
				return this.data.UseCount;
			}
		}

		public UsageTracker(string key)
		{
			if (key == null)
			{
				throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(116237), maflmq.lhgaqa(955)));
			}
			this.data = new UsageTracker.UsageData();
			// The store name serves as the mutex name, the file name and the seed for the cipher
			// key.
			this.storeName = string.Format(maffyx.tirrdy(maflmp.lhgapx(116726), maflmq.lhgaqa(2178)), maffpo.kxbqrs(key));
			this.Update();
		}

		public void Update()
		{
			Mutex mutex = new Mutex(false, this.storeName);
			try
			{
				mutex.WaitOne();
				try
				{
					this.UpdateStore();
				}
				finally
				{
					mutex.ReleaseMutex();
				}
			}
			finally
			{
				if (mutex != null)
				{
					((IDisposable)mutex).Dispose();
				}
			}
		}

		private void UpdateStore()
		{
			IsolatedStorageFile isolatedStorageFile = this.OpenStore();
			try
			{
				// When there is no file, Refresh writes the constructor's defaults, with FirstUse
				// and LastUse set to the current time.
				if (isolatedStorageFile.FileExists(this.storeName))
				{
					this.Load(isolatedStorageFile);
					// An undecodable file is never overwritten, and data keeps its earlier value.
					if (this.IsCorrupted)
					{
						return;
					}
				}
				this.Refresh(isolatedStorageFile);
			}
			finally
			{
				if (isolatedStorageFile != null)
				{
					((IDisposable)isolatedStorageFile).Dispose();
				}
			}
		}

		private IsolatedStorageFile OpenStore()
		{
			IsolatedStorageFile result;
			try
			{
				result = IsolatedStorageFile.GetUserStoreForAssembly();
			}
			catch (Exception)
			{
				// If the per-user store cannot be opened, the tracker falls back to the
				// machine-wide store.
				result = IsolatedStorageFile.GetMachineStoreForAssembly();
			}
			return result;
		}

		private void Load(IsolatedStorageFile store)
		{
			try
			{
				this.data = UsageTracker.Read(this.storeName, store);
			}
			catch (IOException)
			{
				throw;
			}
			catch (Exception)
			{
				this.corrupted = true;
			}
		}

		private void Refresh(IsolatedStorageFile store)
		{
			this.Advance();
			this.Write(this.storeName, store);
		}

		private void Advance()
		{
			// Because this flag is static, the count rises once per process, however many
			// instances are made or how often Update runs.
			if (!UsageTracker.countedThisProcess)
			{
				this.data.UseCount++;
				UsageTracker.countedThisProcess = true;
			}
			// A LastUse before FirstUse, or either time in the future, leaves LastUse unchanged,
			// but Refresh still writes the data. For example, a stored LastUse of 10:00 read at
			// 09:00 stays 10:00.
			if (this.data.FirstUse.Ticks > this.data.LastUse.Ticks)
			{
				this.clockTampered = true;
				return;
			}
			DateTime utcNow = DateTime.UtcNow;
			if (this.data.FirstUse > utcNow || this.data.LastUse > utcNow)
			{
				this.clockTampered = true;
				return;
			}
			this.data.LastUse = utcNow;
		}

		private void Write(string name, IsolatedStorageFile store)
		{
			DESCryptoServiceProvider desc = UsageTracker.CreateCipher(name);
			// FileMode.Create truncates any existing file, so each write replaces the whole
			// record.
			using (IsolatedStorageFileStream isolatedStorageFileStream = new IsolatedStorageFileStream(name, FileMode.Create, FileAccess.ReadWrite, store))
			{
				using (CryptoStream cryptoStream = new CryptoStream(isolatedStorageFileStream, desc.CreateEncryptor(), CryptoStreamMode.Write))
				{
					BinaryWriter binaryWriter = new BinaryWriter(cryptoStream);
					binaryWriter.Write(this.data.FirstUse.ToBinary());
					binaryWriter.Write(this.data.LastUse.ToBinary());
					binaryWriter.Write(this.data.UseCount);
				}
			}
		}

		private static DESCryptoServiceProvider CreateCipher(string name)
		{
			DESCryptoServiceProvider desc = new DESCryptoServiceProvider();
			byte[] array = Encoding.ASCII.GetBytes(name);
			int newSize = desc.LegalKeySizes[0].MinSize / maflmq.lhgaqa(8);
			// The name's ASCII bytes are cut or zero-padded to the key length, and then each byte
			// is mixed with the first byte. The same array serves as both key and IV.
			Array.Resize<byte>(ref array, newSize);
			for (int num = 0; num < array.Length; num++)
			{
				array[num] = (byte)(maflmq.lhgaqa(5) * array[num] - maflmq.lhgaqa(4) * array[0]);
			}
			desc.Key = array;
			desc.IV = array;
			return desc;
		}

		private static UsageData Read(string name, IsolatedStorageFile store)
		{
			UsageData result = new UsageData();
			DESCryptoServiceProvider desc = UsageTracker.CreateCipher(name);
			using (IsolatedStorageFileStream isolatedStorageFileStream = new IsolatedStorageFileStream(name, FileMode.Open, FileAccess.Read, store))
			{
				using (CryptoStream cryptoStream = new CryptoStream(isolatedStorageFileStream, desc.CreateDecryptor(), CryptoStreamMode.Read))
				{
					BinaryReader binaryReader = new BinaryReader(cryptoStream);
					// Fields are read in the same order that Write stores them.
					result.FirstUse = DateTime.FromBinary(binaryReader.ReadInt64());
					result.LastUse = DateTime.FromBinary(binaryReader.ReadInt64());
					result.UseCount = binaryReader.ReadInt32();
				}
			}
			return result;
		}

		private UsageTracker.UsageData data;

		private string storeName;

		private bool corrupted;

		private bool clockTampered;

		private static bool countedThisProcess;

		private sealed class UsageData
		{
			public UsageData()
			{
				this.FirstUse = (this.LastUse = DateTime.UtcNow);
			}

			public DateTime FirstUse;

			public DateTime LastUse;

			public int UseCount;
		}
	}
}
