/*
 * Keeps a per-name usage record (first use, last use and a use count) in isolated storage,
 * encrypted with DES under a key and IV derived from the store name. The constructor builds the
 * store name and calls Update, which holds a named mutex while UpdateStore loads any existing file
 * and then writes back a touched record. Load leaves the stored file alone when it cannot be
 * decoded. Touch changes the count only while the static countedThisProcess allows it, and leaves
 * LastUse alone when the stored times are out of order or in the future.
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
		private sealed class UsageRecord
		{
			public DateTime FirstUse;
			public DateTime LastUse;
			public int UseCount;
			public UsageRecord()
			{
				FirstUse = (LastUse = DateTime.UtcNow);
			}
		}
		/// <summary>
		/// Starts as a fresh record stamped with the current time, so a missing or unreadable file
		/// still yields valid FirstUse and LastUse values.
		/// </summary>
		private UsageRecord record;
		private string storeName;
		private bool isCorrupt;
		private bool clockTampered;
		/// <summary>
		/// Static, so the flag is shared by every tracker in the process, whatever its name.
		/// </summary>
		private static bool countedThisProcess;
		public bool IsCorrupt => isCorrupt;
		public DateTime FirstUse => record.FirstUse;
		public DateTime LastUse => record.LastUse;
		public int UseCount => record.UseCount;
		public UsageTracker(string name)
		{
			if (name == null)
			{
				throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("未聸獴䥶吸娺䩼夾", 62925), gfviii.cnjjhw(1381)));
			}
			record = new UsageRecord();
			storeName = string.Format(gfvgif.fmuscf(gfviil.cnjjig("䣔廆䛮㧐横兒夞娠奈偱夾 ", 58827), gfviii.cnjjhw(1521)), gfvfyd.hhcmat(name));
			Update();
		}
		public void Update()
		{
			// The mutex is named after the store file, so trackers in other processes using the
			// same name wait here instead of reading or writing the file at the same time.
			Mutex mutex = new Mutex(gfviii.cnjjhw(1) != 0, storeName);
			try
			{
				mutex.WaitOne();
				try
				{
					UpdateStore();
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
			IsolatedStorageFile store = GetStore();
			try
			{
				if (store.FileExists(storeName))
				{
					Load(store);
					if (IsCorrupt)
					{
						// Returning before Save keeps an unreadable file from being overwritten
						// with a fresh record.
						return;
					}
				}
				Save(store);
			}
			finally
			{
				if (store != null)
				{
					((IDisposable)store).Dispose();
				}
			}
		}
		private IsolatedStorageFile GetStore()
		{
			try
			{
				return IsolatedStorageFile.GetUserStoreForAssembly();
			}
			catch (Exception)
			{
				// Any failure to open the per-user store falls back to the machine-wide store for
				// the assembly.
				return IsolatedStorageFile.GetMachineStoreForAssembly();
			}
		}
		private void Load(IsolatedStorageFile store)
		{
			try
			{
				record = Read(storeName, store);
			}
			catch (IOException)
			{
				// IO failures propagate out of Update; every other exception, such as a decryption
				// error, only sets isCorrupt and leaves record unchanged.
				throw;
			}
			catch (Exception)
			{
				isCorrupt = gfviii.cnjjhw(0) != 0;
			}
		}
		private void Save(IsolatedStorageFile store)
		{
			Touch();
			Write(storeName, store);
		}
		private void Touch()
		{
			if (!countedThisProcess)
			{
				record.UseCount = record.UseCount + gfviii.cnjjhw(0);
				countedThisProcess = gfviii.cnjjhw(0) != 0;
			}
			long firstTicks = record.FirstUse.Ticks;
			long lastTicks = record.LastUse.Ticks;
			// A stored FirstUse later than LastUse, or either time later than now, skips the
			// LastUse update. For example, a LastUse stored for tomorrow stays in place today, but
			// any change to the count is still saved.
			if (firstTicks > lastTicks)
			{
				clockTampered = gfviii.cnjjhw(0) != 0;
				return;
			}
			DateTime now = DateTime.UtcNow;
			if (record.FirstUse > now || record.LastUse > now)
			{
				clockTampered = gfviii.cnjjhw(0) != 0;
				return;
			}
			record.LastUse = now;
		}
		private void Write(string name, IsolatedStorageFile store)
		{
			DESCryptoServiceProvider dESCryptoServiceProvider = CreateCipher(name);
			IsolatedStorageFileStream stream = new IsolatedStorageFileStream(name, (FileMode)gfviii.cnjjhw(4), (FileAccess)gfviii.cnjjhw(5), store);
			try
			{
				CryptoStream cryptoStream = new CryptoStream(stream, dESCryptoServiceProvider.CreateEncryptor(), (CryptoStreamMode)gfviii.cnjjhw(0));
				try
				{
					BinaryWriter binaryWriter = new BinaryWriter(cryptoStream);
					// Each time field is an 8-byte ToBinary value that keeps its DateTimeKind,
					// followed by the 4-byte count; Read must use the same order.
					binaryWriter.Write(record.FirstUse.ToBinary());
					binaryWriter.Write(record.LastUse.ToBinary());
					binaryWriter.Write(record.UseCount);
				}
				finally
				{
					if (cryptoStream != null)
					{
						((IDisposable)cryptoStream).Dispose();
					}
				}
			}
			finally
			{
				if (stream != null)
				{
					((IDisposable)stream).Dispose();
				}
			}
		}
		private static DESCryptoServiceProvider CreateCipher(string name)
		{
			DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
			// Characters outside ASCII become '?', and Array.Resize truncates the bytes or pads
			// them with zeros to the computed length.
			byte[] array = Encoding.ASCII.GetBytes(name);
			int num = dESCryptoServiceProvider.LegalKeySizes[gfviii.cnjjhw(1)].MinSize / gfviii.cnjjhw(12);
			Array.Resize(ref array, num);
			// The IV takes the array before the loop mixes it, so only the key gets the
			// transformed bytes.
			dESCryptoServiceProvider.IV = array;
			int num2 = gfviii.cnjjhw(1);
			while (num2 < array.Length)
			{
				array[num2] = (byte)(gfviii.cnjjhw(4) * array[num2] - gfviii.cnjjhw(3) * array[gfviii.cnjjhw(1)]);
				num2 += gfviii.cnjjhw(0);
			}
			// Read and Write each rebuild the cipher from the same store name, so a file decrypts
			// only under the name it was written with.
			dESCryptoServiceProvider.Key = array;
			return dESCryptoServiceProvider;
		}
		private static UsageRecord Read(string name, IsolatedStorageFile store)
		{
			// The stored values are read into a new record, so the caller's record is replaced
			// only after all three values have been read.
			UsageRecord usageRecord = new UsageRecord();
			DESCryptoServiceProvider dESCryptoServiceProvider = CreateCipher(name);
			IsolatedStorageFileStream stream = new IsolatedStorageFileStream(name, (FileMode)gfviii.cnjjhw(5), (FileAccess)gfviii.cnjjhw(0), store);
			try
			{
				CryptoStream cryptoStream = new CryptoStream(stream, dESCryptoServiceProvider.CreateDecryptor(), (CryptoStreamMode)gfviii.cnjjhw(1));
				try
				{
					BinaryReader binaryReader = new BinaryReader(cryptoStream);
					usageRecord.FirstUse = DateTime.FromBinary(binaryReader.ReadInt64());
					usageRecord.LastUse = DateTime.FromBinary(binaryReader.ReadInt64());
					usageRecord.UseCount = binaryReader.ReadInt32();
				}
				finally
				{
					if (cryptoStream != null)
					{
						((IDisposable)cryptoStream).Dispose();
					}
				}
			}
			finally
			{
				if (stream != null)
				{
					((IDisposable)stream).Dispose();
				}
			}
			return usageRecord;
		}
	}
}
