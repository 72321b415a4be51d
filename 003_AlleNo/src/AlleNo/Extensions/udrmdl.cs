using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Telemetry buffering and flushing engine.
    /// Accumulates telemetry events in memory and periodically flushes them to the telemetry endpoint.
    /// </summary>
    internal partial class udrmdl : IDisposable
    {
        private static readonly ConsoleColor LogColor = (ConsoleColor)udrmes.kmpgxu(4);
        private static readonly char FirewallExceptionSeparator = (char)udrmes.kmpgxu(519);
        private readonly object _lock = new();
        /// <summary>
        /// Keyed by FormatKey output and guarded by _lock.
        /// </summary>
        private readonly Dictionary<string, udrmcn> _events = new();
        private static readonly string TelemetryUrlVariable;
        private static readonly string DefaultTelemetryUrl;
        private Timer _sendTimer;
        private Timer _flushTimer;
        private string _appName;
        private int _sendIntervalMs = udrmes.kmpgxu(1069);
        private int _flushIntervalMs = udrmes.kmpgxu(1070);
        private TimeSpan _httpTimeout = TimeSpan.FromSeconds(udrmes.kmpgxx(4));
        private udrmcw _userInfo;
        private static string[] _firewallExceptions;

        /// <summary>Application identifier. Applied to all new events.</summary>
        public string AppName
        {
            get => _appName;
            set
            {
                // Events waiting for the next flush are relabelled too, not only new ones.
                lock (_lock)
                    foreach (var telemetryEvent in _events.Values)
                        telemetryEvent.yhlcfs = value;
                _appName = value;
            }
        }

        /// <summary>User info. Applied to all new events.</summary>
        public udrmcw UserInfo
        {
            get => _userInfo;
            set
            {
                lock (_lock)
                    foreach (var telemetryEvent in _events.Values)
                    {
                        // A null UserInfo leaves empty strings on the events.
                        telemetryEvent.wmaarv = value?.ukumnm ?? "";
                        // The version comes from the assembly name of ukumnk. It is empty when the
                        // name has none.
                        telemetryEvent.sbkgtf = value != null ? new AssemblyName(value.ukumnk.FullName ?? "")?.Version?.ToString() ?? "" : "";
                    }
                _userInfo = value;
            }
        }

        /// <summary>Timeout for the flush HTTP request.</summary>
        public TimeSpan HttpTimeout
        {
            get => _httpTimeout;
            set
            {
                IronSoftware.Logger.Log($"Flush HTTP timeout set to {value.Seconds}s", LogColor);
                _httpTimeout = value;
            }
        }

        /// <summary>Interval between automatic flushes, in minutes.</summary>
        public decimal FlushIntervalMinutes
        {
            get => (decimal)_flushIntervalMs / udrmes.kmpgxu(1068);
            set
            {
                IronSoftware.Logger.Log($"Flush interval set to {value} minutes", LogColor);
                // Intervals are stored in milliseconds, and the cast drops any fraction of a
                // millisecond.
                _flushIntervalMs = (int)(value * udrmes.kmpgxu(1068));
                // A running timer restarts with the new period. Before Start, the value is used
                // when the timer is created.
                _flushTimer?.Change(_flushIntervalMs, _flushIntervalMs);
            }
        }

        /// <summary>Interval between attempts to send pending flushes, in minutes.</summary>
        public decimal SendIntervalMinutes
        {
            get => (decimal)_sendIntervalMs / udrmes.kmpgxu(1068);
            set
            {
                IronSoftware.Logger.Log($"Flush interval set to {value} minutes", LogColor);
                _sendIntervalMs = (int)(value * udrmes.kmpgxu(1068));
                _sendTimer?.Change(_sendIntervalMs, _sendIntervalMs);
            }
        }

        /// <summary>Separated entries added to the firewall exceptions.</summary>
        public string FirewallExceptions
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                    throw new ArgumentException("FirewallExceptionsFilePath cannot be null or empty");
                // Only letters, digits, whitespace and the separator are accepted. Anything else
                // throws before the list changes.
                if (value.Any(static c => !char.IsLetterOrDigit(c) && c != FirewallExceptionSeparator && !char.IsWhiteSpace(c)))
                    throw new ArgumentException("FirewallExceptions cannot contain special characters");
                // Empty pieces are removed and the rest are trimmed.
                var entries = value.Split(new[] { FirewallExceptionSeparator }, StringSplitOptions.RemoveEmptyEntries).Select(static a => a.Trim());
                // Entries accumulate across assignments and are never removed, and duplicates
                // collapse. The field is static, so all instances share the list.
                _firewallExceptions = new HashSet<string>(_firewallExceptions ?? Array.Empty<string>()).Union(entries).ToArray();
            }
        }

        static udrmdl()
        {
            TelemetryUrlVariable = udrmer.kmpgxr(58414);
            DefaultTelemetryUrl = udrmer.kmpgxr(58382);
            // The default exception list starts with one entry, and the setter only adds to it.
            _firewallExceptions = new[] { udrmer.kmpgxr(58557) };
        }

        /// <summary>
        /// Configures telemetry, sends pending flushes and starts the timers.
        /// </summary>
        /// <param name="appName">Application identifier to tag with each event.</param>
        /// <param name="userInfo">User info to tag with each event.</param>
        public void Start(string appName, udrmcw userInfo)
        {
            AppName = appName;
            UserInfo = userInfo;
            IronSoftware.Logger.Log($"Telemetry configured:\nEndpoint: {userInfo?.ukumnm}\nFlushInterval: {FlushIntervalMinutes}min\nFlushTimeout: {SendIntervalMinutes}min\nHTTPTimeout: {HttpTimeout.Seconds}s\n", LogColor);
            // Batches left from earlier runs are sent at once rather than after a full interval.
            // Start does not wait for this.
            SendPendingAsync();
            StartFlushTimer();
            StartSendTimer();
        }

        /// <summary>Stops telemetry (flushing it if possible).</summary>
        public void Stop()
        {
            // Timers are cleared before the final Flush, so Record stops accepting events and the
            // flush packs only what was already recorded.
            _sendTimer?.Dispose();
            _sendTimer = null;

            _flushTimer?.Dispose();
            _flushTimer = null;

            Flush();
        }

        /// <summary>Records a telemetry event. Events are thread safe.</summary>
        /// <param name="method">The method name being recorded.</param>
        /// <param name="methodParameters">Parameters of the method. Non-primitive values are recorded as true (if non-null), or false.</param>
        public void Record(MethodBase method, params object[] methodParameters)
        {
            // Record keeps events only while the send timer exists. Calls before Start, or after
            // Stop has cleared the timer, are dropped without being counted.
            if (_sendTimer == null)
                return;

            var methodName = GetMethodName(method);
            var parameters = NormalizeParameters(method, methodParameters);
            var key = FormatKey(methodName, parameters);
            lock (_lock)
            {
                if (_events.TryGetValue(key, out var existing))
                {
                    // A repeated call only raises the count. The event keeps the values set when
                    // it was first recorded, unless the AppName or UserInfo setters change them.
                    existing.wmaary++;
                    return;
                }
                _events.Add(key, new udrmcn(AppName, methodName, UserInfo, parameters));
            }
        }

        /// <summary>
        /// Formats a method name with (optionally null) method parameters.
        /// </summary>
        /// <param name="methodName">The name of the method to format.</param>
        /// <param name="methodParameters">(Optional) The parameters of the method.</param>
        public string FormatKey(string methodName, Dictionary<string, object> methodParameters)
        {
            // Without parameters the key is the method name alone. It then matches only calls
            // whose arguments were all null or absent.
            if (methodParameters == null || methodParameters.Count == 0)
                return methodName;

            // Values already hold Flatten results. An enum name from NormalizeParameters is kept
            // as it is rather than flattened again to True. Numbers were reduced to True, so calls
            // differing only in such arguments share one key.
            var formattedParameters = string.Join(",", methodParameters.Select(static parameter => $"{parameter.Key}:{(parameter.Value is string ? parameter.Value : udrmdl.Flatten(parameter.Value))}"));

            return methodName + "," + formattedParameters;
        }

        /// <summary>
        /// Checks whether a method had been seen previously.
        /// This allows calling code to choose to count repeated occurrences or ignore repeated invokations.
        /// </summary>
        /// <param name="methodName">The name of the method to seek.</param>
        /// <param name="methodParameters">(Optional) Optional parameters that might have differentated this method from a previous one.</param>
        /// <returns>The number of times this method has been recorded. This count is reset on flush to avoid event max-size and multiple submissions.</returns>
        public int GetCount(string methodName, Dictionary<string, object> methodParameters = null)
        {
            var key = FormatKey(methodName, methodParameters);
            lock (_lock)
            {
                // 0 means not recorded since the last flush.
                return _events.TryGetValue(key, out var existing) ? existing.wmaary : 0;
            }
        }

        /// <summary>
        /// Disposes the object, stops telemetry and flushes.
        /// </summary>
        public void Dispose() => Stop();

        /// <summary>
        /// Because of ??=, a repeated Start keeps the existing timers.
        /// </summary>
        private void StartSendTimer() => _sendTimer ??= new Timer(OnSendTimer, null, _sendIntervalMs, _sendIntervalMs);
        
        private void StartFlushTimer() => _flushTimer ??= new Timer(OnFlushTimer, null, _flushIntervalMs, _flushIntervalMs);
        
        /// <summary>
        /// Overloads share this name and are told apart only by their parameters in the key.
        /// </summary>
        private static string GetMethodName(MethodBase method) => method.DeclaringType.FullName + "." + method.Name;

        /// <summary>
        /// Normalizes method parameters by converting non-primitive types into a "has value" <see langword="bool"/>.
        /// </summary>
        /// <param name="methodInfo">The info of the method to inspect.</param>
        /// <param name="methodParameters">Optional parameters for the method.</param>
        /// <returns>A map of method parameters to their flattened information.</returns>
        public Dictionary<string, object> NormalizeParameters(MethodBase methodInfo, params object[] methodParameters)
        {
            var result = new Dictionary<string, object>();

            var parameterInfos = methodInfo.GetParameters();

            for (int index = 0; index < parameterInfos.Length; index++)
            {
                var parameterInfo = parameterInfos[index];

                var parameterName = parameterInfo.Name;
                var parameterType = parameterInfo.ParameterType;
                // If fewer arguments than parameters are given, the missing ones count as null and
                // are skipped.
                var parameterValue = methodParameters != null && index < methodParameters.Length ? methodParameters[index] : null;

                // Null arguments are left out rather than recorded as false. A call passing null
                // therefore gets the same key as one that omits that parameter.
                if (parameterValue == null)
                    continue;

                // Such types are expanded into one entry per serialized property. Property names
                // share the map with parameter names, and a later key overwrites an earlier one.
                if (meibjx(parameterType))
                {
                    AddFlattened(parameterType, parameterValue, result, parameterName);
                    continue;
                }

                result[parameterName] = Flatten(parameterValue);
            }

            return result;
        }

        private static void AddFlattened(Type type, object value, Dictionary<string, object> target, string name)
        {
            var flattened = FlattenProperties(type, value, name);
            foreach (var hint in flattened)
                target[hint.Key] = hint.Value;
        }

        /// <summary>
        /// Flattens values by converting non-primitives to <see langword="bool"/> (e.g. 0 members = false, 1 or more = true).
        /// </summary>
        /// <param name="inputValue">Optional values whose types should be converted to nullable numbers or booleans or strings.</param>
        /// <returns>The converted version of the value (e.g. "hasValue == true" for non-primitive values).</returns>
        public static object Flatten(object inputValue)
        {
            if (inputValue == null) return false;
            switch (inputValue)
            {
                case bool:
                    return inputValue;
                case Enum:
                    return inputValue.ToString();
                // Array and IDictionary come before IEnumerable so their counts are used. Strings
                // fall to IEnumerable and give true when non-empty.
                case Array array:
                    return array.Length > 0;
                case System.Collections.IDictionary dictionary:
                    return dictionary.Count > 0;
                case System.Collections.IEnumerable enumerable:
                    // This starts the enumeration, so a lazy sequence runs up to its first
                    // element.
                    return enumerable.GetEnumerator().MoveNext();
                // Numbers and other objects are reduced to true.
                default:
                    return true;
            }
        }

        /// <summary>
        /// Flattens the serialized properties of a non-primitive value into a map of property names to flattened values.
        /// </summary>
        /// <param name="type">The type being inspected.</param>
        /// <param name="value">The potentially null value of this instance.</param>
        /// <param name="name">(Optional) The key used when the properties cannot be read.</param>
        public static Dictionary<string, object> FlattenProperties(Type type, object value, string name = null)
        {
            var result = new Dictionary<string, object>();

            // A null value yields an empty map.
            if (value != null)
            {
                try
                {
                    var properties = type.GetProperties();
                    for (int index = 0; index < properties.Length; index++)
                    {
                        var property = properties[index];
                        if (!IsSerialized(property))
                            continue;
                        var propertyValue = GetFlattenedValue(property, value);
                        var propertyName = GetSerializedName(property);
                        result[propertyName] = propertyValue;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while reading properties drops what was already gathered. The
                    // result becomes a single entry, named by the parameter or the type name, set
                    // to true.
                    IronSoftware.Logger.Log($"Serializing non-primitive type {type.FullName} for telemetry failed with an exception: " + ex.Message, LogColor);
                    result = new Dictionary<string, object>
                    {
                        { name ?? type.Name, true }
                    };
                }
            }
            return result;
        }

        /// <summary>
        /// A property ignored by either serializer is left out.
        /// </summary>
        private static bool IsSerialized(PropertyInfo property) => property.GetCustomAttribute<JsonIgnoreAttribute>() == null && property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;
        private static string GetSerializedName(PropertyInfo property)
        {
            var systemTextJsonName = property.GetCustomAttribute<JsonPropertyNameAttribute>();
            var newtonsoftName = property.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();
            // A System.Text.Json name wins over a Newtonsoft.Json name, which wins over the
            // property name.
            return systemTextJsonName?.Name ?? newtonsoftName?.PropertyName ?? property.Name;
        }

        private static object GetFlattenedValue(PropertyInfo property, object value)
        {
            if (value == null)
                return false;
            return Flatten(property.GetValue(value));
        }

        private void OnFlushTimer(object state)
        {
            IronSoftware.Logger.Log("Flush timer invoked", LogColor);
            Flush();
        }

        private void OnSendTimer(object state) => SendPendingAsync();

        private void Flush()
        {
            IronSoftware.Logger.Log("Request for disposal & flush received", LogColor);

            // With no events, no batch is built.
            if (_events.Count == 0)
                return;

            try
            {
                udrmdn flush;
                lock (_lock)
                {
                    // Building the batch and clearing the map happen under one lock, so a
                    // concurrent Record lands either in this batch or in the next one. Counts
                    // restart, and GetCount returns 0 until the method is recorded again.
                    flush = new udrmdn(AppName, _userInfo?.ukumnm, _events.Values.Where(static telemetryEvent => telemetryEvent.wmaary > 0).ToList());
                    _events.Clear();
                }
                // This runs outside the lock, so Record is not blocked while it completes. If it
                // throws, the events cleared above are not put back.
                flush.mlsmdj();
                IronSoftware.Logger.Log($"Flush prepared: {flush.fmxgtn}", LogColor);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log($"Flush failed: {ex.Message}", LogColor);
            }
        }

        private async Task SendPendingAsync()
        {
            IronSoftware.Logger.Log("Flush timer triggered", LogColor);
            var pendingFlushes = udrmcr<udrmdn>.mlsmdg();
            if (pendingFlushes.Count == 0)
                return;
            foreach (var pendingFlush in pendingFlushes.Where(static flush => flush.osrocj != null))
            {
                // mlsmdq is called only after a successful send. A batch that fails stays pending
                // and is retried on the next send tick.
                if (await SendAsync(pendingFlush).ConfigureAwait(false))
                    pendingFlush.mlsmdq();
            }
        }

        private async Task<bool> SendAsync(udrmdn flush)
        {
            IronSoftware.Logger.Log($"Sending telemetry asynchronously from {flush.fmxgtn}...", LogColor);
            if (flush.osrocj == null)
            {
                IronSoftware.Logger.Log("No telemetry events to submit; flush stopped", LogColor);
                return true;
            }

            try
            {
                var payload = udrmcm<udrmcn>.kejsjk(flush.osrocj, false);
                // A new client is made per send, so a changed HttpTimeout applies from the next
                // send.
                using var httpClient = new System.Net.Http.HttpClient();
                httpClient.Timeout = HttpTimeout;
                var content = new System.Net.Http.StringContent(payload, Encoding.UTF8, "application/json");
                // The environment variable is read on every send and overrides the default
                // endpoint.
                string telemetryUri = Environment.GetEnvironmentVariable(TelemetryUrlVariable) ?? DefaultTelemetryUrl;
                var response = await httpClient.PostAsync(telemetryUri, content).ConfigureAwait(false);
                IronSoftware.Logger.Log($"Flush request sent\nStatus: {response.StatusCode}", LogColor);
                // A non-success status returns false, so the batch stays pending.
                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log("Flush failed, will try again next time", LogColor);
                    return false;
                }

                IronSoftware.Logger.Log("Successfully flushed", LogColor);
                return true;
            }
            catch (Exception ex)
            {
                var message = udrmcc.vxnyjg(ex.Message, new Dictionary<string, string> { { DefaultTelemetryUrl, "FirewallExceptionsDetected" }, });
                IronSoftware.Logger.Log($"Flush failed with exception:\n{message} (will try again next time)", LogColor);
                return false;
            }
        }
    }
}
