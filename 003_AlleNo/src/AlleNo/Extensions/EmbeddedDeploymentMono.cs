/*
 * Lists candidate native-library folders and turns each one that exists into a
 * DirectoryDeployment, in a fixed priority order. The roots are searched in this order: the base
 * directory, its runtimes/linux-x64/native subfolder, the assembly's folder, a folder named by an
 * environment variable, and the base directory's parent. On Linux, a DirectoryDeployment with a
 * null directory is also yielded before the parent folder. SearchFolders expands each root into
 * the folder variants to probe. Both methods are iterators, so no folder is checked until the
 * caller enumerates the results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using IronSoftware;

namespace AlleNo.Extensions
{
    internal class EmbeddedDeploymentMono : DeploymentGetSet
    {
        private readonly string _filterMonoPath;

        public EmbeddedDeploymentMono(string filterMonoPath)
        {
            _filterMonoPath = filterMonoPath;
        }

        /// <summary>
        /// Yields nothing for a null or whitespace root. For root "/app", with OSName "linux" and
        /// architecture "x64", the first path is "/app/runtimes/linux-x64/native". The distribution
        /// and versioned variants follow, and the list ends with "/app".
        /// </summary>
        public static IEnumerable<string> SearchFolders(string baseDirectory)
        {
            if (!String.IsNullOrWhiteSpace(baseDirectory))
            {
                string architecture = Runtime.OSArchitecture();
                string os = Runtime.OSName();
                yield return Path.Combine(baseDirectory, "runtimes", os + "-" + architecture, "native");

                var distribution = Runtime.Distribution();
                // The distribution variant is skipped when its name equals the OS name, because it
                // would repeat the first path.
                if (distribution.Name != os)
                {
                    yield return Path.Combine(baseDirectory, "runtimes", distribution.Name + "-" + architecture, "native");
                }

                foreach (string version in Runtime.DistributionVersions(distribution))
                {
                    yield return Path.Combine(baseDirectory, "runtimes", distribution.Name + "." + version + "-" + architecture, "native");
                }

                // The bare root comes last so that the runtime-specific folders take precedence
                // over it.
                yield return baseDirectory;
            }
        }

        /// <summary>
        /// Because this is an iterator, these argument checks throw only when enumeration starts,
        /// not when the method is called.
        /// </summary>
        public IEnumerable<DeploymentMap> SearchDeploymentLocations(string baseDirectory, Assembly assembly)
        {
            // Check if NullOrEmpty
            if (String.IsNullOrWhiteSpace(baseDirectory))
            {
                throw new ArgumentException($"Parameter {baseDirectory} cannot be null or empty",nameof(baseDirectory));
            }
            if (assembly is null)
            {
                throw new ArgumentNullException($"Parameter {nameof(assembly)} cannot be null", nameof(assembly));
            }

            Logger.Log($"Searching in {Runtime.OSName()} for {Runtime.OSArchitecture()}", ConsoleColor.DarkYellow);

            string framewrorkBasePath = baseDirectory;
            // This subfolder is fixed to linux-x64 whatever the current platform is. SearchFolders
            // then nests further runtimes folders beneath it.
            string additionalFolder = Path.Combine(framewrorkBasePath, "runtimes/linux-x64/native");
            string assemblyFolder = Path.GetDirectoryName(assembly.Location);

            foreach (var frameworkLocation in SearchFolders(framewrorkBasePath))
            {
                if (Directory.Exists(frameworkLocation))
                {
                    yield return new DirectoryDeployment(frameworkLocation);
                }
            }

            foreach (var additionalLocation in SearchFolders(additionalFolder))
            {
                if (Directory.Exists(additionalLocation))
                {
                    yield return new DirectoryDeployment(additionalLocation);
                }
            }

            // The assembly folder is skipped when it equals the base directory so its folders
            // aren't yielded twice. This is an exact string comparison, so a path that differs
            // only by a trailing separator still counts as different.
            if (framewrorkBasePath != assemblyFolder && !String.IsNullOrWhiteSpace(assemblyFolder))
            {
                foreach (var assemblyLocation in SearchFolders(assemblyFolder))
                {
                    if (Directory.Exists(assemblyLocation))
                    {
                        yield return new DirectoryDeployment(assemblyLocation);
                    }
                }
            }

            // The variable name is the filter value plus "_PATH", upper-cased. For example, "foo"
            // becomes "FOO_PATH".
            string environmentFolder = Environment.GetEnvironmentVariable((_filterMonoPath + "_PATH").ToUpper());
            if (!String.IsNullOrWhiteSpace(environmentFolder) && Directory.Exists(environmentFolder))
            {
                foreach (var environmentLocation in SearchFolders(environmentFolder))
                {
                    if (Directory.Exists(environmentLocation))
                    {
                        yield return new DirectoryDeployment(environmentLocation);
                    }
                }
            }

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                // This entry is yielded on Linux without any folder existence check.
                yield return new DirectoryDeployment(null);
            }

            // GetParent returns null at a filesystem root, and the null-conditional operator then
            // skips this step.
            string parentFolder = Directory.GetParent(baseDirectory)?.FullName;
            if (!String.IsNullOrWhiteSpace(parentFolder))
            {
                foreach (var parentLocation in SearchFolders(parentFolder))
                {
                    if (Directory.Exists(parentLocation))
                    {
                        yield return new DirectoryDeployment(parentLocation);
                    }
                }
            }
        }
    }
}
