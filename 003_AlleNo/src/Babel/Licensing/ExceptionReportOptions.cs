namespace Babel.Licensing
{
    /// <summary>
    /// Represents all options available for exception reporting
    /// </summary>
    internal class ExceptionReportOptions
    {
        /// <summary>
        /// Gets or sets options associated with generating user/application report information
        /// </summary>
        public EnvironmentReportOptions Environment { get; set; }

        /// <summary>
        /// Gets or sets options associated with generating system report information
        /// </summary>
        public SystemReportOptions System { get; set; }

        /// <summary>
        /// Gets or sets options associated with generating network information
        /// </summary>
        public NetworkReportOptions Network { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to returned formatted output as opposed to a more compact form
        /// </summary>
        public bool Formatted { get; set; }

        /// <summary>
        /// Initializes exception reporting options for settings
        /// </summary>
        public ExceptionReportOptions()
        {
            // Each set is created here so callers can change flags straight away without null
            // checks. The default environment set collects environment variables, loaded
            // assemblies, modules and process details, but not application, user or virtual
            // machine details.
            Environment = new EnvironmentReportOptions();
            // Every system flag starts false, so hardware and operating system details are
            // collected only when enabled.
            System = new SystemReportOptions();
            // The public setters can still replace any of these three sets, including with null.
            Network = new NetworkReportOptions();
        }
    }
}
