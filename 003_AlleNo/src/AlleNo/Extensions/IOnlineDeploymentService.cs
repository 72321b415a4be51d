using System.Collections.Generic;

#nullable enable

namespace AlleNo.Extensions
{
    /// <summary>
    /// The contract for an infrastructure that will manage the deployment
    /// of big binary files that the products depend on. These files may
    /// be downloaded from a deployment information repository
    /// or may be supplied by an app package dependency.
    /// </summary>
    internal interface IOnlineDeploymentService
    {
        /// <summary>
        /// Gets the list of deployed assets.
        /// </summary>
        List<IOnlineDeployment> Deployments { get; }

        /// <summary>
        /// Deploys the asset if it's not detected on disk.
        /// </summary>
        /// <param name="force">Whether or not to re-deploy the asset even if it's already
        /// detected on disk.</param>
        void Deploy(bool force);
    }
}
