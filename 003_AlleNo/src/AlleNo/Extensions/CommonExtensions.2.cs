/*
 * Finds a content type for a file extension by trying a fixed chain of sources until one gives a
 * non-empty value. The chain starts with fixed-name JSON files in the working directory, then
 * mapping configurations loaded by source and by assembly location, then JSON and XML files found
 * by searching around the assembly. JSON files are read by the top-level key equal to the
 * extension; XML files are scanned for ContentType elements with a matching Extension attribute.
 * Read failures are mostly caught and logged, so a failing source falls through to the next, and
 * the final result may be empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using IronSoftware;
using Microsoft.Extensions.Configuration;

namespace AlleNo.Extensions
{
    internal sealed class HumanReadableToMimeResolver : MimeTypeResolver
    {
        /// <summary>
        /// HumanReadable reads the path as XML, MimeType reads it as JSON, and any other format
        /// returns an empty string.
        /// </summary>
        public string Resolve(string input, string mimeTypePath, MimeTypeFormat format)
        {
            return format switch
            {
                MimeTypeFormat.HumanReadable => GetHumanReadableMimeType(input, mimeTypePath),
                MimeTypeFormat.MimeType => GetMimeTypeFromFile(input, mimeTypePath),
                _ => "",
            };
        }

        /// <summary>
        /// The first non-empty value wins, so the order of calls sets priority. If the JSON file
        /// search finds nothing, the XML search result is returned as is, even when it is empty.
        /// </summary>
        public string Resolve(string extension, Assembly assembly)
        {
            if (Resolve(extension, out var result)) return result;
            if (Resolve(extension, default, MimeTypeSource.Default, out result)) return result;
            if (Resolve(extension, default, MimeTypeSource.Application, out result)) return result;
            if (Resolve(extension, default, MimeTypeSource.Machine, out result)) return result;
            if (Resolve(extension, assembly, MimeTypeSource.Default, out result)) return result;
            if (!ResolveFileContentType(extension, assembly, out result))
                ResolveFileFormatFromXmlFile(extension, assembly, out result);

            return result;
        }

        /// <summary>
        /// These names are relative, so File.Exists checks them against the current working
        /// directory in list order. Only a non-empty value stops the loop.
        /// </summary>
        private bool Resolve(string input, out string result)
        {
            result = string.Empty;
            foreach (var mimeTypePath in Shared.MimeTypeFilePath)
                if (File.Exists(mimeTypePath))
                {
                    result = Resolve(input, mimeTypePath, MimeTypeFormat.MimeType);
                    if (!string.IsNullOrEmpty(result)) return true;
                }

            return !string.IsNullOrWhiteSpace(result);
        }

        private bool Resolve(string input, Assembly assembly, MimeTypeSource source, out string result)
        {
            result = string.Empty;
            // The assembly's location is used only with the Default source. The three calls that
            // pass no assembly load by source alone.
            var configuration = assembly != null && source == MimeTypeSource.Default
                ? MimeTypeConfiguration.Load(assembly.Location)
                : MimeTypeConfiguration.Load(source);
            try
            {
                var mappings = configuration.Mappings;
                // SingleOrDefault throws when two mappings share the extension; that exception is
                // logged below, and the lookup falls through to the XML read.
                result = mappings?.Items.OfType<MimeTypeMapping>()
                    .SingleOrDefault(mapping => mapping.Extension == input)?.ContentType;
                if (!string.IsNullOrEmpty(result)) return true;
            }
            catch (Exception ex)
            {
                Logger.Log(
                    string.Concat("Error resolving mime type from file for extension ", input, " in ",
                        assembly?.Location, ", ", string.Format("source: {0}", source)), ex, ConsoleColor.DarkRed);
            }

            // Reached when no mapping matched. The configuration's own file is scanned as XML, and
            // then its built-in default table is consulted.
            result = GetHumanReadableMimeType(input, configuration.FilePath);
            if (string.IsNullOrEmpty(result)) result = MimeTypeConfiguration.DefaultMappings[input];
            return !string.IsNullOrWhiteSpace(result);
        }

        private bool ResolveFileContentType(string extension, Assembly assembly, out string result)
        {
            result = string.Empty;
            try
            {
                // Finding no candidate files returns false before any read. Exceptions from the
                // directory search are logged below.
                if (!GetMimeTypeFileFromAssembly(MimeTypeFormat.MimeType, assembly, out var mimeTypeFilePaths))
                    return false;

                foreach (var input in mimeTypeFilePaths)
                {
                    result = Resolve(extension, input, MimeTypeFormat.MimeType);
                    if (!string.IsNullOrWhiteSpace(result)) return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Error resolving mime type from file", ex, ConsoleColor.DarkRed);
            }

            return !string.IsNullOrWhiteSpace(result);
        }
        private bool ResolveFileFormatFromXmlFile(string extension, Assembly assembly, out string result)
        {
            result = string.Empty;
            try
            {
                if (!GetMimeTypeFileFromAssembly(MimeTypeFormat.HumanReadable, assembly, out var mimeTypeFilePaths))
                    return false;

                foreach (var input in mimeTypeFilePaths)
                {
                    result = GetHumanReadableMimeType(extension, input);
                    if (!string.IsNullOrWhiteSpace(result)) return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Log("Error resolving mime type from file", ex, ConsoleColor.DarkRed);
            }

            return !string.IsNullOrWhiteSpace(result);
        }

        private static bool GetMimeTypeFileFromAssembly(MimeTypeFormat type, Assembly assembly,
            out List<string> mimeTypeFilePaths)
        {
            // The pattern is '*' plus a suffix with no dot, so '*json' or '*config' matches any
            // file name ending in those letters, in every subfolder of the assembly's folder.
            var mimeDirectories = Directory
                .EnumerateFiles(Path.GetDirectoryName(assembly.Location), $"*{Shared.MimeTypesFilePathBuilder.MimeType(type)}",
                    SearchOption.AllDirectories)
                .ToList();
            mimeTypeFilePaths = mimeDirectories;
            // The same recursive search runs under the current directory only when the assembly's
            // folder has no match.
            if (mimeTypeFilePaths == null || mimeTypeFilePaths.Count() == 0)
                mimeTypeFilePaths = Directory.EnumerateFiles(Directory.GetCurrentDirectory(), $"*{Shared.MimeTypesFilePathBuilder.MimeType(type)}",
                    SearchOption.AllDirectories).ToList();
            return mimeTypeFilePaths != null && mimeTypeFilePaths.Count() > 0;
        }

        private static string GetMimeTypeFromFile(string extension, string mimeTypeFilePath)
        {
            var mimeType = "";
            try
            {
                if (!File.Exists(mimeTypeFilePath)) return mimeType;
                // Reads the single JSON file as configuration and takes the top-level key equal to
                // the extension. A missing key gives null, and keys match without regard to case,
                // as in the configuration library.
                var mimeTypeFileBuilder = new ConfigurationBuilder().AddJsonFile(mimeTypeFilePath);
                var mimeTypeFile = mimeTypeFileBuilder.Build();

                mimeType = mimeTypeFile.GetValue<string>(extension);
            }
            catch (Exception ex)
            {
                // Read or parse errors leave the empty string, so callers move on to their next
                // source.
                Logger.Log(
                    $"Mime Type Resolution Error. Please Report This Issue at https://github.com/IronSoftware/IronXL/issues." +
                    $"\n File: {mimeTypeFilePath} \n Exception Message: {ex.Message}",
                    ConsoleColor.DarkYellow);
            }

            return mimeType;
        }

        private static string GetHumanReadableMimeType(string input, string mimeTypeFilePath)
        {
            var result = "";
            try
            {
                using var reader = System.Xml.XmlReader.Create(mimeTypeFilePath);
                // Reads to the end without stopping, so if several ContentType elements share the
                // extension, the last one's Format wins. The attribute comparison is exact and
                // case-sensitive.
                while (reader.Read())
                {
                    if (reader.Name.Equals("ContentType"))
                    {
                        var attribute = reader.GetAttribute("Extension");
                        if (attribute == input) result = reader.GetAttribute("Format");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(
                    $"Mime Type Resolution Error. Please Report This Issue at https://github.com/IronSoftware/IronXL/issues." +
                    $"\n File:{mimeTypeFilePath} \n Exception Message: {ex.Message}", ConsoleColor.DarkYellow);
            }

            return result;
        }
    }

    internal static class Shared
    {
        public static List<string> MimeTypeFilePath => mimeTypeFilePaths;

        private static readonly List<string> mimeTypeFilePaths = new List<string>
        {
            "MimeTypes.json",
            "mime-types.json",
            "mimetypes.json",
            "mime.json"
        };

        public static class MimeTypesFilePathBuilder
        {
            public const string Config = "config";
            public const string Json = "json";

            /// <summary>
            /// Gives the file-name suffix searched for each format; any other format yields null.
            /// </summary>
            public static string MimeType(MimeTypeFormat format)
            {
                return format switch
                {
                    MimeTypeFormat.MimeType => Json,
                    MimeTypeFormat.HumanReadable => Config,
                    _ => null,
                };
            }
        }
    }
}
