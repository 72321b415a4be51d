using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Reflection;
using IronSoftware;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Internal telemetry service that counts method calls of the package and reports them in batches.
    /// </summary>
    /// <remarks>
    /// Captured calls are keyed by method name and a summary of their parameters. The entries are
    /// periodically moved into pending batches, which are posted as JSON to the telemetry endpoint.
    /// </remarks>
    internal partial class IronTelemetryService : IDisposable
    {
        #region Environment Variable Names
        private static readonly string _telemetryUrlVariable = "IRONXL_TELEMETRY_URL";
        private static readonly string _defaultTelemetryUrl = "https://logging.ironsoftware.com/IncomingBatchTelemetry";
        #endregion

        #region Fields
        // Telemetry data storage and synchronization
        private readonly object _syncRoot = new object();
        /// <summary>
        /// Every access to the entries apart from the emptiness check in
        /// FlushPendingTelemetryEntries holds _syncRoot.
        /// </summary>
        private readonly Dictionary<string, TelemetryEntryData> _entries = new Dictionary<string, TelemetryEntryData>();

        // Background timers for batch sending and for moving entries into batches
        private Timer? _batchSendTimer;
        private Timer? _memoryManagementTimer;
        /// <summary>
        /// Both intervals are in milliseconds.
        /// </summary>
        private int _batchSendInterval = 30000; // 30 seconds - for batch sending
        private int _memoryManagementInterval = 300000; // 5 minutes - for memory management

        // Telemetry session configuration
        private string? _origin;
        private PackageInfo? _packageInfo;
        private TimeSpan _reportingTimeOut = TimeSpan.FromSeconds(10);
        private static string[]? _privateKeywords = new[] { "" };
        #endregion

        #region Telemetry Properties
        /// <summary>
        /// Gets or sets the telemetry origin identifier for tracking request sources.
        /// </summary>
        public string? TelemetryOrigin
        {
            get => _origin;
            set
            {
                // Entries already collected are rewritten under the lock so they report the new
                // origin.
                lock (_syncRoot)
                {
                    foreach (var entry in _entries.Values)
                    {
                        entry.Origin = value;
                    }
                }
                _origin = value;
            }
        }

        /// <summary>
        /// Gets or sets the package information for version tracking.
        /// </summary>
        public PackageInfo? TelemetryPackageInfo
        {
            get => _packageInfo;
            set
            {
                lock (_syncRoot)
                {
                    foreach (var entry in _entries.Values)
                    {
                        entry.PackageName = value?.Name ?? "";
                        // The version comes from the assembly's full name. It is empty when there
                        // is no package info or no version.
                        entry.Version = value != null ? new AssemblyName(value.Assembly.FullName ?? "").Version?.ToString() ?? "" : "";
                    }
                }
                _packageInfo = value;
            }
        }

        /// <summary>
        /// Gets or sets the timeout duration for telemetry reporting requests.
        /// </summary>
        public TimeSpan TelemetryEventReportingTimeOut
        {
            get => _reportingTimeOut;
            set => _reportingTimeOut = value;
        }

        /// <summary>
        /// Gets or sets the duration in seconds between batch sending operations. 
        /// Defaults to 30 seconds.
        /// </summary>
        public decimal TelemetryBatchSendTimeFrequencyInSeconds
        {
            // The getter reports whole seconds only: an interval of 1500 ms reads back as 1.
            get => (decimal)(_batchSendInterval / 1000);
            set
            {
                // Seconds are converted to milliseconds, so 2.5 becomes 2500. A running timer is
                // rescheduled at once, with its next tick one full interval from now. Otherwise
                // the value is used when the timer starts.
                _batchSendInterval = (int)(value * 1000);
                if (_batchSendTimer != null)
                {
                    _batchSendTimer.Change(_batchSendInterval, _batchSendInterval);
                }
            }
        }

        /// <summary>
        /// Gets or sets the duration in seconds between memory management operations.
        /// Defaults to 300 seconds (5 minutes).
        /// </summary>
        public decimal TelemetryMemoryManagementFrequencyInSeconds
        {
            get => (decimal)(_memoryManagementInterval / 1000);
            set
            {
                // Seconds are converted to milliseconds as above, and a running timer is
                // rescheduled immediately.
                _memoryManagementInterval = (int)(value * 1000);
                if (_memoryManagementTimer != null)
                {
                    _memoryManagementTimer.Change(_memoryManagementInterval, _memoryManagementInterval);
                }
            }
        }

        /// <summary>
        /// Sets a comma-separated string of keywords to sanitize from error messages 
        /// before sending telemetry data. Helps protect sensitive information.
        /// </summary>
        public string TelemetryPrivateErrorMessageKeyWordsToSanitizeCommaSeperated
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new ArgumentException("value must not be null or whitespace");
                }

                // Only letters, digits, commas and whitespace are accepted. Anything else is
                // rejected before any keyword is stored.
                if (value.Any(c => !char.IsLetterOrDigit(c) && c != ',' && !char.IsWhiteSpace(c)))
                {
                    throw new ArgumentException("value must only contain alphanumeric characters and white spaces");
                }

                // Keywords are trimmed and merged into the existing set, so duplicates collapse
                // and earlier keywords are never removed. For example, "Path, Key ,Path" adds only
                // "Path" and "Key".
                var keywords = value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(keyword => keyword.Trim());

                var existingPrivateKeywords = _privateKeywords ?? Array.Empty<string>();

                var updatedPrivateKeywords = new HashSet<string>(existingPrivateKeywords);
                foreach (var keyword in keywords)
                {
                    updatedPrivateKeywords.Add(keyword);
                }

                // The field is static, so the keywords apply to every instance.
                _privateKeywords = updatedPrivateKeywords.ToArray();
            }
        }
        #endregion

        #region Core Telemetry Methods
        /// <summary>
        /// Sets the origin and package information, sends pending batches and starts the timers.
        /// </summary>
        public void Initialize(string origin, PackageInfo packageInfo)
        {
            // Origin and package info are set first so any existing entries carry them. Capture
            // only starts accepting calls after StartBatchSend has run.
            TelemetryOrigin = origin;
            TelemetryPackageInfo = packageInfo;
            // Batches left pending are sent without waiting, before the timers start.
            _ = SendPendingBatchesAsync();
            StartMemoryManagement();
            StartBatchSend();
        }

        /// <summary>
        /// Captures information about method calls with their parameters for telemetry purposes.
        /// </summary>
        public void Capture(MethodBase method, params object?[] args)
        {
            // Capture is a no-op until Initialize has created the batch timer, and again after
            // StopTimers or Dispose clears it, so calls in those windows are not counted.
            if (_batchSendTimer == null)
            {
                return;
            }

            string className = GetClassAndMethodName(method);
            Dictionary<string, object?> methodParams = GetMethodParameters(method, args);
            // Calls of one method with different parameter summaries land in separate entries. For
            // a bool argument true and an empty array, the key reads "Ns.Type.Method, flag: True,
            // items: False".
            string key = BuildTelemetryKey(className, methodParams);
            lock (_syncRoot)
            {
                // A repeated key only raises the count. The parameter summary and origin stored
                // with the first call are kept.
                if (_entries.TryGetValue(key, out var entry))
                {
                    entry.UsageCount++;
                    return;
                }

                _entries.Add(key, new TelemetryEntryData(TelemetryOrigin, className, TelemetryPackageInfo, methodParams));
            }
        }

        /// <summary>
        /// Builds the telemetry key from a method name and the summary of its parameters.
        /// </summary>
        public string BuildTelemetryKey(string name, Dictionary<string, object?>? methodParams)
        {
            // No parameters, or none left after null filtering, gives the bare method name as the
            // key.
            if (methodParams == null || methodParams.Count == 0)
            {
                return name;
            }

            string parameterReport = string.Join(", ", methodParams.Select(p => string.Format("{0}: {1}", p.Key, p.Value)));
            return name + ", " + parameterReport;
        }

        /// <summary>
        /// Gets the usage count recorded for a method name and optional method parameters.
        /// </summary>
        public int GetTelemetryCount(string name, Dictionary<string, object?>? methodParams = null)
        {
            // To match a stored entry, the dictionary must be the one produced by
            // GetMethodParameters, since the key is rebuilt from the summarized values.
            string key = BuildTelemetryKey(name, methodParams);
            lock (_syncRoot)
            {
                return _entries.TryGetValue(key, out var value) ? value.UsageCount : 0;
            }
        }
        #endregion

        #region Cleanup
        /// <summary>
        /// Disposes of the telemetry service, stopping all timers and moving remaining entries into a batch.
        /// </summary>
        public void Dispose()
        {
            StopTimers();
        }
        #endregion

        #region Private Timer Methods
        /// <summary>
        /// Creates the batch sending timer with the configured frequency.
        /// </summary>
        private void StartBatchSend()
        {
            if (_batchSendTimer == null)
            {
                // The due time equals the period, so the first send happens one full interval
                // after start.
                _batchSendTimer = new Timer(OnBatchSendTimerCallback, null, _batchSendInterval, _batchSendInterval);
            }
        }

        /// <summary>
        /// Creates the memory management timer with the configured frequency.
        /// </summary>
        private void StartMemoryManagement()
        {
            if (_memoryManagementTimer == null)
            {
                _memoryManagementTimer = new Timer(OnMemoryManagementTimerCallback, null, _memoryManagementInterval, _memoryManagementInterval);
            }
        }

        /// <summary>
        /// Stops all telemetry timer operations, releases timer resources and moves remaining entries into a batch.
        /// </summary>
        public void StopTimers()
        {
            if (_batchSendTimer != null)
            {
                // Both timers are disposed first so no callback runs while the remaining entries
                // are flushed. The flushed batch is registered, not posted.
                _batchSendTimer.Dispose();
                _batchSendTimer = null;
            }

            if (_memoryManagementTimer != null)
            {
                _memoryManagementTimer.Dispose();
                _memoryManagementTimer = null;
            }

            FlushPendingTelemetryEntries();
        }

        /// <summary>
        /// Callback method for the memory management timer that moves the collected entries into a batch.
        /// </summary>
        private void OnMemoryManagementTimerCallback(object? state)
        {
            FlushPendingTelemetryEntries();
        }

        /// <summary>
        /// Callback method for the batch sending timer that sends the pending batches.
        /// </summary>
        private void OnBatchSendTimerCallback(object? state)
        {
            _ = SendPendingBatchesAsync();
        }

        /// <summary>
        /// Moves all used telemetry entries into a pending batch and clears the local storage.
        /// </summary>
        private void FlushPendingTelemetryEntries()
        {
            // An empty store registers no batch.
            if (_entries.Count == 0)
            {
                return;
            }

            try
            {
                TelemetryBatch telemetryBatch;
                lock (_syncRoot)
                {
                    // Only entries with a positive count go into the batch. Every entry is
                    // cleared, so counting restarts from new entries.
                    telemetryBatch = new TelemetryBatch(TelemetryOrigin, _packageInfo?.Name, (from x in _entries.Values
                                                                                             where x.UsageCount > 0
                                                                                             select x).ToList());
                    _entries.Clear();
                }

                // Registering happens outside the lock so Capture is not blocked by it.
                telemetryBatch.Register();
            }
            catch (Exception ex)
            {
                Logger.Log("Telemetry: Error sending telemetry entries: " + ex.Message, ConsoleColor.DarkYellow);
            }
        }
        #endregion

        #region HTTP Communication Methods
        /// <summary>
        /// Sends serialized telemetry data to the telemetry API endpoint.
        /// </summary>
        private async Task<bool> SendBatchedDataAsync(TelemetryBatch telemetryData)
        {
            // Missing data counts as delivered.
            if (telemetryData.TelemetryData == null)
            {
                Logger.Log("Telemetry: No telemetry entries to send", ConsoleColor.DarkYellow);
                return true;
            }

            try
            {
                string json = JsonSerializationHelper<TelemetryEntryData>.Serialize(telemetryData.TelemetryData, false);
                using HttpClient httpClient = new HttpClient();
                // The timeout is read at send time, so a change applies from the next request.
                httpClient.Timeout = TelemetryEventReportingTimeOut;
                StringContent content = new StringContent(json, Encoding.UTF8, "application/json");
                // The environment variable is read on every send and overrides the default
                // endpoint.
                string requestUri = Environment.GetEnvironmentVariable(_telemetryUrlVariable) ?? _defaultTelemetryUrl;
                HttpResponseMessage response = await httpClient.PostAsync(requestUri, content).ConfigureAwait(continueOnCapturedContext: false);
                // A failed status returns false, so the batch stays pending and is retried on a
                // later tick.
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Log("Telemetry: Failed to send telemetry entries to the Iron Software API", ConsoleColor.DarkYellow);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // The default endpoint is masked in the message before it is logged. Every
                // exception is caught, so the fire-and-forget task does not fault.
                string text = TelemetryExtensions.SanitizeSecretsFromJson(ex.Message, new Dictionary<string, string>
            {
                { _defaultTelemetryUrl, "telemetryUrl" }
            });
                Logger.Log("Telemetry: Error sending telemetry entries: " + text + " : while in non-debug mode, silent fail.", ConsoleColor.DarkYellow);
                return false;
            }
        }
        #endregion

        #region Private Helpers
        /// <summary>
        /// Extracts class and method name from MethodBase
        /// </summary>
        private static string GetClassAndMethodName(MethodBase method)
        {
            return method.DeclaringType.FullName + "." + method.Name;
        }

        /// <summary>
        /// Converts method parameters to a dictionary format for telemetry tracking.
        /// </summary>
        public Dictionary<string, object?> GetMethodParameters(MethodBase method, params object?[] args)
        {
            Dictionary<string, object?> methodParams = new Dictionary<string, object?>();
            ParameterInfo[] parameters = method.GetParameters();
            for (int i = 0; i < parameters.Length; i++)
            {
                ParameterInfo parameterInfo = parameters[i];
                var paramName = parameterInfo.Name;
                Type parameterType = parameterInfo.ParameterType;
                // Missing trailing arguments are treated as null and extra ones are ignored. Null
                // arguments are left out entirely, so a null argument and an absent one give the
                // same key.
                object? value = (args != null && i < args.Length) ? args[i] : null;
                if (value != null)
                {
                    // Flattened property names share this dictionary with parameter names. A
                    // property named like another parameter overwrites that entry, and the last
                    // write wins.
                    if (IsComplexType(parameterType))
                    {
                        CaptureComplexType(parameterType, value, methodParams, paramName);
                    }
                    else
                    {
                        methodParams[paramName] = SerializeValue(value);
                    }
                }
            }

            return methodParams;
        }

        /// <summary>
        /// Breaks down complex object types into flat dictionary entries for telemetry tracking.
        /// </summary>
        private static void CaptureComplexType(Type type, object? obj, Dictionary<string, object?> MethodParams, string currentKey)
        {
            Dictionary<string, object?> dictionary = GetMethodParametersForComplexType(type, obj, currentKey);
            foreach (KeyValuePair<string, object?> complexParam in dictionary)
            {
                MethodParams[complexParam.Key] = complexParam.Value;
            }
        }

        /// <summary>
        /// Reduces parameter values to simple JSON-serializable values: booleans and enum names.
        /// </summary>
        public static object? SerializeValue(object? value)
        {
            // Values are reduced so no argument content is reported. Null gives false, bools pass
            // through, enums give their name, collections give whether they are non-empty, and
            // anything else gives true. For example, "" gives false, "abc" gives true and 0 gives
            // true.
            if (value == null)
            {
                return false;
            }

            if (value is bool)
            {
                return value;
            }

            // Enum, Array and IDictionary must be checked before IEnumerable. Arrays and
            // dictionaries use Length or Count instead of enumerating.
            if (value is Enum enumValue)
            {
                return enumValue.ToString();
            }

            if (value is Array array)
            {
                return array.Length > 0;
            }

            if (value is System.Collections.IDictionary dictionary)
            {
                return dictionary.Count > 0;
            }

            // Strings fall in here, so only whether a string is empty survives.
            if (value is System.Collections.IEnumerable enumerable)
            {
                return enumerable.GetEnumerator().MoveNext();
            }

            return true;
        }

        /// <summary>
        /// Breaks down complex object types into flat dictionary entries for telemetry tracking.
        /// </summary>
        public static Dictionary<string, object?> GetMethodParametersForComplexType(Type type, object? obj, string? className = null)
        {
            Dictionary<string, object?> dictionary = new Dictionary<string, object?>();
            if (obj != null)
            {
                try
                {
                    // Any failure while reading properties discards the partial result. It is
                    // replaced by a single entry named after the parameter, or the type name, set
                    // to true.
                    PropertyInfo[] properties = type.GetProperties();
                    for (int i = 0; i < properties.Length; i++)
                    {
                        PropertyInfo property = properties[i];
                        // A property ignored by either the System.Text.Json or the Newtonsoft
                        // attribute is skipped.
                        if (IsNotJsonIgnored(property))
                        {
                            // The name is chosen in this order: the System.Text.Json name, then
                            // the Newtonsoft name, then the CLR property name.
                            var propertyName = GetJsonPropertyName(property);
                            object? value = GetPropertyValue(property, obj);
                            dictionary[propertyName] = value;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log("Telemetry: Failed to get parameters for type " + type.FullName + ": " + ex.Message + " (This error is silent in non-debug mode)", ConsoleColor.DarkYellow);
                    dictionary = new Dictionary<string, object?>();
                    dictionary[className ?? type.Name] = true;
                }
            }

            return dictionary;
        }

        /// <summary>
        /// Determines if a property is not marked to be ignored during JSON serialization.
        /// </summary>
        private static bool IsNotJsonIgnored(PropertyInfo propertyInfo)
        {
            if (propertyInfo.GetCustomAttribute<System.Text.Json.Serialization.JsonIgnoreAttribute>() == null)
            {
                return propertyInfo.GetCustomAttribute<JsonIgnoreAttribute>() == null;
            }

            return false;
        }

        /// <summary>
        /// Gets the JSON property name for serialization
        /// </summary>
        private static string GetJsonPropertyName(PropertyInfo propertyInfo)
        {
            System.Text.Json.Serialization.JsonPropertyNameAttribute jsonPropertyNameAttribute = propertyInfo.GetCustomAttribute<System.Text.Json.Serialization.JsonPropertyNameAttribute>();
            JsonPropertyAttribute jsonPropertyAttribute = propertyInfo.GetCustomAttribute<JsonPropertyAttribute>();
            string text = jsonPropertyNameAttribute?.Name;
            if (text == null)
            {
                text = jsonPropertyAttribute?.PropertyName;
                if (text == null)
                {
                    text = propertyInfo.Name;
                }
            }

            return text;
        }

        /// <summary>
        /// Gets the simplified value of a property, handling null instances.
        /// </summary>
        private static object? GetPropertyValue(PropertyInfo propertyInfo, object? instance)
        {
            // A null instance gives false, the same as SerializeValue(null).
            if (instance == null)
            {
                return false;
            }

            return SerializeValue(propertyInfo.GetValue(instance));
        }

        /// <summary>
        /// Sends all pending telemetry batches and closes those that were delivered.
        /// </summary>
        private async Task SendPendingBatchesAsync()
        {
            List<TelemetryBatch> pendingBatches = PendingCollection<TelemetryBatch>.GetAll();
            if (pendingBatches.Count == 0)
            {
                return;
            }

            Logger.Log("", ConsoleColor.DarkYellow);
            // Batches are sent one at a time. Only those that were delivered are unregistered.
            foreach (TelemetryBatch telemetryData in pendingBatches.Where(x => x.TelemetryData != null))
            {
                if (await SendBatchedDataAsync(telemetryData).ConfigureAwait(continueOnCapturedContext: false))
                {
                    telemetryData.Unregister();
                }
            }

            Logger.Log("Telemetry: Batch send timer stopped", ConsoleColor.DarkYellow);
        }
        #endregion
    }
}
