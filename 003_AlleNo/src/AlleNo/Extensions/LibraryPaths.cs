/*
 * Holds the ordered list of configuration file paths that the resolver reads first, and maps a
 * ConfigFileType to the file-name suffix used when searching directories.
 */
using System.Collections.Generic;



namespace AlleNo.Extensions
{
    internal static class LibraryPaths
    {
        /// <summary>
        /// Returns the shared list itself, so any change a caller makes affects every later lookup.
        /// </summary>
        public static List<string> SearchScope
        {
            get { return searchScope; }
        }


        private static readonly List<string> searchScope = new List<string>
        {
            Global.Paths.DotNetConfigFile,
            Global.Paths.JsonDotNetConfigFile,
            Global.Paths.XmlConfigFile,   
            Global.Paths.JsonConfigFile
        };

        public static class Config
        {
            public const string Name = "config";

            public const string Extension = "json";

            /// <summary>
            /// Json maps to "json" and Xml to "config". Other values give null, which the
            /// resolver's "*" + suffix turns into a match-everything pattern.
            /// </summary>
            public static string AddExtension(ConfigFileType type)
            {
                var result = null as string;

                switch (type)
                {
                    case ConfigFileType.Json:
                        result = Extension;
                        break;
                    case ConfigFileType.Xml:
                        result = Name;
                        break;
                    default:
                        result = null;
                        break;
                }

                return result;
            }
        }
    }
}
