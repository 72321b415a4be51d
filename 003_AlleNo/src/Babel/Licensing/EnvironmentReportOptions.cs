using System.Collections.Generic;

namespace Babel.Licensing
{
    /// <summary>
    /// Represents options for generating user/application reports. Here you can set whether to collect assembly and environment information
    /// </summary>
    internal class EnvironmentReportOptions
    {
        /// <summary>
        /// Gets or sets a value indicating whether the reporter should collect application information
        /// </summary>
        public bool CollectApplicationInformation { get; set; } = false;

        /// <summary>
        /// Gets or sets a value indicating whether the reporter should collect user information
        /// </summary>
        public bool CollectUserInformation { get; set; } = false;

        /// <summary>
        /// Gets or sets a value indicating whether the reporter should collect environment variable information
        /// </summary>
        public bool CollectEnvironmentVariables { get; set; } = true;

        /// <summary>
        /// Gets or sets a list of environment variables the reporter should expose
        /// </summary>
        public List<string> EnvironmentVariables { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets a value indicating whether the reporter should collect virtual machine information
        /// </summary>
        public bool CollectVirtualMachineInformation { get; set; } = false;

        /// <summary>
        /// Gets or sets a value indicating whether the reporter should collect current/starting assembly information
        /// </summary>
        public bool CollectLoadedAssemblies { get; set; } = true;

        /// <summary>
        /// Gets or sets a value indicating whether the reporter should collect current loaded module information
        /// </summary>
        public bool CollectLoadeModules { get; set; } = true;

        /// <summary>
        /// Gets or sets a list of AssemblyName names that the reporter should collect information on
        /// </summary>
        public List<string> AssemblyNames { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets a value indicating whether the reporter should collect process information
        /// </summary>
        public bool CollectProcessInformation { get; set; } = true;

        /// <summary>
        /// Gets or sets a list of process names that the reporter should retrieve information on
        /// </summary>
        public List<string> ProcessNames { get; set; } = new List<string>();
    }
}
