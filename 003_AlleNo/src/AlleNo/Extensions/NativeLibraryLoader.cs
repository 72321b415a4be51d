/*
 * Finds and loads a native library file from a chain of directories, trying an architecture-named
 * subfolder first. Each loaded handle is kept in a dictionary keyed by file name, so a later
 * request for the same name succeeds without loading again. TryLoad walks the directories,
 * TryLoadFrom builds the candidate paths, and TryLoadFile makes the OS call under a lock: dlopen
 * on Unix and macOS, LoadLibraryEx elsewhere. A failed OS call stores a Win32Exception in
 * LastError, and a successful one clears it.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal static class NativeLibraryLoader
    {
        /// <summary>
        /// Guards LoadedLibraries and LastError inside TryLoadFile.
        /// </summary>
        private static readonly object SyncRoot = new object();

        private const string ArchX86 = "x86";
        private const string ArchX64 = "x64";
        private const string ArchIa64 = "ia64";
        private const string ArchArm = "arm";
        private const string ArchArm64 = "arm64";

        /// <summary>
        /// Keys are bare file names, not full paths, so a library of the same name already loaded
        /// from any directory counts as loaded.
        /// </summary>
        private static readonly Lazy<Dictionary<string, IntPtr>> LoadedLibraries = new Lazy<Dictionary<string, IntPtr>>(() =>
        {
            return new Dictionary<string, IntPtr>();
        });

        /// <summary>
        /// Computed once per process. A subfolder is chosen only when the architecture string
        /// equals one of the five constants; any other value, including null, gives an empty
        /// string, and then no subfolder is tried.
        /// </summary>
        private static readonly Lazy<string> PlatformFolder = new Lazy<string>(() =>
        {
            switch (GetProcessorArchitecture())
            {
                case ArchX86:
                    return "x86";

                case ArchX64:
                    return "x64";

                case ArchIa64:
                    return "ia64";

                case ArchArm:
                    return "arm";

                case ArchArm64:
                    return "arm64";

                default:
                    return "";
            }
        });

        /// <summary>
        /// Set only by TryLoadFile calls that reach the OS loader; cache hits and missing files
        /// leave it unchanged.
        /// </summary>
        private static Exception lastError;

        internal static Exception LastError
        {
            get { return lastError; }
            private set
            {
                lastError = value;
            }
        }
        /// <summary>
        /// Both PlatformID.MacOSX and PlatformID.Unix count as Unix here.
        /// </summary>
        private static bool IsUnix
        {
            get
            {
                switch (Environment.OSVersion.Platform)
                {
                    case PlatformID.MacOSX:
                    case PlatformID.Unix:
                        return true;

                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// On Unix the result depends only on Is64BitProcess. Elsewhere an environment variable is
        /// compared, ignoring case, against fixed strings, and for some values a 32-bit process
        /// gets a different result than a 64-bit one. An unmatched value is returned as it is. An
        /// unset variable matches nothing and is returned as null, which PlatformFolder maps to no
        /// subfolder.
        /// </summary>
        private static string GetProcessorArchitecture()
        {
            if (IsUnix)
            {
                switch((Environment.Is64BitProcess ? 1 : 0))
                {
                    case 0:
                        return gfviil.cnjjig("", 63515);
                    case 1:
                        return gfviil.cnjjig("", 58684);
                }
            }

            var archValue = Environment.GetEnvironmentVariable(gfviil.cnjjig("", 62727));

            if (string.Equals(archValue, gfviil.cnjjig("", 63515), StringComparison.OrdinalIgnoreCase))
                return gfviil.cnjjig("", 63515);

            if (string.Equals(archValue, gfviil.cnjjig("", 58912), StringComparison.OrdinalIgnoreCase)
                || string.Equals(archValue, gfviil.cnjjig("", 58684), StringComparison.OrdinalIgnoreCase))
            {
                if (Environment.Is64BitProcess)
                    return gfviil.cnjjig("", 58684);

                return gfviil.cnjjig("", 63515);
            }

            if (string.Equals(archValue, gfviil.cnjjig("", 61100), StringComparison.OrdinalIgnoreCase))
                return gfviil.cnjjig("", 61100);

            if (!string.Equals(archValue, gfviil.cnjjig("", 62109), StringComparison.OrdinalIgnoreCase))
                return archValue;

            if (!Environment.Is64BitProcess)
                return gfviil.cnjjig("", 62109);

            return gfviil.cnjjig("", 61165);
        }
        /// <summary>
        /// Tries, in order: the given directory, gfvhic.qtyfxg (skipped when it equals the given
        /// directory), the AppDomain base directory, and the executing assembly's folder. The first
        /// success wins. A null directory only skips the first step, because Directory.Exists
        /// returns false for null.
        /// </summary>
        internal static bool TryLoad(string libraryName, string directory)
        {
            if (string.IsNullOrEmpty(libraryName))
                throw new ArgumentNullException(gfviil.cnjjig("", 58871));
            if (TryLoadFrom(libraryName, directory))
                return true;
            if (gfvhic.qtyfxg != directory && TryLoadFrom(libraryName, gfvhic.qtyfxg))
                return true;
            if (TryLoadFrom(libraryName, AppDomain.CurrentDomain.BaseDirectory))
                return true;
            if (TryLoadFrom(libraryName, Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)))
                return true;
            return false;
        }

        /// <summary>
        /// For directory "lib", platform "x64" and name "a.dll", this tries &lt;full path of
        /// lib&gt;/x64/a.dll and then &lt;full path of lib&gt;/a.dll.
        /// </summary>
        private static bool TryLoadFrom(string libraryName, string directory)
        {
            if (!Directory.Exists(directory))
                return false;

            directory = Path.GetFullPath(directory);
            var platform = PlatformFolder.Value;
            if (!String.IsNullOrEmpty(platform) && TryLoadFile(new FileInfo(Path.Combine(Path.Combine(directory, platform), libraryName))))
                return true;
            return TryLoadFile(new FileInfo(Path.Combine(directory, libraryName)));
        }

        /// <summary>
        /// The cache is checked before the file's existence, so a name that is already loaded
        /// returns true even if that path has no file.
        /// </summary>
        private static bool TryLoadFile(FileInfo file)
        {
            lock (SyncRoot)
            {
                IntPtr value;
                if (LoadedLibraries.Value.TryGetValue(file.Name, out value))
                    return true;
                if (!file.Exists)
                    return false;
                value = IsUnix ? UnixMethods.LoadLibrary(file.FullName) : WindowsMethods.LoadLibrary(file.FullName);
                // The error code is available because both imports declare SetLastError = true.
                if (value == IntPtr.Zero)
                    LastError = new Win32Exception(Marshal.GetLastWin32Error());
                else
                {
                    LastError = null;
                    LoadedLibraries.Value[file.Name] = value;
                }
                return value != IntPtr.Zero;
            }
        }

        /// <summary>
        /// Passes flag 8 (LoadWithAlteredSearchPath), so Windows resolves the DLL's dependencies
        /// starting from the DLL's own folder instead of the application's.
        /// </summary>
        [SecurityCritical, SuppressUnmanagedCodeSecurity]
        private static class WindowsMethods
        {
            [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Unicode, EntryPoint = "LoadLibraryEx")]
            static extern IntPtr LoadLibraryEx(string fileName, IntPtr file, uint flags);

            public static IntPtr LoadLibrary(string fileName)
            {
                return LoadLibraryEx(fileName, IntPtr.Zero, 8);
            }

            const uint LoadWithAlteredSearchPath = 8;
        }

        /// <summary>
        /// RtldNow (2) makes dlopen resolve all symbols at load time, so unresolved symbols make
        /// the load itself fail.
        /// </summary>
        [SuppressUnmanagedCodeSecurity, SecurityCritical]
        private static class UnixMethods
        {
            [DllImport("libdl.so", SetLastError = true, EntryPoint = "dlopen")]
            static extern IntPtr dlopen(string fileName, int flags);

            public static IntPtr LoadLibrary(string fileName)
            {
                return dlopen(fileName, RtldNow);
            }

            const int RtldNow = 2;
        }
    }

}
