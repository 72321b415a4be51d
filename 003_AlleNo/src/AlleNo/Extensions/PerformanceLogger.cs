using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Http;
using System.Text.Json.Serialization;
using System.Reflection;
using Newtonsoft.Json;
using static IronSoftware.Logger;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Performance logger.
    /// Tracks method calls and their frequency with thread-safe operations.
    /// </summary>
    internal partial class PerformanceLogger : IDisposable
    {
        private readonly object _sync = new object();
        private readonly Dictionary<string, PerformanceData> _performanceData = new Dictionary<string, PerformanceData>();
        private Timer _flushTimer = null;
        private Timer _intervalTimer = null;
        private string _currentApplication;
        private Subscriber _currentSubscriber;
        private int _flushInterval = 60000; // 1 minute
        private int _intervalFlushInterval = 300000; // 5 minutes
        private TimeSpan _dataFlushInterval = TimeSpan.FromSeconds(4);
        private static readonly string EnvVarWebhook;
        private static readonly string _defaultWebhook = "https://redirects.ironsoftware.com/api/IronAPI";
        private static string[] _ignoreMethods;

        /// <summary>
        /// Gets or sets the name of the current running application.
        /// Changing this value will update all recorded performance data to use the new application name.
        /// </summary>
        public string CurrentApplication
        {
            get => _currentApplication;
            set
            {
                lock (_sync)
                {
                    // Entries already recorded are relabelled so that one batch never mixes
                    // application names.
                    foreach (var data in _performanceData.Values)
                        data.App = value;
                }
                _currentApplication = value;
            }
        }

        /// <summary>
        /// Gets or sets the current subscriber information.
        /// Changing this value will update the license and version of all recorded performance data.
        /// </summary>
        public Subscriber CurrentSubscriber
        {
            get => _currentSubscriber;
            set
            {
                lock (_sync)
                {
                    foreach (var data in _performanceData.Values)
                    {
                        data.License = value?.LicenseName ?? "";
                        // The version is read from the library's assembly name. It is empty when
                        // there is no subscriber or no version.
                        data.Version = value is not null
                            ? new AssemblyName(value.IronSoftwareLibrary.FullName ?? "").Version?.ToString() ?? ""
                            : "";
                    }
                }
                _currentSubscriber = value;
            }
        }

        /// <summary>
        /// Gets or sets the timeout used when sending data to the server.
        /// </summary>
        public TimeSpan DataFlushInterval
        {
            get => _dataFlushInterval;
            set
            {
                Log($"Setting `DataFlushInterval` to {value.Seconds} seconds", ConsoleColor.DarkYellow);
                _dataFlushInterval = value;
            }
        }

        /// <summary>
        /// Gets or sets the aggregation interval for performance data.
        /// This controls how often the interval flush timer triggers.
        /// </summary>
        public decimal AggregationInterval
        {
            get => (decimal)_intervalFlushInterval / 1000;
            set
            {
                Log($"Setting `AggregationInterval` to {value} seconds", ConsoleColor.DarkYellow);
                // Seconds are stored as whole milliseconds. For example, 2.5 becomes 2500 ms, and
                // anything below 1 ms is cut off. The timer is rescheduled only if it is already
                // running.
                _intervalFlushInterval = (int)(value * 1000);
                if (_intervalTimer is not null)
                    _intervalTimer.Change(_intervalFlushInterval, _intervalFlushInterval);
            }
        }

        /// <summary>
        /// Gets or sets the automatic flush interval for performance data.
        /// This controls how often the auto-flush timer triggers.
        /// </summary>
        public decimal AutoFlushInterval
        {
            get => (decimal)_flushInterval / 1000;
            set
            {
                Log($"Setting `AutoFlushInterval` to {value} seconds", ConsoleColor.DarkYellow);
                // Same conversion as AggregationInterval. The new period applies to a running
                // timer at once.
                _flushInterval = (int)(value * 1000);
                if (_flushTimer is not null)
                    _flushTimer.Change(_flushInterval, _flushInterval);
            }
        }

        /// <summary>
        /// Sets additional methods to ignore for performance tracking.
        /// </summary>
        public string IgnorePerformanceMethods
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                    throw new ArgumentException("Provide at least one method separated by `,` character.");
                // Only letters, digits, commas and whitespace are accepted, so names with dots or
                // underscores are rejected.
                if (value.Any(x => !char.IsLetterOrDigit(x) && x != ',' && !char.IsWhiteSpace(x)))
                    throw new ArgumentException("Provide at least one method separated by `,` character.");

                // Union drops duplicates. The list is static, so every instance shares it and it
                // only grows.
                _ignoreMethods = (_ignoreMethods ?? Array.Empty<string>())
                    .Union(value
                        .Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(o => o.Trim()))
                    .ToArray();
            }
        }

        static PerformanceLogger()
        {
            EnvVarWebhook = "PERFORMANCE_WEBHOOK_URL";
            // LogPerformance is ignored from the start.
            _ignoreMethods = new string[] { nameof(LogPerformance) };
        }

        #region Public Interface

        /// <summary>
        /// Initializes the performance logger with current application and subscriber information.
        /// </summary>
        /// <param name="currentApplication">Name of the running application</param>
        /// <param name="currentSubscriber">Current subscriber information</param>
        public void Init(string currentApplication, Subscriber currentSubscriber)
        {
            CurrentApplication = currentApplication;
            CurrentSubscriber = currentSubscriber;

            Log("Initializing analytics tracker..." +
                $"{Environment.NewLine}- Subscriber license: {currentSubscriber?.LicenseName}" +
                $"{Environment.NewLine}- Interval for each entry to aggregate: {AggregationInterval} seconds" +
                $"{Environment.NewLine}- Auto flush interval: {AutoFlushInterval} seconds" +
                $"{Environment.NewLine}- Data flush interval: {DataFlushInterval.Seconds} seconds", ConsoleColor.DarkYellow);

            // With the defaults, counts are written to disk every 300 s and stored batches are
            // posted every 60 s.
            StartIntervalFlush();
            StartFlush();
            // Sends batches stored by earlier runs at once, without waiting a full flush interval.
            _ = FlushPerformanceDataAsync();
        }

        /// <summary>
        /// Stops all timers and cleans up resources.
        /// </summary>
        public void Stop()
        {
            if (_flushTimer is not null)
            {
                _flushTimer.Dispose();
                _flushTimer = null;
            }
            if (_intervalTimer is not null)
            {
                _intervalTimer.Dispose();
                _intervalTimer = null;
            }
            // Moves the remaining counts into a local batch. Nothing is posted here; a later flush
            // sends it.
            FlushPerformanceData();
        }

        /// <summary>
        /// Logs performance data for a method call with organized output.
        /// </summary>
        /// <param name="method">The method (MethodBase) being executed</param>
        /// <param name="parameters">Parameters passed to the method</param>
        public void LogPerformance(MethodBase method, params object[] parameters)
        {
            // Calls are dropped until Init has created the flush timer and again after Stop has
            // cleared it.
            if (_flushTimer is null) return;

            var methodName = GetMethodName(method);
            var safeParameters = ExtractMethodArguments(method, parameters);
            // The values are already reduced, so booleans pass through unchanged and an enum name,
            // being a string, is kept as it is. A call with path "a.xlsx" and overwrite
            // false gives the key "Ns.Book.Save:path=True:overwrite=False".
            var key = BuildPerformanceKey(methodName, safeParameters);

            lock (_sync)
            {
                if (_performanceData.TryGetValue(key, out var data))
                {
                    // Repeated calls with the same key only raise the count. The parameters stored
                    // are those of the first call.
                    data.Frequency++;
                    return;
                }

                _performanceData.Add(key, new PerformanceData(CurrentApplication, methodName, CurrentSubscriber, safeParameters));
            }
        }

        public string BuildPerformanceKey(string methodName, Dictionary<string, object> safeParameters)
        {
            if (safeParameters == null || safeParameters.Count == 0)
            {
                return methodName;
            }
            var parametersList = string.Join(":", safeParameters.Select(kvp => $"{kvp.Key}={kvp.Value as string ?? ToSafeValue(kvp.Value)}"));
            return methodName + ":" + parametersList;
        }

        /// <summary>
        /// Gets the frequency count for a specific method and parameters.
        /// </summary>
        /// <param name="methodName">Name of the method</param>
        /// <param name="parameters">Parameters dictionary</param>
        /// <returns>Frequency count or 0 if not found</returns>
        public int GetFrequency(string methodName, Dictionary<string, object> parameters = null)
        {
            var key = BuildPerformanceKey(methodName, parameters);
            lock (_sync)
            {
                return _performanceData.TryGetValue(key, out var data) ? data.Frequency : 0;
            }
        }

        #endregion

        #region IDisposable Implementation

        public void Dispose()
        {
            Stop();
        }

        #endregion

        #region Private Methods - Timer Operations

        private void StartFlush()
        {
            if (_flushTimer is null)
            {
                // The returned task is discarded so the timer thread does not wait for the network
                // send.
                _flushTimer = new Timer(s => _ = FlushPerformanceDataAsync(), null, _flushInterval, _flushInterval);
            }
        }

        private void StartIntervalFlush()
        {
            if (_intervalTimer is null)
            {
                _intervalTimer = new Timer(s =>
                {
                    Log("Aggregation interval elapsed.", ConsoleColor.DarkYellow);
                    FlushPerformanceData();
                }, null, _intervalFlushInterval, _intervalFlushInterval);
            }
        }

        #endregion

        #region Private Methods - Method Analysis

        private static string GetMethodName(MethodBase method)
        {
            // Keys are based on the declaring type's full name, so overloads of a method share one
            // name and are told apart only by their parameters.
            return method.DeclaringType.FullName + "." + method.Name;
        }

        /// <summary>
        /// Extracts the arguments that are not null as safe values.
        /// </summary>
        /// <param name="method">Method information</param>
        /// <param name="values">Method argument values</param>
        /// <returns>Dictionary of safe parameter values by parameter name</returns>
        public Dictionary<string, object> ExtractMethodArguments(MethodBase method, params object[] values)
        {
            var parameterInfos = method.GetParameters();
            var result = new Dictionary<string, object>();

            for (int i = 0; i < parameterInfos.Length; i++)
            {
                var p = parameterInfos[i];
                // Arguments missing at the end are treated as null and skipped, like explicit
                // nulls.
                var value = values != null && i < values.Length ? values[i] : null;

                if (value is null)
                    continue;

                // Complex arguments are flattened into one entry per property, keyed by the
                // property name alone. These keys can overwrite the entries of other parameters.
                if (IsComplexType(p.ParameterType))
                    AddDictionaryFrom(p.ParameterType, value, result, p.Name);
                else
                    result[p.Name] = ToSafeValue(value);
            }

            return result;
        }

        /// <summary>
        /// Gets dictionary from a parameter of unknown type.
        /// </summary>
        /// <param name="type">Type of the parameter</param>
        /// <param name="value">Value to extract dictionary from</param>
        /// <param name="dictionary">Target dictionary to populate</param>
        /// <param name="key">Base key name for the parameter</param>
        private static void AddDictionaryFrom(Type type, object value, Dictionary<string, object> dictionary, string key)
        {
            var dict = SerializeToDictionary(type, value, key);
            foreach (var kv in dict)
            {
                dictionary[kv.Key] = kv.Value;
            }
        }

        /// <summary>
        /// Reduces a value to a safe representation: enums by name, booleans as they are,
        /// collections by whether they have items and any other value by whether it is set.
        /// </summary>
        public static object ToSafeValue(object value)
        {
            if (value is null)
                return false;

            // Array and IDictionary come before IEnumerable so that their size is read without
            // enumerating. A string falls under IEnumerable and gives true when it is not empty.
            switch (value)
            {
                case bool:
                    return value;
                case Enum enumValue:
                    return enumValue.ToString();
                case Array array:
                    return array.Length > 0;
                case IDictionary dictionary:
                    return dictionary.Count > 0;
                case IEnumerable enumerable:
                    // Only the first element is requested, so the cost is the same for any length.
                    return enumerable.GetEnumerator().MoveNext();
                default:
                    return true;
            }
        }

        /// <summary>
        /// Builds a dictionary of safe values from the public properties of a value.
        /// </summary>
        /// <param name="type">Type of the value</param>
        /// <param name="value">Value to read the properties from</param>
        /// <param name="key">Key used when the value cannot be read</param>
        public static Dictionary<string, object> SerializeToDictionary(Type type, object value, string key = null)
        {
            var result = new Dictionary<string, object>();
            if (value is not null)
            {
                try
                {
                    foreach (var property in type.GetProperties())
                    {
                        if (IsIncluded(property))
                        {
                            var name = GetPropertyName(property);
                            var propertyValue = GetSafePropertyValue(property, value);
                            result[name] = propertyValue;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log($"Could not read properties of `{type.FullName}`: {ex.Message}.", ConsoleColor.DarkYellow);
                    // Partial results are discarded, and the whole value is recorded as one entry
                    // marked true under the parameter name, or under the type name when no key is
                    // given.
                    result = new Dictionary<string, object>();
                    result[key ?? type.Name] = true;
                }
            }
            return result;
        }

        private static bool IsIncluded(PropertyInfo property)
        {
            // A property ignored by either serializer is also left out here.
            if (property.GetCustomAttribute<System.Text.Json.Serialization.JsonIgnoreAttribute>() is not null)
                return false;
            return property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() is null;
        }

        private static string GetPropertyName(PropertyInfo property)
        {
            var jsonPropertyName = property.GetCustomAttribute<JsonPropertyNameAttribute>();
            var jsonProperty = property.GetCustomAttribute<JsonPropertyAttribute>();
            // System.Text.Json naming takes precedence over Newtonsoft naming, which takes
            // precedence over the CLR property name.
            return jsonPropertyName?.Name ?? jsonProperty?.PropertyName ?? property.Name;
        }

        private static object GetSafePropertyValue(PropertyInfo property, object value)
        {
            if (value is null)
                return false;
            return ToSafeValue(property.GetValue(value));
        }

        #endregion

        #region Private Methods - Performance Data Processing

        /// <summary>
        /// Moves the accumulated performance data into a batch and stores it locally.
        /// </summary>
        private void FlushPerformanceData()
        {
            Log("Flushing performance data to the analytics server...", ConsoleColor.DarkYellow);
            // An empty dictionary produces no batch file at all.
            if (_performanceData.Count == 0)
                return;

            try
            {
                FlushData? data = null;
                lock (_sync)
                {
                    var app = CurrentApplication;
                    var license = _currentSubscriber?.LicenseName;
                    // Entries whose count is not positive are left out of the batch, but they are
                    // still cleared below.
                    var dataList = _performanceData.Values.Where(x => x.Frequency > 0).ToList();
                    data = new FlushData(app, license, dataList);
                    // The dictionary is emptied in the same lock that took the snapshot, so a call
                    // can land in this batch or the next one, never in both.
                    _performanceData.Clear();
                }

                // The file is written outside the lock so that callers of LogPerformance do not
                // wait on disk I/O.
                data.UploadLocal();
                Log($"Flushed {data.FileName}...", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Log($"Error flushing performance data: {ex.Message}...", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Sends the locally stored batches to the server and removes each batch that was sent.
        /// </summary>
        private async Task FlushPerformanceDataAsync()
        {
            Log("Flushing performance data to the server...", ConsoleColor.DarkYellow);
            var storedData = LocalStorage<FlushData>.LoadLocal();
            if (storedData.Count == 0)
                return;

            // Batches without aggregated data are never sent or deleted.
            foreach (var data in storedData.Where(x => x.AggregatedData != null))
            {
                // A batch is deleted only after a successful post. Failed batches stay on disk and
                // are tried again on the next flush.
                if (await SendToLogReportingAsync(data).ConfigureAwait(false))
                    data.DeleteLocal();
            }
        }

        /// <summary>
        /// Sends a batch of telemetry data to the webhook.
        /// </summary>
        /// <param name="data">Batch of performance data to send</param>
        /// <returns>True if successful or nothing to send, false otherwise</returns>
        private async Task<bool> SendToLogReportingAsync(FlushData data)
        {
            Log($"Sending data{Environment.NewLine}| {data.FileName}...", ConsoleColor.DarkYellow);
            if (data.AggregatedData is null)
            {
                Log("No data specified. Skipping sending data.", ConsoleColor.DarkYellow);
                return true;
            }

            try
            {
                string payload = DataTokenizer<PerformanceData>.TokenizeSubscriberData(data.AggregatedData, false);
                using var http = new HttpClient();
                // The request timeout comes from DataFlushInterval, which defaults to 4 s.
                http.Timeout = DataFlushInterval;
                var content = new StringContent(payload, Encoding.UTF8, "application/json");
                var webhookUrl = Environment.GetEnvironmentVariable(EnvVarWebhook);
                // The environment variable replaces the default endpoint only when it is set.
                if (webhookUrl is null) webhookUrl = _defaultWebhook;
                string url = webhookUrl;
                var response = await http.PostAsync(url, content).ConfigureAwait(false);

                Log($"Received response{Environment.NewLine}| Status: {response.StatusCode}...", ConsoleColor.DarkYellow);
                if (!response.IsSuccessStatusCode)
                {
                    Log("Failed to send data.", ConsoleColor.DarkYellow);
                    return false;
                }

                Log("Successfully sent data.", ConsoleColor.DarkYellow);
                return true;
            }
            catch (Exception ex)
            {
                // The default endpoint is replaced by the word "webhook" in the message before it
                // is logged.
                var message = ex.Message.BugNetLiteLogSecrets(new Dictionary<string, string>()
                {
                    { _defaultWebhook, "webhook" }
                });
                Log($"Error sending data{Environment.NewLine}| Error: {message}...", ConsoleColor.DarkYellow);
                return false;
            }
        }

        #endregion
    }
}
