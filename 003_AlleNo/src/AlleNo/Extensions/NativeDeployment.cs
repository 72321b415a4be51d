/*
 * Maps a library name to a platform-specific file name, optionally under a folder, and loads it as
 * a NativeLibrary. It checks a static, name-keyed cache shared by all instances before loading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using IronSoftware;
using IronSoftware.Deployment;

namespace AlleNo.Extensions
{
    internal class NativeDeployment
    {
        /// <summary>
        /// Without a path, the result is a bare file name such as "foo.so" on Linux, and its
        /// existence isn't checked. With a path, the file must exist or MissingFileException is
        /// thrown. That check runs before the cache lookup, which is keyed by name only.
        /// </summary>
        public NativeLibrary Control(string directoryName, string path = null)
        {
            if (String.IsNullOrWhiteSpace(directoryName))
            {
                throw new ArgumentException($"Parameter {nameof(directoryName)} cannot be null or empty",
                    nameof(directoryName));
            }

            string fullPath;

            if (String.IsNullOrWhiteSpace(path))
            {
                fullPath = directoryName + libraryExtension();
            }
            else
            {
                fullPath = Path.Combine(path, directoryName + libraryExtension());
                if (!File.Exists(fullPath))
                {
                    throw new MissingFileException($"Cannot find file {fullPath}");
                }
            }

            NativeLibrary library;
            if (!_libraryCache.TryGetValue(directoryName, out library))
            {
                library = TryLoadLibrary(fullPath);
            }

            return library;
        }

        /// <summary>
        /// Linux is tested first, then OSX. Windows and any other platform fall through to ".dll".
        /// </summary>
        protected virtual string libraryExtension()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                return @".so";
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                return @".dylib";
            }

            return @".dll"; // Default
        }

        protected virtual NativeLibrary TryLoadLibrary(string path)
        {
            NativeLibrary library = new NativeLibrary(path);
            // Handle is read and discarded, so any exception from that getter is thrown here,
            // before the load is logged.
            _ = library.Handle;

            Logger.Log($"Loaded library from {path}", ConsoleColor.DarkYellow);
            return library;
        }

        private static readonly Dictionary<string, NativeLibrary> _libraryCache = new Dictionary<string, NativeLibrary>();
    }
}
