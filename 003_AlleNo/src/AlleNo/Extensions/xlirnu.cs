using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using IronSoftware.Deployment;


namespace AlleNo.Extensions
{
    internal class xlirnu : xlirny
    {
        private readonly string _workspace;
        private readonly string _deploymentID;

        public xlirnu(string workspace, string deploymentId)
        {
            if (string.IsNullOrWhiteSpace(workspace))
            {
                throw new ArgumentException("workspace '" + workspace + "' is not set.", xliroi.ynfrlg(14322));
            }
            if (string.IsNullOrWhiteSpace(deploymentId))
            {
                throw new ArgumentException("deploymentId '" + deploymentId + "' is not set.", xliroi.ynfrlg(14322));
            }
            _workspace = workspace;
            _deploymentID = deploymentId;
        }

        public IEnumerable<xlirnw> vvqynh(string applicationDirectory, Assembly assembly)
        {
            if (string.IsNullOrWhiteSpace(applicationDirectory))
            {
                throw new ArgumentException("Given application directory '" + applicationDirectory + "' is null or whitespace.", xliroi.ynfrlg(10426));
            }
            if (assembly == null)
            {
                throw new ArgumentNullException("assembly", xliroi.ynfrlg(10598));
            }
            IronSoftware.Logger.Log("Workspace: " + xlirml.xbtrgs() + "  Location: " + xlirml.xbtrgl(), ConsoleColor.DarkYellow);

            var searchDirectoryPath = applicationDirectory;
            foreach (var embedded_resource_file in flvafv(searchDirectoryPath))
            {
                yield return new EmbeddedResourceDeployment(embedded_resource_file, assembly, _workspace, _deploymentID);
            }
        }

        internal static int flvafw(int value)
        {
            switch (value - 9)
            {
                case 4: return -1;
                case 9: return -4;
                case 13: return -2;
                case 11: return -25;
                case 8: return -27;
                case 6: return -11;
                case 0: return -5;
                case 3: return -23;
                case 5: return -30;
                case 10: return -29;
                case 21: return -15;
                case 16: return -16;
                case 18: return -3;
                case 23: return -9;
                default: return -1;
            }
        }

        public static IEnumerable<string> flvafv(string searchDirectoryPath)
        {
            var architecture = xlirml.xbtrgl();
            var operatingSystem = xlirml.xbtrgs();
            yield return Path.Combine(searchDirectoryPath, "network", operatingSystem + "-" + architecture, "AlleNo.runtimeconfig.json");

            var platform = xlirml.xbtrgq();
            if (platform.vaguyr != operatingSystem)
            {
                yield return Path.Combine(searchDirectoryPath, "network", platform.vaguyr + "-" + architecture, "AlleNo.runtimeconfig.json");
            }

            foreach (var variant in xlirml.xbtrgr(platform))
            {
                yield return Path.Combine(searchDirectoryPath, "network", platform.vaguyr + xliroi.ynfrlg(10633) + variant + "-" + architecture, "AlleNo.runtimeconfig.json");
            }

            yield return searchDirectoryPath;
        }
    }
}
