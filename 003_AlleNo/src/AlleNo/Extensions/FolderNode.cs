/*
 * Builds a tree of folders from item paths, where each node holds its own entries keyed by full
 * path and counts how many are live and how many of those are flagged. Removal never deletes from
 * the tables; it sets the entry's uumbvn mark and lowers the counts, so marks and counts must
 * change together for GetEntryNames and GetFlaggedEntryNames to size their arrays correctly.
 * Entries are added through the root, which finds or creates the owning folder, while removal and
 * listing work on the node that holds the entries. UpdateAllFlagged must run after changes before
 * AllFlagged or AnySubFolderAllFlagged are read, because the flag is not kept current on its own.
 */
using System;
using System.Collections;

namespace AlleNo.Extensions
{
    internal sealed class FolderNode
    {
        internal FolderNode(string name)
        {
            this.name = name;
            this.subFolders = new Hashtable();
            this.entries = new Hashtable();
        }

        internal bool AllFlagged
        {
            get
            {
                return this.allFlagged;
            }
            set
            {
                this.allFlagged = value;
            }
        }

        internal bool IsEmpty
        {
            get
            {
                return this.subFolders.Count == 0 && this.entries.Count == 0;
            }
        }

        /// <summary>
        /// Walks down from this node one child per segment of the folder path, creating missing
        /// children, and returns the last node reached; for a file path only the folder part from
        /// pymqhy.xcsaxf is used. A folder path that splits into two parts yields a grandchild of
        /// this node.
        /// </summary>
        private FolderNode GetOrCreateFolder(string path, bool isFolderPath)
        {
            string folderPath;
            if (isFolderPath)
            {
                folderPath = path;
            }
            else
            {
                string fileName;
                pymqhy.xcsaxf(path, out folderPath, out fileName);
            }
            FolderNode node = this;
            // An empty folder path means the item belongs directly to this node.
            if (folderPath.Length == 0)
            {
                return node;
            }
            string[] parts = folderPath.Split(pymqhy.fulgao);
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                FolderNode child = (FolderNode)node.subFolders[part];
                if (child == null)
                {
                    child = new FolderNode(part);
                    node.subFolders[part] = child;
                }
                node = child;
            }
            return node;
        }

