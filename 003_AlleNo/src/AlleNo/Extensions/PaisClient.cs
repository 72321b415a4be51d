using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Http;
using System.Reflection;
using System.Text.Json;
using IronSoftware;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Collects product usage counters and sends them as analytics events.
    /// </summary>
    /// <remarks>
    /// Counters are collected in memory, stored periodically as packages and sent in batches.
    /// </remarks>
    internal partial class PaisClient : IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Environment variable name for the analysis endpoint URL.
        /// </summary>
        private static readonly string EndpointVariableName;

        /// <summary>
        /// Default analysis endpoint URL.
        /// </summary>
        private static readonly string DefaultEndpoint;

        /// <summary>
        /// Timer for periodic event sending.
        /// </summary>
        private System.Threading.Timer sendTimer;

        /// <summary>
        /// Timer for storing the collected counters.
        /// </summary>
        private System.Threading.Timer flushTimer;

        /// <summary>
        /// Identity of the knowledgebase.
        /// </summary>
        private string identity;

        /// <summary>
        /// Information about the knowledgebase being used.
        /// </summary>
        private paisdp info;

        /// <summary>
        /// Lock object for thread-safe operations.
        /// </summary>
        private readonly object syncRoot = new object();

        /// <summary>
        /// Dictionary tracking API call counts.
        /// </summary>
        private readonly Dictionary<string, paisdg> counters = new Dictionary<string, paisdg>();

        /// <summary>
        /// Interval for sending analytics events in milliseconds.
        /// </summary>
        private int sendInterval = 300000;

        /// <summary>
        /// Interval for storing usage counters in milliseconds.
        /// </summary>
        private int flushInterval = 600000;

        /// <summary>
        /// HTTP request timeout duration.
        /// </summary>
        private TimeSpan requestTimeout = TimeSpan.FromSeconds(10.0);

        /// <summary>
        /// Names excluded from analytics.
        /// </summary>
        private static string[] excludedNames;

        #endregion

        static PaisClient()
        {
            EndpointVariableName = "ANALYTICS_ENDPOINT_PLACEHOLDER";
            DefaultEndpoint = "https://analytics.example/placeholder";
            excludedNames = new string[] { "placeholder" };
        }

        #region Public Properties

        /// <summary>
        /// Gets or sets the knowledgebase identifier for analytics data.
        /// </summary>
        /// <value>The knowledgebase identifier string.</value>
        public string Identity
        {
            get
            {
                return identity;
            }
            set
            {
                // Existing counters are updated under the lock so that a package built later
                // carries the new identity.
                lock (syncRoot)
                {
                    foreach (var counter in counters.Values)
                    {
                        counter.vtaygn = value;
                    }
                }
                identity = value;
            }
        }

        /// <summary>
        /// Gets or sets information about the knowledgebase configuration.
        /// </summary>
        /// <value>The database information object.</value>
        public paisdp Info
        {
            get
            {
                return info;
            }
            set
            {
                lock (syncRoot)
                {
                    foreach (var counter in counters.Values)
                    {
                        // A null Info clears both fields on existing counters to empty strings
                        // rather than leaving old values.
                        counter.pbowwa = value?.tgdgmm ?? "";
                        // The version string is taken from the assembly's full name. If the name
                        // has no version, an empty string is stored.
                        counter.pbowvz = value == null ? "" : (new AssemblyName(value.tgdgmk.FullName ?? "").Version?.ToString() ?? "");
                    }
                }
                info = value;
            }
        }

        /// <summary>
        /// Gets or sets the HTTP client timeout for analytics requests.
        /// </summary>
        /// <value>The timeout duration for HTTP requests.</value>
        public TimeSpan RequestTimeout
        {
            get
            {
                return requestTimeout;
            }
            set
            {
                requestTimeout = value;
            }
        }

        /// <summary>
        /// Gets or sets the interval in minutes between storing the collected counters.
        /// </summary>
        /// <value>Counter storing interval in minutes.</value>
        public decimal FlushIntervalMinutes
        {
            get
            {
                // Integer division truncates. A flush interval set to 1.5 minutes is stored as
                // 90000 ms but reads back as 1.
                return flushInterval / 60000;
            }
            set
            {
                // The cast drops fractions of a millisecond. Change restarts the timer, so the
                // next tick comes one full new interval from now.
                flushInterval = (int)(value * 60000);
                if (flushTimer != null)
                {
                    flushTimer.Change(flushInterval, flushInterval);
                }
            }
        }

        /// <summary>
        /// Gets or sets the interval in minutes between analytics data transmissions.
        /// </summary>
        /// <value>Data transmission interval in minutes.</value>
        public decimal SendIntervalMinutes
        {
            get
            {
                return sendInterval / 60000;
            }
            set
            {
                // The same conversion applies as for the flush interval. 0.5 gives 30000 ms, which
                // reads back as 0.
                sendInterval = (int)(value * 60000);
                if (sendTimer != null)
                {
                    sendTimer.Change(sendInterval, sendInterval);
                }
            }
        }

        /// <summary>
        /// Adds pipe-separated names that should be excluded from tracking.
        /// </summary>
        /// <value>Pipe-separated names to be excluded from analytics tracking.</value>
        /// <exception cref="ArgumentException">Thrown when an empty string or a non-alphanumerical character is provided.</exception>
        public string ExcludedNames
        {
            set
            {
                // Only letters, digits, whitespace and the pipe separator are accepted. Anything
                // else throws before the list is changed.
                if (string.IsNullOrWhiteSpace(value))
                    throw new ArgumentException("Empty string is not allowed.");
                if (value.Any(c => !(char.IsLetterOrDigit(c) || c == '|' || char.IsWhiteSpace(c))))
                    throw new ArgumentException("Only alphanumerical are allowed.");
                // Empty segments such as "a||b" are skipped. Each remaining name is trimmed, so "
                // a " and "a" are the same entry.
                var splitted = value.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(s => s.Trim());
                // New names are merged into the existing static list and duplicates are dropped.
                // The setter only ever adds names and never removes them.
                var uniqueSet = new HashSet<string>(excludedNames ?? Array.Empty<string>());
                foreach (var item in splitted)
                {
                    uniqueSet.Add(item);
                }
                excludedNames = uniqueSet.ToArray();
            }
        }

        #endregion
        #region Public Static and Instance Methods

        /// <summary>
        /// Initializes the client, sends pending data and starts the periodic timers.
        /// </summary>
        /// <param name="identity">The identity of the knowledgebase.</param>
        /// <param name="info">The information of the knowledgebase.</param>
        public void Initialize(string identity, paisdp info)
        {
            // Identity and Info are set first so that their setters update any counters that
            // already exist before sending and timers start.
            Identity = identity;
            Info = info;
            // Packages stored by earlier runs are sent at startup. The task is not awaited, so
            // Initialize returns before sending ends.
            SendPendingAsync();
            // Both timers wait one full interval before their first tick. With the defaults, the
            // flush comes after 10 minutes and the first send after 5.
            StartFlushTimer();
            StartSendTimer();
        }

        /// <summary>
        /// Stops the periodic timers and stores the collected counters.
        /// </summary>
        public void Stop()
        {
            // The timers are disposed before the final Flush so that no tick can run a second
            // flush or send during shutdown.
            if (sendTimer != null)
            {
                sendTimer.Dispose();
                sendTimer = null;
            }
            if (flushTimer != null)
            {
                flushTimer.Dispose();
                flushTimer = null;
            }
            // Counters still in memory are stored as a package here rather than sent; they go out
            // on the next send.
            Flush();
        }

        /// <summary>
        /// Increments the counter for a specific API method call.
        /// </summary>
        /// <param name="method">The method information.</param>
        /// <param name="arguments">The method parameter values.</param>
        public void Increment(MethodBase method, params object[] arguments)
        {
            // Counting happens only between Initialize, which starts the send timer, and Stop,
            // which clears it. Calls outside that window are dropped.
            if (sendTimer == null)
            {
                return;
            }
            string methodName = GetMethodName(method);
            Dictionary<string, object> parameters = GetParameterValues(method, arguments);
            string key = BuildKey(methodName, parameters);
            lock (syncRoot)
            {
                if (counters.TryGetValue(key, out paisdg counter))
                {
                    counter.ucsdgg++;
                    return;
                }
                // The first call for a key creates its counter with the current Identity and Info.
                // Later calls for the same key only raise the count.
                counters.Add(key, new paisdg(Identity, methodName, Info, parameters));
            }
        }

        /// <summary>
        /// Builds the counter key from the method name and the parameter values.
        /// </summary>
        /// <param name="methodName">The method name.</param>
        /// <param name="parameters">The parameter values dictionary.</param>
        /// <returns>Combined string of method name and parameter data.</returns>
        public string BuildKey(string methodName, Dictionary<string, object> parameters)
        {
            if (parameters == null || parameters.Count == 0)
                return methodName;
            // The same separator is used in GetMethodName, so the key reads as one flat list:
            // type, method, then name:value pairs.
            string separator = " , ";
            // Values are used as GetParameterValues already produced them, so an enum keeps its
            // name in the key. For example, "Ns.Book , Save , path:True , format:Pdf".
            string joined = string.Join(separator, parameters.Select((KeyValuePair<string, object> pair) => string.Format("{0}:{1}", pair.Key, pair.Value)));
            return methodName + separator + joined;
        }

        /// <summary>
        /// Gets the current count value for a specific method and parameter combination.
        /// </summary>
        /// <param name="methodName">The method name.</param>
        /// <param name="parameters">The parameter values dictionary.</param>
        /// <returns>The count value, or 0 if not found.</returns>
        public int GetCount(string methodName, Dictionary<string, object> parameters = null)
        {
            string key = BuildKey(methodName, parameters);
            lock (syncRoot)
            {
                paisdg counter;
                return (counters.TryGetValue(key, out counter)) ? counter.ucsdgg : 0;
            }
        }

        /// <summary>
        /// Disposes the client and stops all timers.
        /// </summary>
        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// Starts the periodic timer for sending analytics data.
        /// </summary>
        private void StartSendTimer()
        {
            if (sendTimer == null)
            {
                // This only creates the timer when none exists, so calling Initialize twice does
                // not create a second timer.
                sendTimer = new System.Threading.Timer(OnSendTimer, null, sendInterval, sendInterval);
            }
        }

        /// <summary>
        /// Starts the periodic timer for storing usage counters.
        /// </summary>
        private void StartFlushTimer()
        {
            if (flushTimer == null)
            {
                flushTimer = new System.Threading.Timer(OnFlushTimer, null, flushInterval, flushInterval);
            }
        }

        /// <summary>
        /// Creates a formatted method signature from method information.
        /// </summary>
        /// <param name="method">The method information.</param>
        /// <returns>Formatted method signature string.</returns>
        private static string GetMethodName(MethodBase method)
        {
            // The declaring type's full name keeps overloads of the same method name on different
            // types apart.
            return method.DeclaringType.FullName + " , " + method.Name;
        }

        /// <summary>
        /// Extracts parameter information from method parameters.
        /// </summary>
        /// <param name="method">The method information containing parameters.</param>
        /// <param name="arguments">The parameter values.</param>
        /// <returns>Dictionary mapping parameter names to values.</returns>
        public Dictionary<string, object> GetParameterValues(MethodBase method, params object[] arguments)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            // Parameters are matched to arguments by position.
            ParameterInfo[] parameters = method.GetParameters();
            for (int i = 0; i < parameters.Length; i++)
            {
                ParameterInfo parameter = parameters[i];
                string name = parameter.Name;
                Type type = parameter.ParameterType;
                // An argument array shorter than the parameter list is allowed. Missing positions
                // are treated as null and, like null arguments, are not recorded at all.
                object obj = ((arguments == null || i >= arguments.Length) ? null : arguments[i]);
                if (obj != null)
                {
                    // Complex parameter types are flattened into their properties. A property name
                    // can overwrite an entry with the same key from an earlier parameter.
                    if (tadjwu(type))
                    {
                        AddObjectProperties(type, obj, dictionary, name);
                        continue;
                    }
                    dictionary[name] = ToSafeValue(obj);
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Processes complex object parameters by extracting their properties.
        /// </summary>
        /// <param name="type">The object type.</param>
        /// <param name="instance">The object instance.</param>
        /// <param name="target">The dictionary to add extracted properties to.</param>
        /// <param name="name">The parameter name.</param>
        private static void AddObjectProperties(Type type, object instance, Dictionary<string, object> target, string name)
        {
            Dictionary<string, object> dictionary = GetPropertyValues(type, instance, name);
            foreach (KeyValuePair<string, object> item in dictionary)
            {
                target[item.Key] = item.Value;
            }
        }

        /// <summary>
        /// Converts an object to a safe representation for analytics, including type-specific transformations.
        /// </summary>
        /// <param name="value">The object to convert.</param>
        /// <returns>A safe representation of the object for analytics purposes.</returns>
        public static object ToSafeValue(object value)
        {
            // A null argument is recorded as false, the same as an empty collection.
            if (value == null)
            {
                return false;
            }
            // The order of checks matters. Enums and bools come before the collection checks, and
            // Array and IDictionary come before the general IEnumerable check. A string is
            // IEnumerable, so a non-empty string becomes true and an empty one false. Only a bool,
            // an enum name or a presence flag is returned, never the argument itself.
            return (value is bool) ? value : ((value is Enum enumValue) ? ((object)enumValue.ToString()) : ((value is Array array) ? ((object)(array.Length > 0)) : ((value is System.Collections.IDictionary dictionary) ? ((object)(dictionary.Count > 0)) : ((value is System.Collections.IEnumerable enumerable) ? ((object)enumerable.GetEnumerator().MoveNext()) : ((object)true)))));
        }

        /// <summary>
        /// Extracts public instance properties from an object for analytics purposes.
        /// </summary>
        /// <param name="type">The object type.</param>
        /// <param name="instance">The object instance.</param>
        /// <param name="name">Optional name for the object in case of an error.</param>
        /// <returns>Dictionary of property names to safe property values.</returns>
        public static Dictionary<string, object> GetPropertyValues(Type type, object instance, string name = null)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            if (instance != null)
            {
                try
                {
                    PropertyInfo[] properties = type.GetProperties();
                    for (int i = 0; i < properties.Length; i++)
                    {
                        PropertyInfo property = properties[i];
                        if (!IsSerialized(property))
                        {
                            continue;
                        }
                        string key = GetSerializedName(property);
                        object value = GetSafePropertyValue(property, instance);
                        dictionary[key] = value;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(string.Concat("paisee.tadjwx: ", type.FullName, " property to dictionary transformation error: ", ex.Message, " Exception safely ignored."));
                    // If reflection fails, the parameter is recorded as a single name:true entry
                    // instead of its properties. The type name is used when no parameter name is
                    // given.
                    dictionary = new Dictionary<string, object> { [name ?? type.Name] = true };
                }
            }
            return dictionary;
        }

        #endregion

        #region Private Static and Instance Methods

        /// <summary>
        /// Determines if a property should be included in analytics based on JSON serialization attributes.
        /// </summary>
        /// <param name="property">The property information.</param>
        /// <returns>True if the property should be included; otherwise, false.</returns>
        private static bool IsSerialized(PropertyInfo property)
        {
            // A property is skipped if either the System.Text.Json or the Newtonsoft.Json ignore
            // attribute is present.
            if (property.GetCustomAttribute<System.Text.Json.Serialization.JsonIgnoreAttribute>() == null)
            {
                return property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;
            }
            return false;
        }

        /// <summary>
        /// Gets the serialized name for a property, checking JSON attributes first, then falling back to the property name.
        /// </summary>
        /// <param name="property">The property information.</param>
        /// <returns>The serialized name of the property.</returns>
        private static string GetSerializedName(PropertyInfo property)
        {
            System.Text.Json.Serialization.JsonPropertyNameAttribute customAttribute = property.GetCustomAttribute<System.Text.Json.Serialization.JsonPropertyNameAttribute>();
            Newtonsoft.Json.JsonPropertyAttribute customAttribute2 = property.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();
            // A System.Text.Json name takes precedence over a Newtonsoft.Json name, and the CLR
            // property name is the last fallback.
            return customAttribute?.Name ?? customAttribute2?.PropertyName ?? property.Name;
        }

        /// <summary>
        /// Gets the safe value of a property for analytics purposes.
        /// </summary>
        /// <param name="property">The property information.</param>
        /// <param name="instance">The object instance.</param>
        /// <returns>Safe property value for analytics.</returns>
        private static object GetSafePropertyValue(PropertyInfo property, object instance)
        {
            // A null instance is reported as false, the same as a null value.
            if (instance == null)
            {
                return false;
            }
            return ToSafeValue(property.GetValue(instance));
        }

        /// <summary>
        /// Timer callback method that stores the collected counters.
        /// </summary>
        /// <param name="state">Timer state object (unused).</param>
        private void OnFlushTimer(object state)
        {
            Flush();
        }

        /// <summary>
        /// Timer callback method that initiates analytics data transmission.
        /// </summary>
        /// <param name="state">Timer state object (unused).</param>
        private void OnSendTimer(object state)
        {
            SendPendingAsync();
        }

        /// <summary>
        /// Moves the collected counters into a package, clears them and stores the package.
        /// </summary>
        private void Flush()
        {
            // This check runs outside the lock. It only skips the work when the dictionary looks
            // empty; the real snapshot is taken under the lock below.
            if (counters.Count == 0)
            {
                return;
            }
            try
            {
                paiseg package;
                lock (syncRoot)
                {
                    package = new paiseg(Identity, info?.tgdgmm, counters.Values.Where((paisdg counter) => counter.ucsdgg > 0).ToList());
                    counters.Clear();
                }
                package.fwobyg();
            }
            catch (Exception ex)
            {
                Logger.Log("paisee.tadjxd: Transform array to collected array error: " + ex.Message + " Exception safely ignored.");
            }
        }

        /// <summary>
        /// Sends the stored packages to the analytics server and removes those that were sent.
        /// </summary>
        /// <returns>A task representing the asynchronous operation.</returns>
        private async Task SendPendingAsync()
        {
            List<paiseg> packages = paisdk<paiseg>.fwobyd();
            if (packages.Count == 0)
            {
                return;
            }
            Logger.Log("paisee.tadjxe: Trying to send array.");
            // Packages without data are skipped here; SendAsync would report them as sent.
            foreach (paiseg item in packages.Where((paiseg package) => package.oqnmnb != null))
            {
                // Packages are sent one at a time, so one slow request delays the rest of the
                // batch.
                bool flag = await SendAsync(item).ConfigureAwait(false);
                if (flag)
                {
                    // Only a successfully sent package is removed. A failed one stays stored and
                    // is tried again on the next send.
                    item.fwobyn();
                }
            }
            Logger.Log("paisee.tadjxe: Sending array completed.");
        }

        /// <summary>
        /// Transmits a data package as JSON to the analytics endpoint.
        /// </summary>
        /// <param name="package">The data package to send.</param>
        /// <returns>True if transmission succeeds or the package holds no data; false if failed or an error occurred.</returns>
        private async Task<bool> SendAsync(paiseg package)
        {
            if (package.oqnmnb == null)
            {
                Logger.Log("paisee.tadjxf: Array data is null.");
                // A package without data counts as done, so its caller would remove it instead of
                // retrying forever.
                return true;
            }
            try
            {
                string json = paisdf<paisdg>.rrceoh(package.oqnmnb, false);
                using HttpClient client = new HttpClient();
                // The timeout is read per request, so changing RequestTimeout affects the next
                // send.
                client.Timeout = RequestTimeout;
                HttpContent content = new StringContent(json, Encoding.UTF8, "application/json");
                // The environment variable is read on every send, so it can redirect the endpoint
                // without a restart.
                string endpoint = Environment.GetEnvironmentVariable(EndpointVariableName) ?? DefaultEndpoint;
                HttpResponseMessage response = await client.PostAsync(endpoint, content).ConfigureAwait(continueOnCapturedContext: false);
                // Any non-2xx status leaves the package for a later retry.
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Log("paisee.tadjxf: Analytics response is not success.");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The endpoint is replaced in the exception text before it is logged.
                string message = paisck.qejvvs(ex.Message, new Dictionary<string, string>
                {
                    { DefaultEndpoint, "https://somedomain.com/path" }
                });
                Logger.Log("paisee.tadjxf: error: " + message + " Exception safely ignored.");
                return false;
            }
        }
        #endregion
    }
}
