/*
 * Finds folders that may hold native runtime binaries and loads a native library file whose
 * extension depends on the operating system. RuntimeFolderCandidates builds the platform,
 * distribution and per-version "runtimes/<id>-<architecture>/native" paths under one root and ends
 * with the root itself. AutoAssemblySearch runs it over several roots in a fixed order and lazily
 * yields only the folders that exist. LoadBinaries adds the suffix from CppSuffix, checks the file
 * under an optional root, consults a static cache and otherwise loads the file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using IronSoftware;
using IronSoftware.Deployment;

namespace AlleNo.Extensions
{
    internal sealed class ChromeExtensions_net_standard20 : IRuntimeSearch
    {
        /// <summary>
        /// Base name only: AutoAssemblySearch appends "_PATH" and upper-cases the result, so
        /// "myapp" reads the MYAPP_PATH environment variable.
        /// </summary>
        readonly string EnvironmentVariableName;

        public ChromeExtensions_net_standard20(string envVariableName)
        {
            EnvironmentVariableName = envVariableName;
        }

        /// <summary>
        /// Candidate native runtime folders below a root folder, followed by the root itself
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static IEnumerable<string> RuntimeFolderCandidates(string path)
        {
            // A blank root yields no candidates at all, not even the root itself.
            if (string.IsNullOrWhiteSpace(path))
            {
                yield break;
            }

            string architecture = RuntimeIdentifier.GetArchitecture();
            string platform = RuntimeIdentifier.GetPlatform();
            // With a platform of linux and an architecture of x64 this would be
            // path/runtimes/linux-x64/native.
            yield return Path.Combine(path, "runtimes", platform + "-" + architecture, "native");

            DistributionInfo distribution = RuntimeIdentifier.GetDistribution();
            // The distribution folder is added only when its name differs from the platform, so
            // the first candidate is not repeated.
            if (distribution.Name != platform)
            {
                yield return Path.Combine(path, "runtimes", distribution.Name + "-" + architecture, "native");
            }

            // Each version gives its own candidate named distribution.version-architecture, in the
            // order the versions are returned.
            foreach (var version in RuntimeIdentifier.GetDistributionVersions(distribution))
            {
                yield return Path.Combine(path, "runtimes", distribution.Name + "." + version + "-" + architecture, "native");
            }

            // The bare root comes last, so the more specific native folders are tried first.
            yield return path;
        }

        /// <summary>
        /// Because this is an iterator, the argument checks below throw only when enumeration
        /// starts, not when the method is called.
        /// </summary>
        public IEnumerable<Runtime> AutoAssemblySearch(string packagename, Assembly ironPdf)
        {
            if (String.IsNullOrWhiteSpace(packagename))
            {
                throw new ArgumentException($@"Ironpdf native binaries need a relative path for '{nameof(packagename)}'. Got: '{packagename}'", nameof(packagename));
            }

            if (ironPdf == null)
            {
                throw new ArgumentNullException(nameof(ironPdf), $@"IronPdf assembly cannot be null");
            }

            Logger.Log($@"AutoAssemblySearch started: {RuntimeIdentifier.GetPlatform()}/{RuntimeIdentifier.GetArchitecture()}", ConsoleColor.DarkGreen);

            // The package name is used directly as the first search root, followed by its
            // Assemblies subfolder.
            string SearchRoot = packagename;
            string AssemblyRoot = Path.GetDirectoryName(ironPdf.Location);
            string AssembliesRoot = Path.Combine(SearchRoot, "Assemblies");

            foreach (var findPath in RuntimeFolderCandidates(SearchRoot))
            {
                if (Directory.Exists(findPath))
                {
                    yield return new RuntimeFolder(findPath);
                }
            }

            foreach (var findPath in RuntimeFolderCandidates(AssembliesRoot))
            {
                if (Directory.Exists(findPath))
                {
                    yield return new RuntimeFolder(findPath);
                }
            }

            // Skips the assembly's own folder when it equals the search root, which would repeat
            // folders already yielded, or when it is null or blank.
            if (SearchRoot != AssemblyRoot && !string.IsNullOrWhiteSpace(AssemblyRoot))
            {
                foreach (var findPath in RuntimeFolderCandidates(AssemblyRoot))
                {
                    if (Directory.Exists(findPath))
                    {
                        yield return new RuntimeFolder(findPath);
                    }
                }
            }

            string EnvironmentVariable = Environment.GetEnvironmentVariable((EnvironmentVariableName + "_PATH").ToUpper());
            // The environment variable is searched only when it names an existing directory.
            if (!string.IsNullOrWhiteSpace(EnvironmentVariable) && Directory.Exists(EnvironmentVariable))
            {
                foreach (var findPath in RuntimeFolderCandidates(EnvironmentVariable))
                {
                    if (Directory.Exists(findPath))
                    {
                        yield return new RuntimeFolder(findPath);
                    }
                }
            }

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                // On Linux a folder with a null path is yielded here, after the
                // environment-variable folders and before the parent folder.
                yield return new RuntimeFolder(null);
            }

            // Directory.GetParent returns null for a root path, and the parent search is then
            // skipped.
            string ParentRoot = Directory.GetParent(packagename)?.FullName;
            if (!string.IsNullOrWhiteSpace(ParentRoot))
            {
                foreach (var findPath in RuntimeFolderCandidates(ParentRoot))
                {
                    if (Directory.Exists(findPath))
                    {
                        yield return new RuntimeFolder(findPath);
                    }
                }
            }
        }
    }

    internal sealed partial class NativeBinaryLoader
    {
        public NativeLibrary LoadBinaries(string Cpp, string SearchRoot = null)
        {
            // Cpp is the file name without extension; CppSuffix supplies the extension.
            if (string.IsNullOrWhiteSpace(Cpp))
            {
                throw new System.ArgumentException("Ironpdf native binaries path must be a string. Eg: %AppData%\\Local\\NuGet\\ironpdf.linux_x64\\2021.7.1\\runtimes\\linux-x64\\native\\libIronPdfEngine.Linux.x64.so", nameof(Cpp));
            }

            string BinaryPath;
            if (string.IsNullOrWhiteSpace(SearchRoot))
            {
                // Without a root the bare name plus suffix is passed on, for example "engine"
                // becomes "engine.so" on Linux.
                BinaryPath = Cpp + CppSuffix;
            }
            else
            {
                string TestPath = Path.Combine(SearchRoot, (Cpp + CppSuffix));
                // With a root the file must exist there, or BinariesNotFoundException is thrown
                // before the cache is consulted.
                bool x = File.Exists(TestPath);
                if (x)
                {
                    BinaryPath = TestPath;
                }
                else
                {
                    throw new BinariesNotFoundException($"IronPDF binaries could not be found. IronPDF tried to load the file from '{TestPath}' but it was not found. Please check the path and ensure the file is readable." +
                    $@" Old version of IronPDF nuget packages may resolve an out-d");
                }
            }

            // The cache is keyed by Cpp alone, so a hit returns the stored library whatever
            // SearchRoot was given.
            if (AllBinariesCached.TryGetValue(Cpp, out var nt))
            {
                return nt;
            }

            NativeLibrary NativeBi = LoadLibrary(BinaryPath);
            return NativeBi;
        }
        /// <summary>
        /// Static, so all loader instances share one cache, keyed by the file name without
        /// extension.
        /// </summary>
        readonly static Dictionary<string, NativeLibrary> AllBinariesCached = new Dictionary<string, NativeLibrary>();

        protected string CppSuffix
        {
            get
            {
                // Linux is checked first and macOS second; any other OS, Windows included, gets
                // ".dll".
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
}
