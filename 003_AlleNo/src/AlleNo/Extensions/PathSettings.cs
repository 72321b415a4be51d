/*
 * Provides a shared list of the four path variable names and, under ConfigPath, the config file
 * name and extension plus a lookup from an OSType to its library file extension.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Utility class for PATH.
    /// </summary>
    internal static class PathSettings
    {
        public static List<string> Paths
        {
            get
            {
                // The same list instance is returned on every call, so any change a caller makes
                // is seen by all users.
                return paths;
            }
        }

        private static readonly List<string> paths = new List<string>
        {
            VariableNames.Path1,
            VariableNames.Path2,
            VariableNames.Path3,
            VariableNames.Path4
        };

        /// <summary>
        /// Config file directory.
        /// </summary>
        public static class ConfigPath
        {
            public const string Name = "config";
            public const string Extension = "json";

            /// <summary>
            /// Get appropriate dll extension from OS.
            /// </summary>
            public static string? GetDllExtension(OSType os)
            {
                // Any OS other than Windows or MacOS yields null, so callers must check for it.
                return os switch
                {
                    OSType.Windows => VariableNames.DLLExeExtension,
                    OSType.MacOS => VariableNames.DLLMacExtension,
                    _ => null
                };
            }
        }
    }
}
