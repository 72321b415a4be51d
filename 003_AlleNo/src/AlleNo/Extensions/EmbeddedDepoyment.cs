/*
 * Yields an EmbeddedResourceDeployment for each candidate folder under one base directory, passing
 * along the assembly and both filter strings. Unlike the directory-based search, it probes
 * "_Extensions" subfolders and does not check whether the folders exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using IronSoftware;
using IronSoftware.Deployment;

namespace AlleNo.Extensions
{
    internal class EmbeddedDepoyment : DeploymentGetSet
    {
        private readonly string _filterMonoWinPath;
        private readonly string _filterMonoPath;

        /// <summary>
        /// The variants come in the same order as the native search, most specific first and the
        /// bare root last. There is no whitespace guard, so a null root makes Path.Combine throw as
        /// soon as enumeration begins.
        /// </summary>
        public static IEnumerable<string> SearchFolders(string baseDirectory)
        {
            string architecture = Runtime.OSArchitecture();
            string os = Runtime.OSName();
            yield return Path.Combine(baseDirectory, "runtimes", os + "-" + architecture, "_Extensions");

            var distribution = Runtime.Distribution();
            if (distribution.Name != os)
            {
                yield return Path.Combine(baseDirectory, "runtimes", distribution.Name + "-" + architecture, "_Extensions");
            }

            foreach (string version in Runtime.DistributionVersions(distribution))
            {
                yield return Path.Combine(baseDirectory, "runtimes", distribution.Name + "." + version + "-" + architecture, "_Extensions");
            }

            yield return baseDirectory;
        }

        /// <summary>
        /// Both filters are validated here, so every instance holds two non-blank strings.
        /// SearchDeploymentLocations hands these to each deployment it creates.
        /// </summary>
        public EmbeddedDepoyment(string filterMonoWinPath, string filterMonoPath)
        {
            if (String.IsNullOrWhiteSpace(filterMonoWinPath))
            {
                throw new ArgumentException($"Parameter {filterMonoWinPath} cannot be null or empty", nameof(filterMonoWinPath));
            }
            if (String.IsNullOrWhiteSpace(filterMonoPath))
            {
                throw new ArgumentException($"Parameter {filterMonoPath} cannot be null or empty", nameof(filterMonoPath));
            }
            _filterMonoWinPath = filterMonoWinPath;
            _filterMonoPath = filterMonoPath;
        }
        /// <summary>
        /// The argument checks run only when the caller first enumerates the result, because this
        /// is an iterator.
        /// </summary>
        public IEnumerable<DeploymentMap> SearchDeploymentLocations(string baseDirectory, Assembly assembly)
        {

            if (String.IsNullOrWhiteSpace(baseDirectory))
            {
                throw new ArgumentException($"Parameter {baseDirectory} cannot be null or empty",nameof(baseDirectory));
            }
            if (assembly is null)
            {
                throw new ArgumentNullException($"Parameter {nameof(assembly)} cannot be null", nameof(assembly));
            }

            Logger.Log($"Searching in {Runtime.OSName()} for {Runtime.OSArchitecture()}", ConsoleColor.DarkYellow);

            // Case Unit Test
            // ==============
            // (1) ./bin/debug/net5.0/runtimes/win-x64/_Extensions/xyz.dll
            //     \---/\---------/\---------/\--------/\---------------/
            // Application (2)     (3)      (4)       (5)
            //
            string _path = baseDirectory;
            // Every folder is yielded, whether it exists or not. Deciding whether a folder is
            // usable is left to EmbeddedResourceDeployment.
            foreach (var folder in SearchFolders(_path))
            {
                yield return new EmbeddedResourceDeployment(folder, assembly, _filterMonoWinPath, _filterMonoPath);
            }
        }
    }
}
