/*
 * Counts calls to tracked methods, grouped by method name plus a summary of the arguments, and on
 * timers hands the counts off as batches and posts pending batches over HTTP. Track adds or
 * increments an entry in _entries under _syncRoot, keyed by BuildKey. The flush timer moves every
 * entry with a positive count into an fbusit batch and clears the dictionary. The send timer loads
 * pending batches and posts each one as JSON. Start must run before anything is counted, because
 * Track does nothing while the send timer is null. Stop and Dispose dispose both timers and then
 * flush once more.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using IronSoftware;
using Newtonsoft.Json;

#nullable enable
#pragma warning disable CS8625
namespace AlleNo.Extensions
{
    internal partial class UsageTracker : IDisposable
    {
        /// <summary>
        /// Guards _entries, including the updates the ClientId and Product setters make to existing
        /// entries.
        /// </summary>
        private readonly object _syncRoot = new object();
        private static readonly string EndpointVariableName;
        private static readonly string DefaultEndpoint;
        /// <summary>
        /// Keyed by BuildKey output; each fbusht value keeps its call count in ohobpk.
        /// </summary>
        private readonly Dictionary<string, fbusht> _entries = new Dictionary<string, fbusht>();
        /// <summary>
        /// Also acts as the started flag: Track ignores calls while this is null.
        /// </summary>
        private Timer? _sendTimer;
        private Timer? _flushTimer;
        private int _sendIntervalMs = fbusjz.bbmefm(1063);
        private int _flushIntervalMs = fbusjz.bbmefm(1064);
        private string? _clientId;
        private fbusic? _product;
        private TimeSpan _requestTimeout = TimeSpan.FromSeconds(fbusjz.bbmefp(4));
        /// <summary>
        /// Static, so every instance shares it; the ExtraTags setter only ever adds to it.
        /// </summary>
        private static string[] _extraTags;
        public string? ClientId
        {
            get { return _clientId; }
            set
            {
                lock (_syncRoot)
                {
                    // Entries counted before the change are rewritten so they carry the new id;
                    // entries created later take it from ClientId in their constructor.
                    foreach (var entry in _entries.Values)
                    {
                        entry.xlyupw = value;
                    }
                }
                _clientId = value;
            }
        }
        public fbusic? Product
        {
            get { return _product; }
            set
            {
                lock (_syncRoot)
                {
                    foreach (var entry in _entries.Values)
                    {
                        entry.gjqxxt = value?.soddke ?? "";
                        entry.dvyokm = value != null ? new AssemblyName(value.soddkc.FullName ?? "").Version?.ToString() ?? "" : "";
                    }
                }
                _product = value;
            }
        }
        public TimeSpan RequestTimeout
        {
            get { return _requestTimeout; }
            set
            {
                Logger.Log(fbusjy.bbmefj(6106) + string.Format(fbusjy.bbmefj(6123), value.Seconds), ConsoleColor.DarkYellow);
                _requestTimeout = value;
            }
        }
        public decimal FlushIntervalSeconds
        {
            // The getter and the setter use the same scale factor, so a value that is set reads
            // back except for what the int cast truncates.
            get { return (decimal)_flushIntervalMs / fbusjz.bbmefm(1062); }
            set
            {
                Logger.Log(string.Format(fbusjy.bbmefj(6029), value), ConsoleColor.DarkYellow);
                // When the timer is already running, Change resets both the due time and the
                // period, so the next flush comes one full new interval from now.
                _flushIntervalMs = (int)(value * fbusjz.bbmefm(1062));
                if (_flushTimer != null)
                    _flushTimer.Change(_flushIntervalMs, _flushIntervalMs);
            }
        }
        public decimal SendIntervalSeconds
        {
            get { return (decimal)_sendIntervalMs / fbusjz.bbmefm(1062); }
            set
            {
                Logger.Log(string.Format(fbusjy.bbmefj(5649), value), ConsoleColor.DarkYellow);
                // Same rescheduling as FlushIntervalSeconds, applied to the send timer.
                _sendIntervalMs = (int)(value * fbusjz.bbmefm(1062));
                if (_sendTimer != null)
                    _sendTimer.Change(_sendIntervalMs, _sendIntervalMs);
            }
        }
        public string ExtraTags
        {
            set
            {
                // Set-only; a blank value is rejected before anything is merged.
                if (string.IsNullOrWhiteSpace(value)) throw new ArgumentException(fbusjy.bbmefj(5849));
                // Only letters, digits, commas and whitespace are allowed.
                if (value.Any((c) => !char.IsLetterOrDigit(c) && c != ',' && !char.IsWhiteSpace(c))) throw new ArgumentException(fbusjy.bbmefj(5864));
                var newTags = value.Split(new char[]{','},
                                                   StringSplitOptions.RemoveEmptyEntries).Select((s) => s.Trim());
                // New tags are merged with the existing ones and duplicates are dropped, so tags
                // are never removed: existing {a} plus "b, a,,c" yields a, b and c.
                var hashset = new HashSet<string>(_extraTags ?? Array.Empty<string>());
                foreach (var item in newTags)
                {
                    hashset.Add(item);
                }

                _extraTags = hashset.ToArray();
            }
        }
        public void Start(string clientId, fbusic? product)
        {
            // ClientId and Product are assigned before the timers exist, so every entry Track
            // creates afterwards carries them.
            this.ClientId = clientId;
            this.Product = product;
            Logger.Log(fbusjy.bbmefj(5475) + (product?.soddke) + fbusjy.bbmefj(5424) + string.Format(fbusjy.bbmefj(5594), FlushIntervalSeconds) + string.Format(fbusjy.bbmefj(5620), SendIntervalSeconds) + string.Format(fbusjy.bbmefj(5525), RequestTimeout.Seconds) + fbusjy.bbmefj(5214), ConsoleColor.DarkYellow);
            // Not awaited. This sends batches already pending before the first timer tick.
            _ = SendPendingAsync();
            // Calling Start again creates no second timers, because both start helpers only act
            // when their timer is null.
            StartFlushTimer();
            StartSendTimer();
        }

        public void Stop()
        {
            // Nulling _sendTimer also makes Track stop recording before the final flush.
            if (_sendTimer != null)
            {
                _sendTimer.Dispose();
                _sendTimer = null;
            }

            if (_flushTimer != null)
            {
                _flushTimer.Dispose();
                _flushTimer = null;
            }

            // Stop only flushes the counts into a batch through takxqa; it doesn't call
            // SendPendingAsync.
            Flush();
        }

        public void Track(MethodBase method, params object[] arguments)
        {
            // Read without the lock, so a call racing with Start or Stop may be dropped.
            if (_sendTimer == null)
                return;
            string name = GetMethodName(method);
            Dictionary<string, object?> fields = CollectArguments(method, arguments);
            // The key is built outside the lock. Two calls with equal summarized arguments share
            // one entry: the first creates it and the second increments ohobpk.
            string key = BuildKey(name, fields);
            lock (_syncRoot)
            {
                if (_entries.TryGetValue(key, out var entry))
                {
                    entry.ohobpk++;
                }
                else
                {
                    _entries.Add(key, new fbusht(ClientId, name, Product, fields));
                }
            }
        }

        public string BuildKey(string name, Dictionary<string, object?>? fields)
        {
            if (fields is null || fields.Count == 0)
                return name;
            // Each field is formatted and joined in dictionary insertion order, and the name is
            // prefixed with the same separator. Strings are used as they are; anything else goes
            // through Summarize, so 5 becomes true. With no fields the key is just the name.
            string joined = string.Join(fbusjy.bbmefj(5151), fields.Select(field => string.Format(fbusjy.bbmefj(10963), field.Key, field.Value is string ? field.Value : Summarize(field.Value))));
            return name + fbusjy.bbmefj(5151) + joined;
        }

        public int GetCount(string name, Dictionary<string, object?>? fields = null)
        {
            string key = BuildKey(name, fields);
            lock (_syncRoot)
            {
                // Returns 0 for unknown keys, and also after a flush has cleared the counts.
                return _entries.TryGetValue(key, out var entry) ? entry.ohobpk : 0;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void StartSendTimer()
        {
            if (_sendTimer is null)
            {
                // The first tick comes one interval after the timer is created, not immediately.
                _sendTimer = new Timer(OnSendTimer, null, _sendIntervalMs, _sendIntervalMs);
            }
        }

        private void StartFlushTimer()
        {
            if (_flushTimer is null)
            {
                _flushTimer = new Timer(OnFlushTimer, null, _flushIntervalMs, _flushIntervalMs);
            }
        }

        private static string GetMethodName(MethodBase method)
        {
            return method.DeclaringType!.FullName + fbusjy.bbmefj(5128) + method.Name;
        }

        public Dictionary<string, object?> CollectArguments(MethodBase method, params object[] arguments)
        {
            Dictionary<string, object?> fields = new Dictionary<string, object?>();
            ParameterInfo[] parameters = method.GetParameters();
            for (int i = 0; i < parameters.Length; i++)
            {
                ParameterInfo parameter = parameters[i];
                string name = parameter.Name!;
                Type type = parameter.ParameterType;
                // A null arguments array, or fewer arguments than parameters, counts as null. Null
                // values add no field, so an omitted argument and a null argument produce the same
                // key.
                object? value = arguments != null && i < arguments.Length ? arguments[i] : null;
                if (value != null)
                {
                    // When vpnuwi is true, the argument's properties become separate fields under
                    // their own names and may overwrite same-named fields from earlier parameters.
                    if (vpnuwi(type))
                        AddObjectFields(type, value, fields, name);
                    else
                        fields[name] = Summarize(value);
                }
            }

            return fields;
        }

        private static void AddObjectFields(Type type, object instance, Dictionary<string, object?> fields, string name)
        {
            Dictionary<string, object?> objectFields = GetObjectFields(type, instance, name);
            foreach (var field in objectFields)
            {
                fields[field.Key] = field.Value;
            }
        }

        /// <summary>
        /// Reduces any value to a bool or an enum name. Null gives false and a bool is returned as
        /// it is. Arrays, dictionaries and other sequences give whether they are non-empty, and
        /// anything else gives true. A string is IEnumerable, so "abc" gives true and "" gives
        /// false.
        /// </summary>
        public static object Summarize(object? value)
        {
            if (value == null) return false;
            switch (value)
            {
                case bool _:
                    return value;
                case Enum enumValue:
                    return enumValue.ToString();
                case Array array:
                    return array.Length > 0;
                case System.Collections.IDictionary dictionary:
                    return dictionary.Count > 0;
                case System.Collections.IEnumerable enumerable:
                    // Only the first element is requested, so a lazy sequence runs only up to its
                    // first item.
                    return enumerable.GetEnumerator().MoveNext();
                default:
                    return true;
            }
        }

        public static Dictionary<string, object?> GetObjectFields(Type type, object? instance, string? fallbackName = null)
        {
            var fields = new Dictionary<string, object?>();
            if (instance == null) return fields;
            try
            {
                // GetProperties returns public instance and static properties. An indexed property
                // makes GetValue throw, which sends control to the fallback.
                var properties = type.GetProperties();
                for (int i = 0; i < properties.Length; i++)
                {
                    var property = properties[i];
                    if (IsSerialized(property))
                    {
                        var name = GetFieldName(property);
                        var value = GetPropertySummary(property, instance);
                        fields[name] = value;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(
                    fbusjy.bbmefj(5350) + type.FullName + fbusjy.bbmefj(5297) + ex.Message + fbusjy.bbmefj(11128),
                    ConsoleColor.DarkYellow);
                // Partial results are discarded; a single field named fallbackName, or else the
                // type name, is set to true.
                fields = new Dictionary<string, object?> { { fallbackName ?? type.Name, true } };
            }

            return fields;
        }

        private static bool IsSerialized(PropertyInfo property)
        {
            // A property is skipped if it has either library's JsonIgnore attribute, whatever its
            // condition.
            return (property.GetCustomAttribute<System.Text.Json.Serialization.JsonIgnoreAttribute>() is null &&
                    property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() is null);
        }

        private static string GetFieldName(PropertyInfo property)
        {
            var a = property.GetCustomAttribute<JsonPropertyNameAttribute>();
            var b = property.GetCustomAttribute<JsonPropertyAttribute>();
            // The System.Text.Json name wins over the Newtonsoft name, which wins over the CLR
            // property name.
            return a?.Name ?? b?.PropertyName ?? property.Name;
        }

        private static object? GetPropertySummary(PropertyInfo property, object instance)
        {
            if (instance == null) return false;
            return Summarize(property.GetValue(instance));
        }

        private void OnFlushTimer(object? state)
        {
            Flush();
        }

        private void OnSendTimer(object? state)
        {
            _ = SendPendingAsync();
        }

        private void Flush()
        {
            // Checked without the lock; an empty dictionary creates no batch.
            if ((_entries.Count == 0))
                return;
            try
            {
                fbusit batch;
                lock (_syncRoot)
                {
                    // Entries whose count isn't positive are dropped. The dictionary is cleared
                    // inside the lock so counting restarts from zero.
                    batch = new fbusit(this.ClientId, this._product?.soddke,
                        _entries.Values.Where((entry) => entry.ohobpk > 0).ToList());
                    _entries.Clear();
                }

                // Runs outside the lock so Track isn't blocked. If it throws, the cleared counts
                // aren't restored; the exception is only logged.
                batch.takxqa();
            }
            catch (Exception ex)
            {
                Logger.Log(fbusjy.bbmefj(11021) + ex.Message + fbusjy.bbmefj(11208), ConsoleColor.DarkYellow);
            }
        }


        private async Task SendPendingAsync()
        {
            var pending = fbushx<fbusit>.takxpx();
            if ((pending.Count == 0))
                return;
            // Batches with a null tuiftw are skipped. The rest are sent one at a time, and only
            // those sent successfully are passed to takxqh.
            foreach (var batch in pending.Where(item => item.tuiftw != null))
            {
                bool sent = await SendBatchAsync(batch)
                    .ConfigureAwait(false);
                if (sent)
                    batch.takxqh();
            }
        }

        private async Task<bool> SendBatchAsync(fbusit batch)
        {
            Logger.Log(fbusjy.bbmefj(10957) + batch.oabopu + fbusjy.bbmefj(11007),
                ConsoleColor.DarkYellow);
            // A batch with nothing to send counts as sent.
            if (batch.tuiftw is null)
            {
                Logger.Log(fbusjy.bbmefj(10905), ConsoleColor.DarkYellow);
                return true;
            }

            try
            {
                string payload = fbushs<fbusht>.obeskt(batch.tuiftw, false);
                // Each send creates its own client, limited by RequestTimeout.
                using var client = new HttpClient();
                client.Timeout = RequestTimeout;
                var content =
                    new StringContent(payload, Encoding.UTF8, fbusjy.bbmefj(10915));
                // Read on every send, so a change to the environment variable applies without a
                // restart; when it is unset, DefaultEndpoint is used.
                string endpoint = System.Environment.GetEnvironmentVariable(EndpointVariableName) ?? DefaultEndpoint;
                var response = await client.PostAsync(endpoint, content).ConfigureAwait(false);

                Logger.Log(fbusjy.bbmefj(10576) + string.Format(fbusjy.bbmefj(10520), response.StatusCode),
                    ConsoleColor.DarkYellow);
                // Any non-success status returns false, so SendPendingAsync doesn't call takxqh
                // for that batch.
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Log(fbusjy.bbmefj(10554), ConsoleColor.DarkYellow);
                    return false;
                }

                Logger.Log(fbusjy.bbmefj(10737), ConsoleColor.DarkYellow);
                return true;
            }
            catch (Exception ex)
            {
                // Before logging, the exception message goes through fbusgx.psiqwd with a map from
                // DefaultEndpoint to another string.
                var message = fbusgx.psiqwd(ex.Message, new Dictionary<string, string>
                {
                    [DefaultEndpoint] = fbusjy.bbmefj(10631)
                });
                Logger.Log(fbusjy.bbmefj(10664) + message + fbusjy.bbmefj(10271),
                    ConsoleColor.DarkYellow);
                // Exceptions, timeouts included, return false in the same way as a failed status.
                return false;
            }
        }

        /// <summary>
        /// Sets the static fields before first use; _extraTags starts with one tag, which later
        /// ExtraTags values are merged into.
        /// </summary>
        static UsageTracker()
        {
            EndpointVariableName = fbusjy.bbmefj(11159);
            _extraTags = new[] { fbusjy.bbmefj(11181) };
            DefaultEndpoint = fbusjy.bbmefj(10821);
        }
    }
}
#pragma warning restore CS8625
