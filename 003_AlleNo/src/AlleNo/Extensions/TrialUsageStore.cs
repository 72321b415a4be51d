/*
 * Keeps a trial usage record of first use, last use and a use count in an isolated storage file,
 * encrypted with DES under a key built from the store name. The constructor derives that file name
 * and calls Synchronize. Synchronize holds a named mutex of the same name while it loads any
 * existing record, updates it and writes it back. A record that fails to decode sets IsCorrupt and
 * is not rewritten.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace AlleNo.Extensions {
	internal sealed class TrialUsageStore {
		private UsageRecord record;

		private string storeName;

		private bool isCorrupt;

		private bool isTampered;

		/// <summary>
		/// Static, so the count rises once per process, not once per instance or per store name: a
		/// second store opened in the same process is not incremented.
		/// </summary>
		private static bool usageCounted;

		public bool IsCorrupt {
			get {
				return isCorrupt;
			}
		}

		public DateTime FirstUse {
			get {
				return record.FirstUse;
			}
		}

		public DateTime LastUse {
			get {
				return record.LastUse;
			}
		}

		public int UsageCount {
			get {
				return record.UsageCount;
			}
		}

		public TrialUsageStore(string name) {
			if (name == null) {
				throw new ArgumentNullException(fkgjxv.ueyice(fkgozf.fmodpk(117044), fkgozg.fmodpn(1157)));
			}
			record = new UsageRecord { };
			storeName = string.Format(fkgjxv.ueyice(fkgozf.fmodpk(117071), fkgozg.fmodpn(2208)), fkgjoj.ahjdhv(name));
			this.Synchronize();
		}

		public void Synchronize() {
			// The name is shared across processes, so each one reads and writes the file in turn;
			// WaitOne blocks without a timeout.
			var mutex = new Mutex(false, storeName);
			try {
				mutex.WaitOne();
				try {
					this.LoadAndUpdate();
				} finally {
					mutex.ReleaseMutex();
				}
			} finally {
				if (mutex != null) {
					((IDisposable)mutex).Dispose();
				}
			}
		}

		private void LoadAndUpdate() {
			var store = this.GetStore();
			try {
				if (store.FileExists(storeName)) {
					this.Read(store);
					if (IsCorrupt) {
						return;
					}
				}
				this.UpdateAndSave(store);
			} finally {
				if (store != null) {
					((IDisposable)store).Dispose();
				}
			}
		}

		/// <summary>
		/// Any failure to open the user-scoped store falls back to the machine-scoped one.
		/// </summary>
		private IsolatedStorageFile GetStore() {
			try {
				return IsolatedStorageFile.GetUserStoreForAssembly();
			} catch (Exception) {
				return IsolatedStorageFile.GetMachineStoreForAssembly();
			}
		}

		private void Read(IsolatedStorageFile store) {
			try {
				record = ReadRecord(storeName, store);
			} catch (IOException) {
				throw;
			} catch (Exception) {
				isCorrupt = true;
			}
		}

		private void UpdateAndSave(IsolatedStorageFile store) {
			this.Update();
			this.Write(storeName, store);
		}

		private void Update() {
			if (!usageCounted) {
				record.UsageCount++;
				usageCounted = true;
			}
			// A record whose times run backwards, or lie in the future, keeps its old LastUse,
			// though UpdateAndSave still writes it with the new count.
			if (record.FirstUse.Ticks > record.LastUse.Ticks) {
				isTampered = true;
				return;
			}
			var now = DateTime.UtcNow;
			if (record.FirstUse > now || record.LastUse > now) {
				isTampered = true;
				return;
			}
			record.LastUse = now;
		}

		private void Write(string name, IsolatedStorageFile store) {
			var cipher = CreateCipher(name);
			// OpenOrCreate does not truncate, but every record encrypts to the same length, so the
			// old content is fully overwritten.
			var stream = new IsolatedStorageFileStream(name, FileMode.OpenOrCreate, FileAccess.ReadWrite, store);
			try {
				var crypto = new CryptoStream(stream, cipher.CreateEncryptor(), CryptoStreamMode.Write);
				try {
					var writer = new BinaryWriter(crypto);
					writer.Write(record.FirstUse.ToBinary());
					writer.Write(record.LastUse.ToBinary());
					writer.Write(record.UsageCount);
				} finally {
					if (crypto != null) {
						((IDisposable)crypto).Dispose();
					}
				}
			} finally {
				if (stream != null) {
					((IDisposable)stream).Dispose();
				}
			}
		}

		private static DESCryptoServiceProvider CreateCipher(string name) {
			var des = new DESCryptoServiceProvider();
			byte[] bytes = Encoding.ASCII.GetBytes(name);
			// DES takes the smallest legal key size, 8 bytes, so the name bytes are truncated or
			// zero-padded to 8.
			int keyLength = des.LegalKeySizes[0].MinSize / 8;
			Array.Resize<byte>(ref bytes, keyLength);
			des.IV = bytes;
			// bytes[0] is replaced on the first pass, so later bytes are computed from its new
			// value; byte arithmetic wraps modulo 256.
			for (int i = 0; i < bytes.Length; i++) {
				bytes[i] = (byte)((fkgozg.fmodpn(5) * bytes[i]) - (fkgozg.fmodpn(4) * bytes[0]));
			}
			des.Key = bytes;
			return des;
		}

		private static UsageRecord ReadRecord(string name, IsolatedStorageFile store) {
			var result = new UsageRecord { };
			var cipher = CreateCipher(name);
			var stream = new IsolatedStorageFileStream(name, FileMode.Open, FileAccess.Read, store);
			try {
				var crypto = new CryptoStream(stream, cipher.CreateDecryptor(), CryptoStreamMode.Read);
				try {
					var reader = new BinaryReader(crypto);
					// Fields are read in the order Write stores them: two Int64 times, then an
					// Int32 count.
					result.FirstUse = DateTime.FromBinary(reader.ReadInt64());
					result.LastUse = DateTime.FromBinary(reader.ReadInt64());
					result.UsageCount = reader.ReadInt32();
				} finally {
					if (crypto != null) {
						((IDisposable)crypto).Dispose();
					}
				}
			} finally {
				if (stream != null) {
					((IDisposable)stream).Dispose();
				}
			}
			return result;
		}

		private sealed class UsageRecord {
			public DateTime FirstUse;

			public DateTime LastUse;

			public int UsageCount;

			/// <summary>
			/// A new record starts with both times at now and a count of 0, which becomes 1 on the
			/// first Update.
			/// </summary>
			public UsageRecord() {
				FirstUse = LastUse = DateTime.UtcNow;
			}
		}
	}
}
