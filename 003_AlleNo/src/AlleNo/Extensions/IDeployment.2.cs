using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Deployment interface
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal interface IDeployment
    {
        /// <summary>
        /// Actual path.
        /// </summary>
        String ActualPath
        {
            get;
        }

        /// <summary>
        /// Name of deployment.
        /// </summary>
        String Name
        {
            get;
        }

        /// <summary>
        /// Path.
        /// </summary>
        String Path
        {
            get;
        }

        /// <summary>
        /// Current assembly.
        /// </summary>
        Assembly Assembly
        {
            get;
        }

        /// <summary>
        /// True, if current deployment is loaded.
        /// </summary>
        Boolean IsDeployed
        {
            get;
        }

        /// <summary>
        /// Deploys the library.
        /// </summary>
        void Deploy();

        /// <summary>
        /// Cleanup
        /// </summary>
        void Cleanup();
    }
}
