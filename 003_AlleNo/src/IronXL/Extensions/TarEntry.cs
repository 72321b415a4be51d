/*
 * Describes one tar archive entry by wrapping a TarHeader, plus an optional path on the local
 * disk. An entry comes from parsing a raw header buffer, cloning an existing header, naming it
 * through NameTarHeader, or reading a file or directory through GetFileTarHeader, which also
 * records the local path. Most properties pass straight through to the header. Equality and
 * hashing use only Name. When a local path is set, IsDirectory and GetDirectoryEntries answer from
 * the file system.
 */
using System;
using System.IO;

namespace IronXL.Extensions
{
    internal sealed class TarEntry
    {
        /// <summary>
        /// Only GetFileTarHeader and Clone set this, so entries built from buffers, headers or
        /// names keep it null.
        /// </summary>
        private string localPath;
        private TarHeader header;
        /// <summary>
        /// Used by the factory methods and Clone, which fill in the header afterwards.
        /// </summary>
        private TarEntry()
        {
            header = new TarHeader();
        }
        public TarEntry(byte[] headerBuffer)
        {
            header = new TarHeader();
            header.ParseBuffer(headerBuffer);
        }
        public TarEntry(TarHeader source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(StringTable.Get(198805));
            }
            // Stores a clone of source instead of source itself, so later changes through this
            // entry go to its own header object.
            header = (TarHeader)source.Clone();
        }
        /// <summary>
        /// Copies localPath and clones the header. The Name assignment writes the same name again,
        /// this time into the cloned header.
        /// </summary>
        public object Clone()
        {
            return new TarEntry
            {
                localPath = localPath,
                header = (TarHeader)header.Clone(),
                Name = Name
            };
        }
        public static TarEntry CreateTarEntry(string name)
        {
            TarEntry a = new TarEntry();
            NameTarHeader(a.header, name);
            return a;
        }
        public static TarEntry CreateEntryFromFile(string fileName)
        {
            TarEntry a = new TarEntry();
            a.GetFileTarHeader(a.header, fileName);
            return a;
        }
        /// <summary>
        /// Two entries are equal when their Name strings match, whatever their other header fields
        /// hold. GetHashCode below also uses Name, so the two stay consistent.
        /// </summary>
        public override bool Equals(object obj)
        {
            TarEntry a = obj as TarEntry;
            if (a != null)
            {
                return Name.Equals(a.Name);
            }
            return NumberTable.Get(1) != 0;
        }
        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }
        /// <summary>
        /// A plain prefix test on names. For example, "dir/" is a prefix of "dir/a.txt", so the
        /// result is true.
        /// </summary>
        public bool IsDescendent(TarEntry toTest)
        {
            if (toTest == null)
            {
                throw new ArgumentNullException(StringTable.Get(198802));
            }
            return toTest.Name.StartsWith(Name, (StringComparison)NumberTable.Get(5));
        }
        public TarHeader Header
        {
            get
            {
                return header;
            }
        }
        public string Name
        {
            get
            {
                return header.Name;
            }
            set
            {
                header.Name = value;
            }
        }
        public int UserId
        {
            get
            {
                return header.UserId;
            }
            set
            {
                header.UserId = value;
            }
        }
        public int GroupId
        {
            get
            {
                return header.GroupId;
            }
            set
            {
                header.GroupId = value;
            }
        }
        public string UserName
        {
            get
            {
                return header.UserName;
            }
            set
            {
                header.UserName = value;
            }
        }
        public string GroupName
        {
            get
            {
                return header.GroupName;
            }
            set
            {
                header.GroupName = value;
            }
        }
        /// <summary>
        /// The second parameter is stored as the group id.
        /// </summary>
        public void SetIds(int userId, int a)
        {
            UserId = userId;
            GroupId = a;
        }
        public void SetNames(string userName, string a)
        {
            UserName = userName;
            GroupName = a;
        }
        public DateTime ModTime
        {
            get
            {
                return header.ModTime;
            }
            set
            {
                header.ModTime = value;
            }
        }
        public string LocalPath
        {
            get
            {
                return localPath;
            }
        }
        public long Size
        {
            get
            {
                return header.Size;
            }
            set
            {
                header.Size = value;
            }
        }
        /// <summary>
        /// If the entry came from disk, the file system decides. Otherwise the header's type flag
        /// or a trailing name suffix decides.
        /// </summary>
        public bool IsDirectory
        {
            get
            {
                if (localPath != null)
                {
                    return Directory.Exists(localPath);
                }
                if (header != null && (header.TypeFlag == NumberTable.Get(967) || Name.EndsWith(StringTable.Get(198827), (StringComparison)NumberTable.Get(5))))
                {
                    return NumberTable.Get(0) != 0;
                }
                return NumberTable.Get(1) != 0;
            }
        }
        /// <summary>
        /// Fills target from a file or directory on disk and records the path in localPath. The
        /// archive name is the path made relative to the current directory, with platform
        /// separators replaced by the table character.
        /// </summary>
        public void GetFileTarHeader(TarHeader target, string a)
        {
            if (target == null)
            {
                throw new ArgumentNullException(StringTable.Get(198821));
            }
            if (a == null)
            {
                throw new ArgumentNullException(StringTable.Get(198818));
            }
            localPath = a;
            string text = a;
            // An index of zero means the path begins with the current directory. For example,
            // "/home/x/data/a.txt" with current directory "/home/x" becomes "/data/a.txt".
            if (text.IndexOf(Directory.GetCurrentDirectory(), (StringComparison)NumberTable.Get(5)) == 0)
            {
                text = text.Substring(Directory.GetCurrentDirectory().Length);
            }
            text = text.Replace(Path.DirectorySeparatorChar, (char)NumberTable.Get(45));
            // Runs as a loop so that every repeated leading occurrence is removed, not just the
            // first.
            while (text.StartsWith(StringTable.Get(198841), (StringComparison)NumberTable.Get(5)))
            {
                text = text.Substring(NumberTable.Get(0));
            }
            target.LinkName = string.Empty;
            target.Name = text;
            if (Directory.Exists(a))
            {
                target.Mode = NumberTable.Get(2938);
                target.TypeFlag = (byte)NumberTable.Get(967);
                // Directory names get the trailing string unless they already end with the
                // separator character. The length check keeps an empty name from being indexed.
                if (target.Name.Length == 0 || target.Name[target.Name.Length - NumberTable.Get(0)] != NumberTable.Get(45))
                {
                    target.Name = string.Concat(target.Name, StringTable.Get(198841));
                }
                target.Size = NumberTable.Get(1);
            }
            else
            {
                target.Mode = NumberTable.Get(2939);
                target.TypeFlag = (byte)NumberTable.Get(32);
                // The table character is mapped back to the platform separator before the disk is
                // touched.
                target.Size = new FileInfo(a.Replace((char)NumberTable.Get(45), Path.DirectorySeparatorChar)).Length;
            }
            // Stored in UTC whatever the local time zone is.
            target.ModTime = File.GetLastWriteTime(a.Replace((char)NumberTable.Get(45), Path.DirectorySeparatorChar)).ToUniversalTime();
            target.DevMajor = NumberTable.Get(1);
            target.DevMinor = NumberTable.Get(1);
        }
        /// <summary>
        /// With no local directory, returns an array whose size comes from the number table.
        /// Otherwise returns one entry per file-system item, each built by CreateEntryFromFile, so
        /// child directories carry their own local path and can be expanded in turn.
        /// </summary>
        public TarEntry[] GetDirectoryEntries()
        {
            if (localPath == null || !Directory.Exists(localPath))
            {
                return new TarEntry[NumberTable.Get(1)];
            }
            string[] fileSystemEntries = Directory.GetFileSystemEntries(localPath);
            TarEntry[] array = new TarEntry[fileSystemEntries.Length];
            int num = NumberTable.Get(1);
            while (num < fileSystemEntries.Length)
            {
                array[num] = CreateEntryFromFile(fileSystemEntries[num]);
                num += NumberTable.Get(0);
            }
            return array;
        }
        public void WriteEntryHeader(byte[] outBuffer)
        {
            header.WriteHeader(outBuffer);
        }
        /// <summary>
        /// Writes the name bytes into an existing header buffer at a fixed offset and length taken
        /// from the table. It changes only the name field and does not parse the buffer again.
        /// </summary>
        public static void AdjustEntryName(byte[] buffer, string a)
        {
            TarHeader.GetNameBytes(a, buffer, NumberTable.Get(1), NumberTable.Get(27));
        }
        /// <summary>
        /// Resets every header field. The name's suffix chooses directory or file mode and type
        /// flag, ids and device numbers come from the table, and the modification time is the
        /// current UTC time.
        /// </summary>
        public static void NameTarHeader(TarHeader target, string a)
        {
            if (target == null)
            {
                throw new ArgumentNullException(StringTable.Get(198843));
            }
            if (a == null)
            {
                throw new ArgumentNullException(StringTable.Get(198832));
            }
            bool b = a.EndsWith(StringTable.Get(198735), (StringComparison)NumberTable.Get(5));
            target.Name = a;
            target.Mode = b ? NumberTable.Get(2938) : NumberTable.Get(2939);
            target.Size = NumberTable.Get(1);
            target.GroupId = NumberTable.Get(1);
            target.UserId = NumberTable.Get(1);
            target.ModTime = DateTime.UtcNow;
            target.TypeFlag = (byte)(b ? NumberTable.Get(967) : NumberTable.Get(32));
            target.LinkName = string.Empty;
            target.UserName = string.Empty;
            target.GroupName = string.Empty;
            target.DevMajor = NumberTable.Get(1);
            target.DevMinor = NumberTable.Get(1);
        }
    }
}
