/*
 * Builds, for a Linux host, an ordered list of existing directories that may hold native
 * dependencies, each wrapped as a FinalEnvironmentDeployment. DependencyPathCandidates expands one
 * base directory into runtime-identifier subfolders plus the base itself, and DeployDependency
 * runs that expansion over several bases in a fixed order. Both are lazy iterators, so nothing is
 * checked, logged or probed until the caller enumerates.
 */
using ObmerenSoftware;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AlleNo.Extensions
{
    /// <summary>
    /// DLL dependency resolver for Linux environment
    /// </summary>
    internal partial class DependencyResolverLinux : IDependencyResolver
    {
        private readonly string assemblyName;

        public DependencyResolverLinux(string assemblyName)
        {
            this.assemblyName = assemblyName;
        }

        public static IEnumerable<string> DependencyPathCandidates(string directory)
        {
            // A blank directory yields an empty sequence rather than throwing, so optional bases
            // can be passed straight in.
            if (string.IsNullOrWhiteSpace(directory))
                yield break;

            var architecture = RuntimePlatform.GetArchitecture();
            var operatingSystem = RuntimePlatform.GetOperatingSystem();
            yield return Path.Combine(directory, RUNTIMES_FOLDER, $"{operatingSystem}{RUNTIME_IDENTIFIER_SEPARATOR}{architecture}", NATIVE_FOLDER);

            var distribution = RuntimePlatform.GetDistribution();
            // The distribution folder is skipped when its id equals the operating-system name,
            // since that exact path was already yielded just above.
            if (distribution.Id != operatingSystem)
            {
                yield return Path.Combine(directory, RUNTIMES_FOLDER, $"{distribution.Id}{RUNTIME_IDENTIFIER_SEPARATOR}{architecture}", NATIVE_FOLDER);
            }

            // One folder per distribution version, in the order RuntimePlatform returns them; the
            // bare base directory comes last as the final fallback.
            foreach (var version in RuntimePlatform.GetDistributionVersions(distribution))
            {
                yield return Path.Combine(directory, RUNTIMES_FOLDER, $"{distribution.Id}{VERSION_SEPARATOR}{version}{RUNTIME_IDENTIFIER_SEPARATOR}{architecture}", NATIVE_FOLDER);
            }

            yield return directory;
        }

        /// <summary>
        /// Deploy dependent DLLs in Linux environment
        /// </summary>
        /// <param name="deploymentDirectory">Directory to search for dependencies</param>
        /// <param name="executingAssembly">Entry assembly</param>
        public IEnumerable<EnvironmentDeployment> DeployDependency(string deploymentDirectory, Assembly executingAssembly)
        {
            // Because this is an iterator, these checks and the log line run on the first
            // MoveNext, not when the method is called.
            if (string.IsNullOrWhiteSpace(deploymentDirectory))
                throw new ArgumentException($"Name cannot be {deploymentDirectory}", nameof(deploymentDirectory));

            if (executingAssembly == null)
                throw new ArgumentNullException(nameof(executingAssembly), "Executing assembly is null.");

            Logger.Log($"Automatic dependency resolving for {RuntimePlatform.GetOperatingSystem()} in {RuntimePlatform.GetArchitecture()}", ConsoleColor.DarkYellow);

            var directory = deploymentDirectory;
            var distributionPath = Path.Combine(directory, DEPENDENCY_DISTRIBUTION_FOLDER);
            var assemblyDirectory = Path.GetDirectoryName(executingAssembly.Location);

            // Bases in order: deployment directory, its DEPENDENCY_DISTRIBUTION_FOLDER subfolder,
            // assembly folder, environment-variable folder, then the parent; only existing
            // candidates are yielded.
            foreach (var item in DependencyPathCandidates(directory))
            {
                if (Directory.Exists(item))
                {
                    yield return new FinalEnvironmentDeployment(item);
                }
            }

            foreach (var item in DependencyPathCandidates(distributionPath))
            {
                if (Directory.Exists(item))
                {
                    yield return new FinalEnvironmentDeployment(item);
                }
            }

            // Skipped when the assembly folder is the deployment directory, to avoid scanning it
            // twice; the match is an exact string comparison, so a differently spelled path to the
            // same folder is scanned again.
            if (directory != assemblyDirectory && !string.IsNullOrWhiteSpace(assemblyDirectory))
            {
                foreach (var item in DependencyPathCandidates(assemblyDirectory))
                {
                    if (Directory.Exists(item))
                    {
                        yield return new FinalEnvironmentDeployment(item);
                    }
                }
            }

            // For example, an assemblyName of "alleno" reads the variable ALLENO followed by the
            // uppercased USERPROFILE_ENV_VARIABLE value.
            var envUserProfilePath = Environment.GetEnvironmentVariable($"{assemblyName}{USERPROFILE_ENV_VARIABLE}".ToUpper());
            if (!string.IsNullOrWhiteSpace(envUserProfilePath) && Directory.Exists(envUserProfilePath))
            {
                foreach (var item in DependencyPathCandidates(envUserProfilePath))
                {
                    if (Directory.Exists(item))
                    {
                        yield return new FinalEnvironmentDeployment(item);
                    }
                }
            }

            // On Linux, or when the OS description mentions ubuntu, an entry with a null path is
            // yielded before the parent folder.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux) || RuntimeInformation.OSDescription.ToLower().Contains("ubuntu"))
            {
                yield return new FinalEnvironmentDeployment(null);
            }

            // GetParent returns null for a root such as "/", so the conditional access leaves
            // parentPath null and this last group is skipped.
            var parentPath = Directory.GetParent(deploymentDirectory)?.FullName;
            if (!string.IsNullOrWhiteSpace(parentPath))
            {
                foreach (var item in DependencyPathCandidates(parentPath))
                {
                    if (Directory.Exists(item))
                    {
                        yield return new FinalEnvironmentDeployment(item);
                    }
                }
            }
        }
    }
}
