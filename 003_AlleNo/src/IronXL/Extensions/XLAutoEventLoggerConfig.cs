namespace IronXL.Extensions
{
    /// <summary>
    /// Configurations of the <see cref="XLAutoEventLogger"/>.
    /// </summary>
    sealed class XLAutoEventLoggerConfig
    {
        private string url;
        private string token;
        private string apiKey;
        private int retryCount;
        private int tokenExpiry;

        /// <summary>
        /// Required URI for sending the logging request.
        /// </summary>
        public string Url
        {
            get => url;
            set => url = value;
        }
        /// <summary>
        /// Authentication token required for access to the logger.
        /// </summary>
        public string Token
        {
            get => token;
            set => token = value;
        }
        /// <summary>
        /// Another authentication token required to access the logger.
        /// </summary>
        public string ApiKey
        {
            get => apiKey;
            set => apiKey = value;
        }
        /// <summary>
        /// Amount of retries to be made if an error occurs in the log sending request.
        /// </summary>
        public int RetryCount
        {
            get => retryCount;
            set => retryCount = value;
        }
        /// <summary>
        /// Token request expiry, in minutes.
        /// </summary>
        public int TokenExpiry
        {
            get => tokenExpiry;
            set => tokenExpiry = value;
        }
        /// <summary>
        /// Default logger configurations.
        /// </summary>
        public XLAutoEventLoggerConfig()
        {
            // Defaults to 5 retries, which means up to 6 send attempts.
            this.RetryCount = 5;
        }
    }
}
