/*
 * Builds one embedded-resource deployment for each candidate directory under a customer base
 * directory. GetNetAssemblies lazily lists those candidates: the app path joined with its legacy
 * path, then the project folder and each of its subfolders, and finally the bare base directory.
 * GetEmbeddedResources checks its inputs, logs the app paths, and wraps each candidate in an
 * EmbeddedResourceDeployment that carries the app name and NuGet id set by the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using IronSoftware;
using IronSoftware.Deployment;

namespace AlleNo.Extensions
{
    internal sealed class assetHandler : AbstractAssetHandler
    {
        private readonly string appName;
        private readonly string thisProjectNuGetId;

        /// <summary>
        /// The paths are produced one at a time as the caller enumerates, so the lookups below run
        /// only when enumeration begins.
        /// </summary>
        public static IEnumerable<string> GetNetAssemblies(string baseDirectory)
        {
            string appPath = ChucklyInBlankCore.GetAppPath();
            string legacyAppPath = ChucklyInBlankCore.GetAppPathLegacyVersion();
            yield return Path.Combine(baseDirectory, "", string.Concat(appPath, "", legacyAppPath), "");

            OSProjectFolder projectFolder = ChucklyInBlankCore.GetProjectFolder();
            // Skipped when the project folder name matches the app path, since it would repeat the
            // first candidate.
            if (projectFolder.DirectoryName != appPath)
            {
                yield return Path.Combine(baseDirectory, "", string.Concat(projectFolder.DirectoryName, "", legacyAppPath), "");
            }

            foreach (string subFolder in ChucklyInBlankCore.GetSubFolderNames(projectFolder))
            {
                yield return Path.Combine(
                    baseDirectory,
                    "",
                    string.Concat(projectFolder.DirectoryName, "", subFolder, "", legacyAppPath),
                    "");
            }

            // The base directory comes last, after every app-specific candidate.
            yield return baseDirectory;
        }

        /// <summary>
        /// Both values must be non-blank and are passed unchanged to every deployment this handler
        /// creates.
        /// </summary>
        public assetHandler(string ourAPPnameVariableName, string thisProjectNuGetId)
        {
            if (string.IsNullOrWhiteSpace(ourAPPnameVariableName))
            {
                throw new ArgumentException(ourAPPnameVariableName + " Cannot be blank or whitespace.", nameof(ourAPPnameVariableName));
            }

            if (string.IsNullOrWhiteSpace(thisProjectNuGetId))
            {
                throw new ArgumentException(thisProjectNuGetId + " Cannot be blank or whitespace.", nameof(thisProjectNuGetId));
            }

            appName = ourAPPnameVariableName;
            this.thisProjectNuGetId = thisProjectNuGetId;
        }

        public IEnumerable<AssetDeployment> GetEmbeddedResources(
            string customerBaseDirectory,
            Assembly currentAssembly)
        {
            // Because this is an iterator, these checks throw only on the first MoveNext, not when
            // the method is called.
            if (string.IsNullOrWhiteSpace(customerBaseDirectory))
            {
                throw new ArgumentException(customerBaseDirectory + " Cannot be blank or whitespace.", nameof(customerBaseDirectory));
            }

            if (currentAssembly == null)
            {
                throw new ArgumentNullException(nameof(currentAssembly));
            }

            Logger.Log(
                $"AppScope.Path in AbstractAssetHandler. AppScope.Path is {ChucklyInBlankCore.GetAppPath()}. OR ALTERNATIVE {ChucklyInBlankCore.GetAppPathLegacyVersion()}",
                ConsoleColor.DarkGray);

            foreach (var file in GetNetAssemblies(customerBaseDirectory))
            {
                yield return
                    new EmbeddedResourceDeployment(file, currentAssembly, appName, thisProjectNuGetId);
            }
        }
    }
}
