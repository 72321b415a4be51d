/*
 * Provides helpers for separator-delimited path strings and a class that opens a tree of items and
 * folders under a named root, then saves it. The fkgncy constructor creates a reader from the
 * given type and lets it split the path into a root name and a sub-path. It then looks the root up
 * in a store bound to this object, descends to the sub-path if one remains, and calls xgidrr on
 * the result. Views, node info, the root folder and a stack are created on first access and then
 * cached. Saving can first walk every folder recursively so that each item and subfolder is
 * fetched before the root writes itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace AlleNo.Extensions
{
    internal static class fkgncx
    {
        private const char Slash = '/';

        /// <summary>
        /// Makes one pass over the path and also treats the position just past the end as a
        /// separator, so the last segment gets the same checks. It returns false for null or empty
        /// input, for any character equal to fkgozg.fmodpn(285), and for empty segments. It also
        /// returns false for segments made only of the fkgozg.fmodpn(44) character at the lengths
        /// the two later checks test. For example, a leading separator gives index 0 ==
        /// segmentStart + 1, so the result is false.
        /// </summary>
        internal static bool nvjpdj(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            // Holds the index of the last separator seen; starting at -1 makes the first segment
            // begin at index 0.
            int segmentStart = -1;
            for (int index = 0; index <= path.Length; index = index + 1)
            {
                // Past the end, the separator value stands in for a real character, so the
                // trailing segment is checked without reading out of range.
                char current = index < path.Length ? path[index] : (char)fkgozg.fmodpn(45);
                if (current == fkgozg.fmodpn(285))
                {
                    return false;
                }

                if (current != fkgozg.fmodpn(45))
                {
                    continue;
                }

                // A separator right after the previous one, or at the very start or end, leaves an
                // empty segment.
                if (index == segmentStart + 1)
                {
                    return false;
                }

                // The distance from segmentStart measures the segment's length, and this check and
                // the next reject segments consisting only of the fkgozg.fmodpn(44) character.
                if (index == segmentStart + fkgozg.fmodpn(5) && path[segmentStart + 1] == fkgozg.fmodpn(44))
                {
                    return false;
                }

                if (index == segmentStart + fkgozg.fmodpn(6)
                    && path[segmentStart + 1] == fkgozg.fmodpn(44)
                    && path[segmentStart + fkgozg.fmodpn(5)] == fkgozg.fmodpn(44))
                {
                    return false;
                }

                segmentStart = index;
            }

            return true;
        }

        /// <summary>
        /// Inserts the separator from fkgozf.fmodpk(955154) only when both parts are non-empty;
        /// otherwise it returns the non-empty part. Joining "" and "b" gives "b", and two null or
        /// empty inputs return second unchanged.
        /// </summary>
        internal static string nvjpdk(string first, string second)
        {
            if (!string.IsNullOrEmpty(first))
            {
                if (string.IsNullOrEmpty(second))
                {
                    return first;
                }

                return first + fkgozf.fmodpk(955154) + second;
            }

            return second;
        }

        internal static string[] nvjpdl(string path)
        {
            // Split keeps empty entries, so leading, trailing or doubled separators produce empty
            // strings in the array; a null path throws.
            string[] segments = path.Split((char)fkgozg.fmodpn(45));

            return segments;
        }

        /// <summary>
        /// Returns the text after the last separator, or the whole string when there is none. A
        /// trailing separator yields an empty string, and null or empty input comes back unchanged.
        /// </summary>
        internal static string nvjpdm(string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                int separatorIndex = path.LastIndexOf((char)fkgozg.fmodpn(45));
                if (separatorIndex == -1)
                {
                    return path;
                }

                return path.Substring(1 + separatorIndex);
            }

            return path;
        }
    }

    /// <summary>
    /// Keeps rootType and arguments so that soysij can open another path with the same reader type
    /// and arguments.
    /// </summary>
    internal sealed class fkgncy
    {
        private readonly fkgngg root;
        private readonly object[] arguments;
        private readonly Type rootType;
        private Func<string, string> valueTransform;
        private fkgner nodeInfo;
        private fkgndj view;
        private fkgndw rootFolder;
        private Stack stack;
        private Func<string, string> keyTransform;
        private System.Runtime.Versioning.FrameworkName targetFramework;
        private bool hasKeyTransform;
        private bool hasValueTransform;

        internal fkgncy(string path, Type type, params object[] args)
        {
            rootType = type;
            arguments = args;

            // The store is attached to the reader before xigaza runs, and xigaza receives it again
            // as an argument.
            fkgnki instance = (fkgnki)fkgnjg.CreateInstance(type);
            fkgnji context = new fkgnji(instance);
            fkgnki reader = new fkgnfp(context);
            fkgnks store = new fkgnks(this, context);
            ((fkgnkl)store).hgqhck(reader, true);

            string rootName, subPath;
            // The reader may rewrite path by ref. Whatever is left must be empty unless
            // reader.raicps is true, and it must be empty exactly when subPath is empty; otherwise
            // the exception from fkgnfe.pftjcr is thrown.
            reader.xigaza(ref path, out rootName, out subPath, store, args);

            if (!string.IsNullOrEmpty(path) && !reader.raicps)
            {
                throw fkgnfe.pftjcr(fkgozf.fmodpk(955156));
            }

            if (string.IsNullOrEmpty(path) != string.IsNullOrEmpty(subPath))
            {
                throw fkgnfe.pftjcr(fkgozf.fmodpk(955156));
            }

            // The root is fetched by name from the store and, when a path remains, replaced by a
            // node created under it; xgidrr runs on whichever node ends up as root.
            root = (fkgngg)(object)store.hgqhco(rootName);
            if (!string.IsNullOrEmpty(path))
            {
                root = fkgngg.Create(store, root, subPath, path);
            }

            root.xgidrr();
        }

        /// <summary>
        /// Each read of this property, or of the next, does a fresh lookup by a fixed name through
        /// soysik; neither result is cached.
        /// </summary>
        public fkgnck wxpctz => (fkgnck)(object)soysik(fkgozf.fmodpk(955176));

        public fkgneq wxpcua => (fkgneq)(object)soysik(fkgozf.fmodpk(955188));

        public string wxpcub => root.bcewoa;

        public bool wxpcuc => root.uaqiiv;

        public fkgndj wxpcud => view ?? (view = root.vrmdqe(this));

        public fkgner wxpcue => nodeInfo ?? (nodeInfo = new fkgner(root));

        /// <summary>
        /// On first use the folder is bound to root through xmndgp; wxpcug and wxpcuh read its item
        /// and folder collections.
        /// </summary>
        public fkgndw wxpcuf
        {
            get
            {
                if (rootFolder == null)
                {
                    rootFolder = new fkgndw();
                    rootFolder.xmndgp(root);
                }

                return rootFolder;
            }
        }

        public fkgndv wxpcug => wxpcuf.rdihnt;

        public fkgndx wxpcuh => wxpcuf.rdihnu;

        public bool wxpcui
        {
            get => root.bcewod;
            set => root.bcewod = value;
        }

        public Func<string, string> wxpcuj
        {
            get => keyTransform;
            set
            {
                // The matching flag follows the assignment: assigning null clears it, and
                // reassigning the same delegate changes nothing.
                if (keyTransform != value)
                {
                    wxpcum = value != null;
                    keyTransform = value;
                }
            }
        }

        public Func<string, string> wxpcuk
        {
            get => valueTransform;
            set
            {
                if (valueTransform != value)
                {
                    wxpcun = value != null;
                    valueTransform = value;
                }
            }
        }

        public System.Runtime.Versioning.FrameworkName wxpcul { get => targetFramework; set => targetFramework = value; }
        internal bool wxpcum { get => hasKeyTransform; private set => hasKeyTransform = value; }
        internal bool wxpcun { get => hasValueTransform; private set => hasValueTransform = value; }
        internal Stack wxpcuo => stack ?? (stack = new Stack());

        internal fkgncy soysij(string path)
        {
            return new fkgncy(path, rootType, arguments);
        }

        public fkgndu soysik(string name)
        {
            fkgndu item = (fkgndu)root.xgidrs(name);

            return item;
        }

        public fkgndw soysil(string name)
        {
            fkgndw folder = root.vrmdqd(name);

            return folder;
        }

        public void soysim()
        {
            SaveCore(null, default(fkgnds), true);
        }

        public void soysin(fkgnds mode)
        {
            SaveCore(null, mode, true);
        }

        public void soysio(fkgnds mode, bool loadAll) => SaveCore(null, mode, loadAll);

        public void soysip(string path)
        {
            soysir(path, default(fkgnds), true);
        }

        public void soysiq(string path, fkgnds mode)
        {
            soysir(path, mode, true);
        }

        /// <summary>
        /// Requires a non-empty path and throws through fkgnfe.pftjco otherwise; the overloads
        /// without a path pass null to SaveCore instead.
        /// </summary>
        public void soysir(string path, fkgnds mode, bool loadAll)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw fkgnfe.pftjco(fkgozf.fmodpk(955206));
            }

            SaveCore(path, mode, loadAll);
        }

        /// <summary>
        /// Path.GetFullPath resolves a relative path against the current directory, and an empty
        /// path becomes null, so vrmdqu receives either a full path or null.
        /// </summary>
        private void SaveCore(string path, fkgnds mode, bool loadAll)
        {
            if (!string.IsNullOrEmpty(path))
            {
                path = Path.GetFullPath(path);
            }
            else
            {
                path = null;
            }

            // The whole tree is fetched before the root saves, so nothing unloaded is left out
            // when loadAll is set.
            if (loadAll)
            {
                LoadAll(wxpcuf);
            }

            root.vrmdqu(path, mode, loadAll);
        }

        /// <summary>
        /// Indexes every item by its yqqmck.Name and discards the result, then recurses depth-first
        /// into each child folder by its Name. Items are handled before subfolders at each level.
        /// </summary>
        private void LoadAll(fkgndw folder)
        {
            IEnumerator itemEnumerator = folder.rdihnt.GetEnumerator();
            try
            {
                while (itemEnumerator.MoveNext())
                {
                    fkgndu item = (fkgndu)itemEnumerator.Current;

                    _ = folder.rdihnt[item.yqqmck.Name];
                }
            }
            finally
            {
                // Disposes each enumerator in finally when it implements IDisposable, in the same
                // way foreach does.
                if (itemEnumerator is IDisposable)
                {
                    ((IDisposable)itemEnumerator).Dispose();
                }
            }

            IEnumerator folderEnumerator = folder.rdihnu.GetEnumerator();
            try
            {
                while (folderEnumerator.MoveNext())
                {
                    fkgndw child = (fkgndw)folderEnumerator.Current;

                    LoadAll(folder.rdihnu[child.Name]);
                }
            }
            finally
            {
                if (folderEnumerator is IDisposable)
                {
                    ((IDisposable)folderEnumerator).Dispose();
                }
            }
        }
    }
}
