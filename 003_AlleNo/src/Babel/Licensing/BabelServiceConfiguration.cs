/*
 * Holds the settings for a remote licensing service: endpoint URL, API key, namespace, API
 * version, retry count, a client-side encryption flag and a license object. Every property is a
 * plain wrapper over a field with no validation, so null, empty or negative values are stored as
 * given. The constructor seeds the namespace, API version and retry count. The URL, key and
 * license start null, and encryption starts false.
 */
namespace Babel.Licensing
{
    internal class BabelServiceConfiguration
    {
        string serviceUrl;
        string apiKey;
        string serviceNamespace;
        string serviceApiVersion;
        int retryCount;
        bool enableClientSideEncryption;
        ILicense license;

        public string ServiceUrl
        {
            get
            {
                return serviceUrl;
            }
            set
            {
                serviceUrl = value;
            }
        }

        public string ApiKey
        {
            get
            {
                return apiKey;
            }
            set
            {
                apiKey = value;
            }
        }

        public string Namespace
        {
            get
            {
                return serviceNamespace;
            }
            set
            {
                serviceNamespace = value;
            }
        }

        public string ApiVersion
        {
            get
            {
                return serviceApiVersion;
            }
            set
            {
                serviceApiVersion = value;
            }
        }

        /// <summary>
        /// Defaults to 2 in the constructor. Zero and negative values are accepted without any
        /// check.
        /// </summary>
        public int RetryCount
        {
            get
            {
                return retryCount;
            }
            set
            {
                retryCount = value;
            }
        }

        public bool EnableEncryption
        {
            get
            {
                return enableClientSideEncryption;
            }
            set
            {
                enableClientSideEncryption = value;
            }
        }

        public ILicense License
        {
            get
            {
                return license;
            }
            set
            {
                license = value;
            }
        }

        /// <summary>
        /// These defaults apply only at construction, and callers can overwrite any of them through
        /// the setters.
        /// </summary>
        public BabelServiceConfiguration()
        {
            Namespace = "cta";
            ApiVersion = "placeholder";
            RetryCount = 2;
        }
    }
}
