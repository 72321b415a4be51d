using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Automatic telemetry management.
    /// Handles periodic sending of usage data to help improve product quality.
    /// </summary>
    internal partial class TelemetryManager : IDisposable
    {
        // HTTP client for sending telemetry data
        private static readonly HttpClient _httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        // Product identification
        private string _productCode;
        private TelemetryPackage _package;

        // Timer management
        private Timer _sendTimer;
        private Timer _recordTimer;

        // Batch management
        private readonly Dictionary<string, TelemetryData> _batchData = new Dictionary<string, TelemetryData>();
        private readonly object _lock = new object();

        // Scope exclusions
        private static string[] _excludedAssemblies = new[] { "" };

        /// <summary>
        /// Shared telemetry endpoint URL. Can be overridden via the TELEMETRY_APP_ENDPOINT
        /// environment variable.
        /// </summary>
        private static readonly string _envKey = "TELEMETRY_APP_ENDPOINT";
        private static readonly string _defaultEndpoint = "https://api.iron-software.com/api/telemetry/app-events";

        private int _recordingIntervalMs = 60000;
        private int _batchIntervalMs = 300000;

        // Recording interval setting
        public decimal RecordingInterval
        {
            get => _recordingIntervalMs / 1000;
            set
            {
                // A value in seconds becomes milliseconds. For example, 1.5 gives 1500 ms. The
                // timer is changed only if it has already started.
                _recordingIntervalMs = (int)(value * 1000);
                if (_recordTimer != null)
                    _recordTimer.Change(_recordingIntervalMs, _recordingIntervalMs);
            }
        }

        // Batch interval setting
        public decimal BatchInterval
        {
            get => _batchIntervalMs / 1000;
            set
            {
                // Same conversion as for RecordingInterval. The default of 300000 ms is five
                // minutes between posts.
                _batchIntervalMs = (int)(value * 1000);
                if (_sendTimer != null)
                    _sendTimer.Change(_batchIntervalMs, _batchIntervalMs);
            }
        }

        // Set product code and reset data when it changes
        public string ProductCode
        {
            get => _productCode;
            set
            {
                lock (_lock)
                {
                    foreach (var batch in _batchData.Values)
                    {
                        // Entries already pending take the new code too, so one batch never mixes
                        // product codes.
                        batch.ProductCode = value;
                    }
                }
                _productCode = value;
            }
        }

        // Set telemetry package and update all relevant info
        public TelemetryPackage Package
        {
            get => _package;
            set
            {
                lock (_lock)
                {
                    foreach (var batch in _batchData.Values)
                    {
                        batch.ProductName = value?.ProductName ?? "";
                        // The version comes from the assembly's full name. A name without a
                        // version gives an empty string.
                        batch.ProductVersion = value == null ? "" :
                            new AssemblyName(value.AssemblyUsed.FullName ?? "").Version?.ToString() ?? "";
                    }
                }
                _package = value;
            }
        }

        // Set excluded assemblies for telemetry
        public string ExcludedAssemblies
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                    throw new ArgumentException($"Value can not be null or empty!");
                // Only letters, digits, commas and whitespace are allowed. A name with a dot, such
                // as a namespaced assembly name, is rejected as a whole.
                var inputString = value.Any(c => !char.IsLetterOrDigit(c) && c != ',' && !char.IsWhiteSpace(c))
                    ? throw new ArgumentException($"Only assembly names are accepted!") : value;
                var items = inputString.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                                       .Select(s => s.Trim());
                // New names are merged into the existing list, and the set drops duplicates.
                // Setting the value never removes an earlier entry.
                var existing = new HashSet<string>(_excludedAssemblies ?? Array.Empty<string>());
                foreach (var item in items)
                    existing.Add(item);
                _excludedAssemblies = existing.ToArray();
            }
        }

        /// <summary>
        /// Initializes telemetry with product code and package information.
        /// This should be called once during product initialization.
        /// </summary>
        public void Initialize(string productCode, TelemetryPackage package)
        {
            ProductCode = productCode;
            Package = package;
            // Queued batches are posted once right away, before the timers start, so data queued
            // earlier is sent without waiting a full batch interval.
            _ = SendDataAsync();
            StartRecordTimer();
            StartSendTimer();
        }

        // Flush data and non-async dispose
        public void FlushAndDispose()
        {
            // Clean up timers
            if (_sendTimer != null)
            {
                // The timers are cleared before the final flush, so RecordEvent stops accepting
                // events and only this flush collects what is left.
                _sendTimer.Dispose();
                _sendTimer = null;
            }

            if (_recordTimer != null)
            {
                _recordTimer.Dispose();
                _recordTimer = null;
            }

            FlushData();
        }

        /// <summary>
        /// Records a telemetry event with optional context information.
        /// Events are aggregated and sent in batches for efficiency.
        /// </summary>
        public void RecordEvent(MethodBase method, params object[] arg)
        {
            // Events are dropped until Initialize has started the send timer, and again once
            // FlushAndDispose has cleared it, so nothing is recorded outside that window.
            if (_sendTimer == null) return;

            string methodKey = GetMethodKey(method);

            var context = BuildContext(method, arg);
            var jsonString = BuildContextString(methodKey, context);

            // Aggregate events in batches
            lock (_lock)
            {
                // The key holds the method name plus the reduced argument values, so calls that
                // differ only in detail, such as two non-empty arrays, land in the same entry and
                // just raise its Count.
                if (_batchData.TryGetValue(jsonString, out var telemetryData))
                {
                    telemetryData.Count++;
                }
                else
                {
                    _batchData.Add(jsonString, new TelemetryData(ProductCode, methodKey, Package, context));
                }
            }
        }

        /// <summary>
        /// Returns a string combining the method key with the serialized arguments,
        /// or just the method key when there are no arguments.
        /// </summary>
        public string BuildContextString(string methodKey, Dictionary<string, object> arg)
        {
            if (arg == null || arg.Count == 0)
                return methodKey;
            // Example: key "A.B.Save" with {path=true, overwrite=false} gives "A.B.Save,
            // path=True, overwrite=False". GetJsonValue runs again here on values that are already
            // reduced, except strings, which keep an enum name as it is.
            var pairs = string.Join(", ", arg.Select(kv => $"{kv.Key}={(kv.Value is string ? kv.Value : GetJsonValue(kv.Value))}"));
            return methodKey + ", " + pairs;
        }

        /// <summary>
        /// Gets the number of times a specific event has been recorded.
        /// </summary>
        public int GetCount(string methodKey, Dictionary<string, object> arg = null)
        {
            // The key must be built exactly as RecordEvent builds it, or the lookup misses and
            // returns 0.
            string key = BuildContextString(methodKey, arg);
            lock (_lock)
            {
                return _batchData.TryGetValue(key, out var data) ? data.Count : 0;
            }
        }

        /// <summary>
        /// Disposes the telemetry manager and flushes all remaining data.
        /// </summary>
        public void Dispose()
        {
            FlushAndDispose();
        }

        // Initialize and start the timer that sends queued batches
        private void StartSendTimer()
        {
            if (_sendTimer == null)
            {
                // The first callback fires only after one full interval, not at once.
                _sendTimer = new Timer(SendTimerCallback, null, _batchIntervalMs, _batchIntervalMs);
            }
        }

        // Initialize and start the timer that collects recorded events into batches
        private void StartRecordTimer()
        {
            if (_recordTimer == null)
            {
                _recordTimer = new Timer(RecordTimerCallback, null, _recordingIntervalMs, _recordingIntervalMs);
            }
        }

        // Method to create context from method info
        private static string GetMethodKey(MethodBase method)
            => $"{method.DeclaringType.FullName}.{method.Name}";

        // Method to create context from arguments
        public Dictionary<string, object> BuildContext(MethodBase method, params object[] args)
        {
            Dictionary<string, object> context = new Dictionary<string, object>();
            var parameters = method.GetParameters();

            for (int i = 0; i < parameters.Length; i++)
            {
                var param = parameters[i];
                var paramType = param.ParameterType;

                // A parameter with no matching argument is treated like a null one and left out of
                // the context.
                object arg = args != null && i < args.Length ? args[i] : null;
                if (arg == null)
                    continue;

                if (IsComplexType(paramType))
                {
                    // A complex argument is split into one entry per property. A property name can
                    // overwrite an entry for another parameter with the same name.
                    ExtractPropertiesToContext(paramType, arg, context, param.Name);
                }
                else
                {
                    context[param.Name] = GetJsonValue(arg);
                }
            }
            return context;
        }

        // Method to extract properties of a class to context
        private static void ExtractPropertiesToContext(Type type, object arg, Dictionary<string, object> context, string parentName)
        {
            Dictionary<string, object> properties = GetPropertiesAndValues(type, arg, parentName);

            foreach (var kvp in properties)
            {
                context[kvp.Key] = kvp.Value;
            }
        }

        // Reduce a value to a simple representation for JSON output
        public static object GetJsonValue(object value)
        {
            // Null becomes false, so a missing value and a false flag look the same in the output.
            if (value == null)
                return false;

            if (value is bool)
                return value;

            if (value is Enum @enum)
                return @enum.ToString();

            // Collections are reduced to "has any items". For example, an array of 500 cells and
            // an array of 1 cell both give true, which keeps the grouping key small.
            if (value is Array array)
                return array.Length > 0;

            if (value is System.Collections.IDictionary dict)
                return dict.Count > 0;

            // Only the first step of the enumeration is taken. A lazy sequence is therefore
            // started but never walked in full.
            if (value is System.Collections.IEnumerable enumerable)
                return enumerable.GetEnumerator().MoveNext();

            // Any other value, including numbers and strings, is recorded only as present.
            return true;
        }

        // Method to extract properties of a class to context
        public static Dictionary<string, object> GetPropertiesAndValues(Type type, object arg, string parentName = null)
        {
            Dictionary<string, object> context = new Dictionary<string, object>();

            if (arg == null)
                return context;

            try
            {
                PropertyInfo[] properties = type.GetProperties();

                foreach (var prop in properties)
                {
                    if (IsPropertySerializable(prop))
                    {
                        object value = GetPropertyValue(prop, arg);

                        string propName = GetPropertyName(prop);
                        context[propName] = value;
                    }
                }
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log($"TelemetryManager.ExtractPropertiesToContext failed for class={type.FullName}, error={ex.Message}", ConsoleColor.Green);
                context = new Dictionary<string, object>();
                // If reflection fails, the whole argument is reduced to a single true flag, named
                // after the parameter or else after the type.
                context[parentName ?? type.Name] = true;
            }

            return context;
        }

        // Check if a property is JSON serializable
        private static bool IsPropertySerializable(PropertyInfo property)
        {
            // A property is skipped if either serializer's ignore attribute is present, so the
            // telemetry shows what the JSON output would show.
            return property.GetCustomAttribute<JsonIgnoreAttribute>() == null &&
                   property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;
        }

        // Get JSON property name from attributes
        private static string GetPropertyName(PropertyInfo property)
        {
            var jsonPropertyName = property.GetCustomAttribute<JsonPropertyNameAttribute>();
            var newtonsoftPropertyName = property.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();

            // A System.Text.Json name takes precedence over a Newtonsoft name, which takes
            // precedence over the CLR property name.
            return jsonPropertyName?.Name ??
                   newtonsoftPropertyName?.PropertyName ??
                   property.Name;
        }

        // Get safe property value
        private static object GetPropertyValue(PropertyInfo property, object arg)
        {
            if (arg == null)
                return false;

            return GetJsonValue(property.GetValue(arg));
        }

        // Record timer callback - collects recorded events into a batch
        private void RecordTimerCallback(object state)
        {
            // This only moves pending events into the queue. Posting happens on the send timer.
            FlushData();
        }

        // Send timer callback - sends queued batches
        private void SendTimerCallback(object state)
        {
            // The task is not awaited. Errors are logged inside SendBatchToServerAsync rather than
            // raised on the timer thread.
            _ = SendDataAsync();
        }

        // Collect recorded events into a queued batch
        private void FlushData()
        {
            if (_batchData.Count == 0)
                return;

            try
            {
                TelemetryBatch batch;
                lock (_lock)
                {
                    // The snapshot and the Clear happen under one lock, so an event recorded at
                    // the same moment goes either into this batch or into the next one, never into
                    // both or neither.
                    batch = new TelemetryBatch(ProductCode, _package?.ProductName,
                        _batchData.Values.Where(b => b.Count > 0).ToList());
                    _batchData.Clear();
                }

                // Enqueue runs outside the lock so that queueing never blocks callers of
                // RecordEvent.
                batch.Enqueue();
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log($"Telemetry flush failed: {ex.Message}", ConsoleColor.Green);
            }
        }

        // Method to send queued data to server
        private async Task SendDataAsync()
        {
            // Everything queued is taken in one call. A batch is marked sent only after a
            // successful post.
            List<TelemetryBatch> queued = TelemetryQueue<TelemetryBatch>.DequeueAll();
            if (queued.Count == 0)
                return;

            IronSoftware.Logger.Log("Sending telemetry data...", ConsoleColor.Green);

            // Batches without metadata are skipped here and stay unmarked.
            foreach (var batch in queued.Where(b => b.Metadata != null))
            {
                if (await SendBatchToServerAsync(batch).ConfigureAwait(false))
                {
                    batch.MarkSent();
                }
            }
        }

        // Method to send batch to server
        private async Task<bool> SendBatchToServerAsync(TelemetryBatch batch)
        {
            if (batch?.Metadata == null)
            {
                IronSoftware.Logger.Log($"Sending telemetry data failed: empty batch - no metadata", ConsoleColor.Green);
                // A batch without metadata counts as handled, so it is still marked sent rather
                // than kept for another try.
                return true;
            }

            try
            {
                string jsonData = JsonHelper<TelemetryData>.Serialize(batch.Metadata, false);

                StringContent content = new StringContent(jsonData, Encoding.UTF8, "application/json");

                // The environment variable is read on each send, so changing it takes effect on
                // the next post without a restart.
                var endpoint = Environment.GetEnvironmentVariable(_envKey) ?? _defaultEndpoint;
                var response = await _httpClient.PostAsync(endpoint, content).ConfigureAwait(false);

                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log($"Sending telemetry data failed with error code.", ConsoleColor.Green);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                string message = ex.Message.Obfuscate(new Dictionary<string, string> { { _defaultEndpoint, "Todo: insert here your own URL" } });
                IronSoftware.Logger.Log("Sending telemetry data failed with exception:\n" + message, ConsoleColor.Green);
                return false;
            }
        }
    }
}
