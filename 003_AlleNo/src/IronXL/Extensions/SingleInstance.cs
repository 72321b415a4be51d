/*
 * Keeps a small encrypted record in isolated storage, holding two UTC timestamps and a counter,
 * under a file name built from the caller's identifier. The constructor builds that name and calls
 * Enforce, which takes a system-wide named mutex of the same name and then runs EnforceCore.
 * EnforceCore loads any existing record, and writes an updated record back unless the load failed.
 * The same name also seeds the DES key and IV, so reading and writing only agree when they use the
 * same identifier.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.IO;
using System.IO.IsolatedStorage;

namespace IronXL.Extensions
{
    /// <summary>
    /// Keeps encrypted usage dates and a run count in isolated storage.
    /// </summary>
    internal sealed class SingleInstance
    {
        /// <summary>
        /// Stored record. A new instance has both dates set to one shared current UTC time and a
        /// count of zero, which is what gets written when no file exists yet.
        /// </summary>
        private sealed class EditionInfo
        {
            public DateTime LastModifiedDate;

            public DateTime ExpirationDate;

            public int BetaUsersCount;

            public EditionInfo()
            {
                LastModifiedDate = ExpirationDate = DateTime.UtcNow;
            }

        }

        private EditionInfo _info;

        private string _hash;

        private bool _incorrectDate;

        private bool _isDateSaved;

        /// <summary>
        /// Static, so it is shared by every instance in the process: the counter is raised at most
        /// once per process, however many times Enforce runs.
        /// </summary>
        private static bool _isDateFromSystem;

        /// <summary>
        /// Gets a value indicating whether the hash file state is incorrect.
        /// </summary>
        public bool IsHashFileStateIncorrect => _incorrectDate;

        /// <summary>
        /// Gets the LastModified date of the hash file.
        /// </summary>
        public DateTime LastModified => _info.LastModifiedDate;

        /// <summary>
        /// Gets the expiration date of the hash file.
        /// </summary>
        public DateTime ExpirationDate => _info.ExpirationDate;

        /// <summary>
        /// Gets the count of beta users.
        /// </summary>
        public int BetaUsersCount => _info.BetaUsersCount;

        /// <summary>
        /// Initializes a new instance of the SingleInstance class specifying singleInstanceId.
        /// </summary>
        /// <param name="singleInstanceId">Identifier of the stored record; programs with the same identifier share it and access it one at a time.</param>
        public SingleInstance(string singleInstanceId)
        {
            if (singleInstanceId == null)
            {
                throw new ArgumentNullException(nameof(singleInstanceId));
            }

            _info = new EditionInfo();
            // This one string serves as the storage file name, the mutex name and the cipher key
            // source.
            _hash = string.Format("RZIA_{0}.cf", hknyzm.qmcenw(singleInstanceId));
            Enforce();
        }

        /// <summary>
        /// Reads and updates the stored record while holding a named mutex.
        /// </summary>
        public void Enforce()
        {
            // A named mutex is visible across processes, so only one process at a time reads and
            // rewrites the file for a given name. WaitOne has no timeout.
            using (Mutex mutex = new Mutex(initiallyOwned: false, _hash))
            {
                mutex.WaitOne();
                try
                {
                    EnforceCore();
                }
                finally
                {
                    mutex.ReleaseMutex();
                }
            }
        }

        private void EnforceCore()
        {
            using IsolatedStorageFile isolatedStorageFile = GetStorageFile();
            if (isolatedStorageFile.FileExists(_hash))
            {
                RetrieveHash(isolatedStorageFile);
                // An unreadable record is left on disk untouched and is not overwritten.
                if (_incorrectDate)
                {
                    return;
                }
            }
            StoreHash(isolatedStorageFile);
        }

        private IsolatedStorageFile GetStorageFile()
        {
            try
            {
                return IsolatedStorageFile.GetUserStoreForAssembly();
            }
            catch (Exception)
            {
                // Any failure to open the per-user store falls back to the machine-wide store.
                return IsolatedStorageFile.GetMachineStoreForAssembly();
            }
        }

        private void RetrieveHash(IsolatedStorageFile storage)
        {
            try
            {
                _info = ReadData(_hash, storage);
            }
            catch (IOException)
            {
                // EndOfStreamException derives from IOException, so a truncated file propagates
                // out of Enforce. Decryption errors reach the general catch and set the flag
                // instead.
                throw;
            }
            catch (Exception)
            {
                _incorrectDate = true;
            }
        }

        private void StoreHash(IsolatedStorageFile storage)
        {
            SetInstallDate();
            WriteData(_hash, storage);
        }

        private void SetInstallDate()
        {
            if (!_isDateFromSystem)
            {
                _info.BetaUsersCount++;
                _isDateFromSystem = true;
            }
            // If the first date is later than the second, as with 500 ticks against 400, both
            // dates are left unchanged.
            long ticks = _info.LastModifiedDate.Ticks;
            long ticks2 = _info.ExpirationDate.Ticks;
            if (ticks > ticks2)
            {
                _isDateSaved = true;
                return;
            }
            DateTime utcNow = DateTime.UtcNow;
            // A stored date later than the current clock also freezes both dates. Otherwise only
            // ExpirationDate advances to now, and LastModifiedDate keeps its first-write value.
            if (_info.LastModifiedDate > utcNow || _info.ExpirationDate > utcNow)
            {
                _isDateSaved = true;
                return;
            }
            _info.ExpirationDate = utcNow;
        }

        private void WriteData(string key, IsolatedStorageFile storage)
        {
            DESCryptoServiceProvider cryptoProvider = GetCryptoProvider(key);
            using IsolatedStorageFileStream stream = new IsolatedStorageFileStream(key, FileMode.OpenOrCreate, FileAccess.Write, storage);
            using CryptoStream value = new CryptoStream(stream, cryptoProvider.CreateEncryptor(), CryptoStreamMode.Write);
            using BinaryWriter binaryWriter = new BinaryWriter(value);
            binaryWriter.Write(_info.LastModifiedDate.ToBinary());
            binaryWriter.Write(_info.ExpirationDate.ToBinary());
            binaryWriter.Write(_info.BetaUsersCount);
        }

        private static DESCryptoServiceProvider GetCryptoProvider(string keyString)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(keyString);
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            // For DES the smallest legal key is 64 bits, so the name's ASCII bytes are cut to 8.
            int keySize = cryptoProvider.LegalKeySizes[0].MinSize / 8;
            Array.Resize(ref bytes, keySize);
            cryptoProvider.IV = bytes;
            for (int i = 0; i < bytes.Length; i++)
            {
                // bytes[0] maps to itself (3b−2b), so later bytes use the original first byte. For
                // example, with b0=10 and b1=20, b1 becomes 40. Results wrap modulo 256.
                bytes[i] = (byte)(3 * bytes[i] - 2 * bytes[0]);
            }
            cryptoProvider.Key = bytes;
            return cryptoProvider;
        }

        private static EditionInfo ReadData(string key, IsolatedStorageFile storage)
        {
            EditionInfo info = new EditionInfo();
            DESCryptoServiceProvider cryptoProvider = GetCryptoProvider(key);
            using IsolatedStorageFileStream stream = new IsolatedStorageFileStream(key, FileMode.Open, FileAccess.Read, storage);
            using CryptoStream value = new CryptoStream(stream, cryptoProvider.CreateDecryptor(), CryptoStreamMode.Read);
            BinaryReader binaryReader = new BinaryReader(value);
            // Fields are read in the same order WriteData writes them.
            info.LastModifiedDate = DateTime.FromBinary(binaryReader.ReadInt64());
            info.ExpirationDate = DateTime.FromBinary(binaryReader.ReadInt64());
            info.BetaUsersCount = binaryReader.ReadInt32();
            return info;
        }
    }
}
