using System.ComponentModel;
using System.Reflection;

#nullable enable

namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents a big binary package that is managed seperately.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal interface IOnlineDeployment
    {
        /// <summary>
        /// Gets the actual path on disk of the deployed asset.
        /// </summary>
        public string ActualPath { get; }

        /// <summary>
        /// Gets the assembly within the deployed asset.
        /// </summary>
        public Assembly Assembly { get; }

        /// <summary>
        /// Gets a value indicating whether the big binaries have been deployed to the end user's machine.
        /// </summary>
        public bool IsDeployed { get; }

        /// <summary>
        /// Gets the name of the deployed asset.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the relative path to the deployed asset.
        /// </summary>
        public string Path { get; }

        /// <summary>
        /// Cleans up the deployed asset.
        /// </summary>
        public void Cleanup();

        /// <summary>
        /// Deploys the file to the end user's computer.
        /// </summary>
        public void Deploy();
    }
}
