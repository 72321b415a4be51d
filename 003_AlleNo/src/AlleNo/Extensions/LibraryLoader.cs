using System;
using System.IO;
using System.Runtime.InteropServices;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Helpers for resolving runtime native library
    /// </summary>
    internal sealed class LibraryLoader
    {

        /// <summary>
        /// Load native library to instance to call its functions
        /// </summary>
        /// <param name="name">Name of native library</param>
        /// <param name="apath">Folder path to search that native library</param>
        /// <returns>Loaded native library</returns>
        public NativeLibraryLoader.NativeLibrary LoadLibrary(string name, string apath = null)
        {
            // A blank name is rejected up front because the file name is built from it and would
            // otherwise reduce to just the extension.
            if (string.IsNullOrWhiteSpace(name)) throw new ArgumentException($"{nameof(name)} cannot be null and must refer to an actual library name!", nameof(name));
            string fpath = null;
            if (string.IsNullOrWhiteSpace(apath))
            {
                // With no folder given, only the bare file name is passed on and no existence
                // check is made here.
                fpath = name + GetExtension();
            }
            else
            {
                fpath = Path.Combine(apath, name + GetExtension());
                // With an explicit folder, a missing file fails here with the full path in the
                // message instead of inside the native loader.
                if (!File.Exists(fpath))
                {
                    throw new InternalException("Cannt find native library on OS at the path \"" + fpath + "\"");
                }
            }
            NativeLibraryLoader.NativeLibrary library = new NativeLibraryLoader.NativeLibrary(fpath);
            IronSoftware.Logger.Log("[LibraryLoader] Loaded library \"" + name + "\" from \"" + fpath + "\"", ConsoleColor.DarkYellow);
            return library; 
        }

        /// <summary>
        /// Obtain specified file extension of native library
        /// </summary>
        /// <returns>File extension</returns>
        public string GetExtension()
        {
            // Linux is tested before macOS, and any other platform falls back to the Windows
            // extension.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                return ".so";
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                return ".dylib";
            }
            return ".dll";
        }

    }
}
