namespace Babel.Licensing
{
    /// <summary>
    /// Represents options for generating system reports. Here you can set whether to collect information on what hardware the application is running on
    /// </summary>
    internal class SystemReportOptions
    {
        /// <summary>
        /// Gets or sets a value indicating whether the reporter should collect information about the overall system
        /// </summary>
        public bool CollectSystemInformation { get; set; } = false;

        /// <summary>
        /// Gets or sets a value indicating whether the reporter should collect information about the operating system
        /// </summary>
        public bool CollectOsInformation { get; set; } = false;

        /// <summary>
        /// Gets or sets a value indicating whether the reporter should collect information on the machines processors
        /// </summary>
        public bool CollectProcessorInformation { get; set; } = false;

        /// <summary>
        /// Gets or sets a value indicating whether the reporter should collect disk information
        /// </summary>
        public bool CollectDiskInformation { get; set; } = false;

        /// <summary>
        /// Gets or sets a value indicating whether the reporter should collect memory information
        /// </summary>
        public bool CollectMemoryInformation { get; set; } = false;

        /// <summary>
        /// Gets or sets a value indicating whether the reporter should collect display information
        /// </summary>
        public bool CollectDisplayInformation { get; set; } = false;

        /// <summary>
        /// Gets or sets a value indicating whether the reporter should collect network information
        /// </summary>
        public bool CollectNetworkInformation { get; set; } = false;
    }
}
