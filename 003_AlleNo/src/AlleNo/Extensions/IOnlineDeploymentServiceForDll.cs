using System.Collections.Generic;
using System.Reflection;

#nullable enable

namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents an implementation that contains information about
    /// online deployments for assembly dlls.
    /// </summary>
    internal interface IOnlineDeploymentServiceForDll
    {
        /// <summary>
        /// Generates the list of <see cref="IOnlineDeployment"/>s given a
        /// <see cref="Assembly"/> and appropriate build assembly metadata tag.
        /// </summary>
        /// <param name="metadataTag">The build assembly metadata tag.</param>
        /// <param name="assembly">The assembly.</param>
        /// <returns>A collection of deployments.</returns>
        public IEnumerable<IOnlineDeployment> GetDeployments(string metadataTag, Assembly assembly);
    }
}
