using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using IronSoftware.Deployment;

namespace AlleNo.Extensions
{
    internal class xlirnv : xlirny
    {
        private readonly string _nugetPackageAssemblyName;
        public xlirnv(string nugetPackageAssemblyName)
        {
            _nugetPackageAssemblyName = nugetPackageAssemblyName;
        }

        public static IEnumerable<string> mrywku(string directoryPath)
        {
            if (string.IsNullOrWhiteSpace(directoryPath))
            {
                yield break;
            }

            var architecture = xlirml.xbtrgl();
            var operatingSystem = xlirml.xbtrgs();
            yield return Path.Combine(directoryPath, "network", operatingSystem + "-" + architecture, xliroi.ynfrlg(11226));

            var platform = xlirml.xbtrgq();
            if (platform.vaguyr != operatingSystem)
            {
                yield return Path.Combine(directoryPath, "network", platform.vaguyr + "-" + architecture, xliroi.ynfrlg(11226));
            }

            foreach (var variant in xlirml.xbtrgr(platform))
            {
                yield return Path.Combine(directoryPath, "network", platform.vaguyr + xliroi.ynfrlg(11219) + variant + "-" + architecture, xliroi.ynfrlg(11226));
            }

            yield return directoryPath;
        }

        public IEnumerable<xlirnw> vvqynh(string applicationDirectory, Assembly assembly)
        {
            if (string.IsNullOrWhiteSpace(applicationDirectory))
            {
                throw new ArgumentException(xliroi.ynfrlg(10876) + applicationDirectory + xliroi.ynfrlg(10855), xliroi.ynfrlg(10830));
            }
            if (assembly == null)
            {
                throw new ArgumentNullException("assemblyFullPathAndFilename", "Assembly given is null.");
            }
            IronSoftware.Logger.Log("Workspace: " + xlirml.xbtrgs() + "  Location: " + xlirml.xbtrgl(), ConsoleColor.DarkYellow);

            var searchDirectoryPath = applicationDirectory;
            var runtimesPath = Path.Combine(searchDirectoryPath, "runtimes");
            var assemblyDirectoryPath = Path.GetDirectoryName(assembly.Location);

            foreach (var child in mrywku(searchDirectoryPath))
            {
                if (Directory.Exists(child)) yield return new xlirob(child);
            }

            // incase a customer copies the 'runtimes' folder to output directory
            foreach (var target in mrywku(runtimesPath))
            {
                if (Directory.Exists(target)) yield return new xlirob(target);
            }

            if (searchDirectoryPath != assemblyDirectoryPath && !string.IsNullOrWhiteSpace(assemblyDirectoryPath))
            {
                foreach (var child in mrywku(assemblyDirectoryPath))
                {
                    if (Directory.Exists(child)) yield return new xlirob(child);
                }
            }

            var environmentDirectory = Environment.GetEnvironmentVariable((_nugetPackageAssemblyName + xliroi.ynfrlg(10918)).ToUpper());
            if (!string.IsNullOrWhiteSpace(environmentDirectory) && Directory.Exists(environmentDirectory))
            {
                foreach (var child in mrywku(environmentDirectory))
                {
                    if (Directory.Exists(child)) yield return new xlirob(child);
                }
            }

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux) || RuntimeInformation.OSDescription.ToLower().Contains("freebsd"))
            {
                yield return new xlirob(null);
            }

            var parentDirectory = Directory.GetParent(searchDirectoryPath);
            string parentPath = parentDirectory?.FullName;
            if (!string.IsNullOrWhiteSpace(parentPath))
            {
                foreach (var child in mrywku(parentPath))
                {
                    if (Directory.Exists(child)) yield return new xlirob(child);
                }
            }
        }
    }
}
