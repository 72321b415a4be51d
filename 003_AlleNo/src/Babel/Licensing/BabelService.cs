/*
 * Posts JSON requests to a configured licensing service and parses the replies, retrying on some
 * network errors. PostJson is the central call, and GetToken builds on it. GetToken first asks a
 * TokenCache keyed by the API key for a token, and only posts a request when none is returned.
 * Each request carries a RequestContext that holds the method, service and extra parameters. That
 * context can also hold a ServiceKey parsed from those parameters and an encryptor. When
 * encryption is enabled, GetContent uses that encryptor to decrypt a sessionKey field in the
 * reply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using AlleNo.Extensions;

namespace Babel.Licensing
{
    internal abstract partial class BabelService
    {
        private readonly BabelServiceConfiguration _configuration;

        public BabelServiceConfiguration Configuration
        {
            get { return _configuration; }
        }

        protected BabelService(BabelServiceConfiguration configuration)
        {
            if (configuration == null)
                throw new ArgumentNullException("configuration");

            _configuration = configuration;
        }

        /// <summary>
        /// A missing service URL throws InvalidOperationException before any request is sent.
        /// </summary>
        internal JsonValue PostJson(string service, string methodName, string requestBody, IDictionary<string, string> requestParams = null)
        {
            ValidateServiceUrl();

            Exception error = null;
            HttpWebResponse response;

            var retryRequestCount = Configuration.RetryCount;
            while (true)
            {
                try
                {
                    var parameters = new RequestContext(methodName, service, requestParams);
                    response = (HttpWebResponse)GetWebRequest(parameters, requestBody).GetResponse();

                    if (response.StatusCode != HttpStatusCode.OK)
                        break;

                    // The reply text, after any decryption in GetContent, must parse as a JSON
                    // object. Otherwise the cast fails and the general catch below rethrows it.
                    return (JsonObject)JsonValue.Parse(GetContent(parameters, response));
                }
                catch (WebException wex)
                {
                    error = wex;

                    if (wex.Status != WebExceptionStatus.NameResolutionFailure &&
                        wex.Status != WebExceptionStatus.Timeout)
                        break;

                    // Only name-resolution failures and timeouts are retried. With RetryCount 2,
                    // the counter goes 1, 0, then -1, so the request is tried three times before
                    // the error is thrown.
                    retryRequestCount = retryRequestCount - 1;
                    if (retryRequestCount >= 0)
                        continue;

                    break;
                }
                catch (Exception ex)
                {
                    error = ex;
                    break;
                }
            }

            // Throwing the stored exception object restarts its stack trace at this line.
            throw error;
        }

        internal string GetToken()
        {
            // The cached token is returned when TryGetToken succeeds with a three-hour span.
            // Otherwise a new token is requested and stored in the cache.
            var tokenCache = GetTokenPayload();
            const string service = "rest/2.0/license/floating/guid?1/heads?1";
            const string methodName = "rest/2.0/license?1/heads?1";

            string token;
            if (tokenCache.TryGetToken(TimeSpan.FromHours(3), out token))
                return token;

            var request = ServiceKey.CreateRequest(Configuration);
            // The token is read from the reply property whose name is the same string as the
            // method name passed to PostJson.
            token = (string)((JsonObject)PostJson(service, methodName, request.ToString(), null))[methodName];

            tokenCache.SetToken(token);
            return token;
        }

        internal void ValidateServiceUrl()
        {
            if (string.IsNullOrEmpty(Configuration.ServiceUrl))
                throw new InvalidOperationException("Babel service url is null or empty. Specify a valid service url using BabelServiceConfiguration class.");
        }

        private TokenCache GetTokenPayload()
        {
            // A null ApiKey is replaced by a fixed placeholder text, so a cache is still created,
            // and every configuration without a key shares that placeholder.
            var apiKey = Configuration.ApiKey ?? "Api key is null";
            return new TokenCache(apiKey) { Key = apiKey };
        }

        private string GetContent(RequestContext parameters, HttpWebResponse response)
        {
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                var text = reader.ReadToEnd();

                // The reply must be a JSON object here. If its sessionKey value is present, the
                // decrypted sessionKey replaces the whole reply text.
                if (Configuration.EnableEncryption)
                {
                    IEncryptor encryptor = parameters.Encryptor;
                    if (encryptor != null)
                    {
                        var sessionKey = (string)(JsonValue.Parse(text) as JsonObject)["sessionKey"];
                        if (sessionKey != null)
                            text = parameters.Encryptor.Decrypt(sessionKey);
                    }
                }

                return text;
            }
        }

        /// <summary>
        /// Creates a LicenseEncryptor at most once per context, only when a service key was parsed
        /// and a license is configured. Otherwise it returns the context's existing encryptor,
        /// which may be null.
        /// </summary>
        private IEncryptor GetEncryptor(RequestContext parameters)
        {
            var encryptor = parameters.Encryptor;
            if (encryptor == null && parameters.Key != null && Configuration.License != null)
            {
                parameters.Encryptor = new LicenseEncryptor(parameters.Key, Configuration.License);
            }

            return parameters.Encryptor;
        }

        /// <summary>
        /// The endpoint is ServiceUrl combined with namespace, API version and method name, in that
        /// order.
        /// </summary>
        private Uri GetApiUri(string methodName)
        {
            var configuration = Configuration;
            return Helpers.CombineUri(new Uri(configuration.ServiceUrl),
                new[]
                {
                    configuration.Namespace,
                    configuration.ApiVersion,
                    methodName
                });
        }

        /// <summary>
        /// Holds the state for one request: the method, the service, the parameters, and a lazily
        /// parsed key with its encryptor.
        /// </summary>
        internal sealed class RequestContext
        {
            private ServiceKey _key;
            private string _methodName;
            private string _service;
            private IDictionary<string, string> _parameters;
            private IEncryptor _encryptor;

            public string MethodName
            {
                get { return _methodName; }
                set { _methodName = value; }
            }

            public string Service
            {
                get { return _service; }
                set { _service = value; }
            }

            public IDictionary<string, string> Parameters
            {
                get { return _parameters; }
                set { _parameters = value; }
            }

            public ServiceKey Key
            {
                get
                {
                    // The key is parsed on first access from the JsonSerializer parameter and then
                    // kept. A failed parse leaves it null, so each later access tries again.
                    if (_key == null && Parameters.TryGetValue("JsonSerializer", out var value))
                    {
                        if (ServiceKey.TryParse(value, out var key))
                        {
                            _key = key;
                        }
                    }

                    return _key;
                }
            }

            public IEncryptor Encryptor
            {
                get { return _encryptor; }
                set { _encryptor = value; }
            }

            public RequestContext(string methodName, string service, IDictionary<string, string> parameters)
            {
                MethodName = methodName;
                Service = service;
                // A null parameter map becomes an empty dictionary, so Key can call TryGetValue
                // without a null check.
                IDictionary<string, string> f = parameters;
                if (parameters == null)
                {
                    f = new Dictionary<string, string>();
                }
                Parameters = f;
            }
        }

    }
}