        /// <summary>
        /// Post-order: each child is updated before its flag is read. A node with no live entries
        /// and no subfolders ends up true, because 0 equals 0.
        /// </summary>
        internal void UpdateAllFlagged()
        {
            bool flag = true;
            foreach (object obj in this.subFolders.Values)
            {
                FolderNode folder = (FolderNode)obj;
                folder.UpdateAllFlagged();
                if (!folder.AllFlagged)
                {
                    flag = false;
                }
            }
            // This compares with entryCount, which counts only live entries.
            this.AllFlagged = (flag && this.flaggedEntryCount == this.entryCount);
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException when the path is already a key, and that includes
        /// an entry marked removed, since removal leaves it in the table. The counts change only
        /// after Add succeeds.
        /// </summary>
        internal void AddEntry(pymqot entry)
        {
            FolderNode folder = this.GetOrCreateFolder(entry.uumbvk, false);
            folder.entries.Add(entry.uumbvk, entry);
            folder.entryCount++;
            if (entry.uumbvl)
            {
                folder.flaggedEntryCount++;
            }
        }

        /// <summary>
        /// Replaces any earlier folder entry of that node and leaves the counts unchanged, since
        /// the folder entry is not counted in entryCount.
        /// </summary>
        internal void SetFolderEntry(pymqot entry)
        {
            FolderNode folder = this.GetOrCreateFolder(entry.uumbvk, true);
            folder.folderEntry = entry;
        }

        /// <summary>
        /// Works on this node's own table, so it must be called on the folder that holds the path.
        /// Returns null for an unknown or already removed path, so a second removal changes
        /// nothing.
        /// </summary>
        private pymqot RemoveEntryCore(string path)
        {
            pymqot entry = (pymqot)this.entries[path];
            if (entry == null || entry.uumbvn)
            {
                return null;
            }
            entry.uumbvn = true;
            this.entryCount--;
            if (entry.uumbvl)
            {
                this.flaggedEntryCount--;
            }
            return entry;
        }

        /// <summary>
        /// Marks the folder entry removed and returns it once; later calls return null.
        /// </summary>
        internal pymqkg RemoveFolderEntry()
        {
            pymqot entry = this.folderEntry;
            if (entry == null || this.folderEntry.uumbvn)
            {
                return null;
            }
            this.folderEntry.uumbvn = true;
            return this.folderEntry;
        }

        internal pymqkk RemoveEntry(string path)
        {
            return this.RemoveEntryCore(path);
        }

        internal pymqkg RemoveItem(string path)
        {
            return this.RemoveEntryCore(path);
        }

        internal FolderNode GetSubFolder(string name)
        {
            return this.subFolders[name] as FolderNode;
        }

        /// <summary>
        /// True if this node or any descendant has a live entry or a live folder entry; the search
        /// stops at the first hit.
        /// </summary>
        internal bool HasEntries()
        {
            if (this.entryCount > 0)
            {
                return true;
            }
            if (this.folderEntry != null && !this.folderEntry.uumbvn)
            {
                return true;
            }
            foreach (object obj in this.subFolders.Values)
            {
                FolderNode folder = (FolderNode)obj;
                if (folder.HasEntries())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Zeroes the live count throughout the subtree, so GetEntryNames then returns null.
        /// Entries in the tables are marked as removed, and flaggedEntryCount is zeroed too.
        /// </summary>
        internal void Clear()
        {
            this.entryCount = 0;
            this.flaggedEntryCount = 0;
            foreach (object obj in this.entries.Values)
            {
                ((pymqot)obj).uumbvn = true;
            }
            foreach (object obj in this.subFolders.Values)
            {
                FolderNode folder = (FolderNode)obj;
                folder.Clear();
            }
            if (this.folderEntry != null)
            {
                this.folderEntry.uumbvn = true;
            }
        }

        /// <summary>
        /// A name with no matching subfolder is ignored.
        /// </summary>
        internal void ClearSubFolder(string name)
        {
            FolderNode folder = this.subFolders[name] as FolderNode;
            if (folder != null)
            {
                folder.Clear();
            }
        }

        /// <summary>
        /// Reads the stored flags only, without recursing or refreshing them.
        /// </summary>
        internal bool AnySubFolderAllFlagged()
        {
            foreach (object obj in this.subFolders.Values)
            {
                FolderNode folder = (FolderNode)obj;
                if (folder.AllFlagged)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Relies on entryCount equalling the number of unmarked entries. For example, three stored
        /// entries with one marked give a count of 2 and an array of the other two paths, sorted
        /// with the default string comparer. Returns null, not an empty array, when nothing is
        /// live.
        /// </summary>
        internal string[] GetEntryNames()
        {
            if (this.entryCount == 0)
            {
                return null;
            }
            string[] array = new string[this.entryCount];
            int index = 0;
            foreach (object obj in this.entries.Values)
            {
                pymqot entry = (pymqot)obj;
                if (!entry.uumbvn)
                {
                    array[index] = entry.uumbvk;
                    index++;
                }
            }
            Array.Sort<string>(array);
            return array;
        }

        /// <summary>
        /// Works like GetEntryNames but keeps only flagged live entries, in an array sized by
        /// flaggedEntryCount.
        /// </summary>
        internal string[] GetFlaggedEntryNames()
        {
            if (this.flaggedEntryCount == 0)
            {
                return null;
            }
            string[] array = new string[this.flaggedEntryCount];
            int index = 0;
            foreach (object obj in this.entries.Values)
            {
                pymqot entry = (pymqot)obj;
                if (entry.uumbvl && !entry.uumbvn)
                {
                    array[index] = entry.uumbvk;
                    index++;
                }
            }
            Array.Sort<string>(array);
            return array;
        }

        /// <summary>
        /// Keyed by a single path segment.
        /// </summary>
        private readonly Hashtable subFolders;

        private readonly string name;

        /// <summary>
        /// Keyed by the entry's full path, uumbvk, not by its file name.
        /// </summary>
        private readonly Hashtable entries;

        private int flaggedEntryCount;

        private int entryCount;

        /// <summary>
        /// The entry for the folder itself, set by SetFolderEntry and kept apart from the counted
        /// entries.
        /// </summary>
        private pymqot folderEntry;

        private bool allFlagged;
    }
}
