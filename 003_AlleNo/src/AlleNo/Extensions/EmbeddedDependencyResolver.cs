/*
 * Expands a deployment directory into the same runtime-identifier candidate folders as the Linux
 * resolver and wraps each in an EmbeddedResourceDeployment tied to one embedded resource of the
 * executing assembly. The constructor validates the resource coordinates eagerly, while
 * DeployDependency, being an iterator, validates its arguments only when enumerated. Unlike the
 * Linux resolver, candidates are not filtered by Directory.Exists, so every generated path is
 * yielded.
 */
using ObmerenSoftware;
using ObmerenSoftware.Deployment;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace AlleNo.Extensions
{
    /// <summary>
    /// DLL dependency resolver for embedded resources
    /// </summary>
    internal partial class EmbeddedDependencyResolver : IDependencyResolver
    {
        /// <summary>
        /// Both fields are set once in the constructor, guaranteed non-blank, and passed unchanged
        /// to every deployment.
        /// </summary>
        private readonly string resourcePath;
        private readonly string resourceName;

        public static IEnumerable<string> DependencyPathCandidates(string directory)
        {
            // There is no blank-directory guard here, unlike the Linux version, so the argument
            // goes straight into Path.Combine.
            var architecture = RuntimePlatform.GetArchitecture();
            var operatingSystem = RuntimePlatform.GetOperatingSystem();
            yield return Path.Combine(directory, RUNTIMES_FOLDER, $"{operatingSystem}{RUNTIME_IDENTIFIER_SEPARATOR}{architecture}", NATIVE_FOLDER);

            var distribution = RuntimePlatform.GetDistribution();
            // Skips the distribution folder when its id matches the operating-system name,
            // avoiding a duplicate of the first path.
            if (distribution.Id != operatingSystem)
            {
                yield return Path.Combine(directory, RUNTIMES_FOLDER, $"{distribution.Id}{RUNTIME_IDENTIFIER_SEPARATOR}{architecture}", NATIVE_FOLDER);
            }

            foreach (var version in RuntimePlatform.GetDistributionVersions(distribution))
            {
                yield return Path.Combine(directory, RUNTIMES_FOLDER, $"{distribution.Id}{VERSION_SEPARATOR}{version}{RUNTIME_IDENTIFIER_SEPARATOR}{architecture}", NATIVE_FOLDER);
            }

            yield return directory;
        }

        public EmbeddedDependencyResolver(string resourcePath, string resourceName)
        {
            if (string.IsNullOrWhiteSpace(resourcePath))
                throw new ArgumentException($"Resource path cannot be {resourcePath}", nameof(resourcePath));

            if (string.IsNullOrWhiteSpace(resourceName))
                throw new ArgumentException($"Resource name cannot be {resourceName}", nameof(resourceName));

            this.resourcePath = resourcePath;
            this.resourceName = resourceName;
        }

        /// <summary>
        /// Deploy dependent DLLs from embedded resources
        /// </summary>
        /// <param name="deploymentDirectory">Directory to deploy dependencies to</param>
        /// <param name="executingAssembly">Entry assembly</param>
        public IEnumerable<EnvironmentDeployment> DeployDependency(string deploymentDirectory, Assembly executingAssembly)
        {
            if (string.IsNullOrWhiteSpace(deploymentDirectory))
                throw new ArgumentException($"Name cannot be {deploymentDirectory}", nameof(deploymentDirectory));

            if (executingAssembly == null)
                throw new ArgumentNullException(nameof(executingAssembly), "Executing assembly is null.");

            Logger.Log($"Automatic dependency resolving for {RuntimePlatform.GetOperatingSystem()} in {RuntimePlatform.GetArchitecture()}", ConsoleColor.DarkYellow);

            // Candidates are yielded whether or not they exist, in the order operating system,
            // distribution, each version, then the directory itself.
            foreach (var item in DependencyPathCandidates(deploymentDirectory))
            {
                yield return new EmbeddedResourceDeployment(item, executingAssembly, resourcePath, resourceName);
            }
        }
    }
}
