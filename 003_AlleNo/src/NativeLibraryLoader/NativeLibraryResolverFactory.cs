/*
 * Picks the native library resolver for the operating system the process runs on, checking
 * Windows, then Linux, then macOS, and throws NotSupportedException for any other platform.
 */
using System;
using System.Runtime.InteropServices;

namespace NativeLibraryLoader
{
    static class NativeLibraryResolverFactory
    {
        /// <summary>
        /// Each call builds a new resolver instance; nothing is cached between calls.
        /// </summary>
        public static NativeLibraryResolver GetResolver()
        {
            bool isWindows = RuntimeInformation.IsOSPlatform(OSPlatform.Windows);
            if (isWindows)
                return new WindowsNativeLibraryResolver();

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                return new LinuxNativeLibraryResolver();

            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                return new MacNativeLibraryResolver();

            throw new NotSupportedException("Unknown platform");
        }
    }
}
