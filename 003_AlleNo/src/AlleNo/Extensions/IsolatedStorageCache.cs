/*
 * Keeps one string per identifier in an isolated-storage file, stored as a binary timestamp, a
 * byte length and the payload bytes. Write puts the current time before the data. ReadData reads
 * that time back and returns null once the entry is older than the given age. TryRead decrypts
 * what ReadData returns with the cipher and a key from EncryptionKey or, when that is empty, from
 * FileName, then decodes it as UTF-8.
 */
namespace AlleNo.Extensions
{
    internal sealed class IsolatedStorageCache
    {
        private qqynuv cipher;
        private string identifier;
        private string fileName;
        private System.Nullable<System.DateTime> lastTimestamp;
        private string encryptionKey;

        public string FileName
        {
            get
            {
                return fileName;
            }
        }

        public string EncryptionKey
        {
            get
            {
                return encryptionKey;
            }

            set
            {
                encryptionKey = value;
            }
        }

        public IsolatedStorageCache(string identifier)
        {
            cipher = new qqynuv();
            this.identifier = identifier;
            fileName = string.Format(qqyoen.nqiuyv(qqytdy.bvtfwe(100302), qqytdz.bvtfwh(2205)), qqynvb.uooliy(identifier));
        }

        public bool TryRead(System.TimeSpan maxAge, out string value)
        {
            bool result = default;
            value = null;

            // Any failure, such as a missing file or a decryption error, is swallowed here,
            // leaving result false and value null.
            try
            {
                byte[] data = ReadData(maxAge);
                if (data != null)
                {
                    byte[] decrypted = cipher.ooxwyk(data, GetKeyBytes());
                    value = System.Text.Encoding.UTF8.GetString(decrypted);
                    result = true;
                }
            }
            catch (System.Exception)
            {
            }

            return result;
        }

        private System.IO.IsolatedStorage.IsolatedStorageFile GetStore()
        {
            try
            {
                // The machine-scoped store is used only when the user store cannot be obtained.
                return System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForAssembly();
            }
            catch (System.Exception)
            {
                return System.IO.IsolatedStorage.IsolatedStorageFile.GetMachineStoreForAssembly();
            }
        }

        private byte[] GetKeyBytes()
        {
            string key = EncryptionKey;
            // With no key set, the file name serves as the key, so an entry decrypts only under
            // the same key choice it was encrypted with.
            if (string.IsNullOrEmpty(key))
            {
                key = FileName;
            }

            return qqynvb.uooljv(key);
        }

        private void Write(byte[] data)
        {
            lock (syncRoot)
            {
                using (System.IO.IsolatedStorage.IsolatedStorageFile store = GetStore())
                using (System.IO.IsolatedStorage.IsolatedStorageFileStream stream = new System.IO.IsolatedStorage.IsolatedStorageFileStream(FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, store))
                {
                    System.DateTime now = System.DateTime.Now;
                    System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
                    // The layout is an 8-byte ToBinary time, a 4-byte length, then the bytes;
                    // ReadData reads them in this order.
                    writer.Write(now.ToBinary());
                    writer.Write(data.Length);
                    writer.Write(data);
                    lastTimestamp = now;
                }
            }
        }

        private byte[] ReadData(System.TimeSpan maxAge)
        {
            System.DateTime timestamp = default;
            lock (syncRoot)
            {
                using (System.IO.IsolatedStorage.IsolatedStorageFile store = GetStore())
                using (System.IO.IsolatedStorage.IsolatedStorageFileStream stream = new System.IO.IsolatedStorage.IsolatedStorageFileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, store))
                {
                    System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
                    timestamp = System.DateTime.FromBinary(reader.ReadInt64());
                    lastTimestamp = timestamp;
                    // For example, with maxAge of 10 minutes, an entry written 11 minutes ago
                    // returns null, though lastTimestamp is still updated.
                    if (System.DateTime.Now - timestamp > maxAge)
                    {
                        return null;
                    }

                    int length = reader.ReadInt32();
                    return reader.ReadBytes(length);
                }
            }
        }

        /// <summary>
        /// Because this field is static, the lock serializes file access across every instance, not
        /// just those sharing a file.
        /// </summary>
        private static object syncRoot = new object();
    }
}
