/*
 * Counts calls to instrumented methods and periodically saves and uploads those counts as usage
 * reports. Track turns a method and its arguments into a key from the method name plus a
 * normalized summary of each argument, then increments or adds a UsageRecord in a dictionary
 * shared under _sync. A flush timer moves the positive-count records into a UsageReport and saves
 * it. A send timer loads pending reports and posts each to an HTTP endpoint, deleting the ones
 * that succeed. Start must run before Track records anything, and Stop ends recording and performs
 * a final flush.
 */
using System;
using System.Collections;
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
    internal partial class UsageTracker : IDisposable
    {
        /// <summary>
        /// Guards _records and the per-record updates in the ClientId and Product setters; timer
        /// callbacks and callers of Track run on different threads.
        /// </summary>
        private readonly object _sync = new object();
        /// <summary>
        /// Keyed by BuildKey output, so calls with the same method and the same normalized
        /// arguments share one record and only raise its Count.
        /// </summary>
        private readonly Dictionary<string, UsageRecord> _records = new Dictionary<string, UsageRecord>();
        private Timer _sendTimer;
        private Timer _flushTimer;
        private string _clientId;
        private ProductInfo _product;
        private int _sendIntervalMs = Constants.Int(1070);
        private int _flushIntervalMs = Constants.Int(1071);
        private static readonly string EndpointVariable;
        private static readonly string DefaultEndpoint;
        private static string[] _tags;
        private static readonly HttpClient Client;

        /// <summary>
        /// Statics are shared by every instance: one HttpClient with a fixed timeout, the endpoint
        /// settings and the tag set that the Tags setter extends.
        /// </summary>
        static UsageTracker()
        {
            EndpointVariable = Strings.Get(12190);
            DefaultEndpoint = Strings.Get(12222);
            Client = new HttpClient { Timeout = TimeSpan.FromSeconds(Constants.Double(5)) };
            _tags = new[] { Strings.Get(53262) };
        }

        public string ClientId
        {
            get => _clientId;
            set
            {
                // Existing records are restamped so a report flushed after a change carries the
                // new id; records added later get it from the UsageRecord constructor.
                lock (_sync)
                {
                    foreach (var record in _records.Values)
                    {
                        record.ClientId = value;
                    }
                }
                _clientId = value;
            }
        }

        public ProductInfo Product
        {
            get => _product;
            set
            {
                lock (_sync)
                {
                    foreach (var record in _records.Values)
                    {
                        // A null product clears the name and version on every record instead of
                        // throwing.
                        record.ProductName = value?.Name ?? "";
                        // The version is parsed from the assembly's full name, and any missing
                        // piece falls back to an empty string.
                        record.ProductVersion = value != null
                            ? new AssemblyName(value.Assembly.FullName ?? "").Version?.ToString() ?? ""
                            : "";
                    }
                }
                _product = value;
            }
        }

        public decimal FlushIntervalSeconds
        {
            // Stored in milliseconds and divided by a constant factor, so the getter and setter
            // round-trip through the same factor; the setter truncates with an int cast.
            get => (decimal)_flushIntervalMs / Constants.Int(1069);
            set
            {
                _flushIntervalMs = (int)(value * Constants.Int(1069));
                if (_flushTimer != null)
                {
                    // A running timer is rescheduled at once, with both its first due time and its
                    // period set to the new interval; before Start the value only takes effect
                    // when the timer is created.
                    _flushTimer.Change(_flushIntervalMs, _flushIntervalMs);
                }
            }
        }

        public decimal SendIntervalSeconds
        {
            get => (decimal)_sendIntervalMs / Constants.Int(1069);
            set
            {
                _sendIntervalMs = (int)(value * Constants.Int(1069));
                if (_sendTimer != null)
                {
                    _sendTimer.Change(_sendIntervalMs, _sendIntervalMs);
                }
            }
        }

        public string Tags
        {
            set
            {
                // Empty or whitespace-only input is rejected before any parsing.
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new ArgumentException(Strings.Get(10046));
                }
                // Only letters, digits, whitespace and the separator character are accepted; any
                // other character rejects the whole value.
                if (value.Any(character =>
                        !char.IsLetterOrDigit(character) && character != Constants.Int(519)
                        && !char.IsWhiteSpace(character)))
                {
                    throw new ArgumentException(Strings.Get(10050));
                }
                // Splitting on the same separator the validation allows and dropping empty pieces
                // turns "a, b" style input into trimmed tags.
                var tags = value.Split(new[] { (char)Constants.Int(519) }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(tag => tag.Trim());
                // New tags are merged into the existing static set, so repeated assignments
                // accumulate and duplicates collapse; there is no getter.
                var allTags = new HashSet<string>(_tags ?? Array.Empty<string>());
                foreach (var item in tags)
                {
                    allTags.Add(item);
                }
                _tags = allTags.ToArray();
            }
        }

        /// <summary>
        /// Order matters: id and product are set first, pending reports begin uploading without
        /// being awaited, and the send timer is created last, which is what lets Track start
        /// recording.
        /// </summary>
        public void Start(string clientId, ProductInfo product)
        {
            ClientId = clientId;
            Product = product;
            SendPendingAsync();
            StartFlushTimer();
            StartSendTimer();
        }

        public void Stop()
        {
            // Clearing _sendTimer makes Track ignore later calls, so no record is added after the
            // final flush below.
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
            Flush();
        }

        public void Track(MethodBase method, params object[] args)
        {
            // A null send timer means not started or already stopped; calls are dropped rather
            // than counted.
            if (_sendTimer == null)
            {
                return;
            }
            string name = GetMethodName(method);
            Dictionary<string, object> parameters = GetParameterValues(method, args);
            string key = BuildKey(name, parameters);
            lock (_sync)
            {
                if (_records.TryGetValue(key, out var record))
                {
                    record.Count++;
                    return;
                }
                // Only the first occurrence creates a record; later identical calls take the
                // Count++ path above.
                _records.Add(key, new UsageRecord(ClientId, name, Product, parameters));
            }
        }

        public string BuildKey(string name, Dictionary<string, object> parameters)
        {
            // With no parameters the key is just the method name. Otherwise each pair is formatted
            // and joined with a separator, and non-string values are normalized again, so a key
            // built from raw values matches one built from already normalized ones.
            return (parameters != null && parameters.Count != 0) ? (name + Strings.Get(10190) + string.Join(Strings.Get(10190), parameters.Select((KeyValuePair<string, object> pair) => string.Format(Strings.Get(53333), pair.Key, pair.Value is string ? pair.Value : NormalizeValue(pair.Value))))) : name;
        }

        public int GetCount(string name, Dictionary<string, object> parameters = null)
        {
            // Uses the same key construction as Track, so the count is found only when the
            // parameters normalize to the same values.
            string key = BuildKey(name, parameters);
            lock (_sync)
            {
                if (_records.TryGetValue(key, out var record))
                {
                    return record.Count;
                }
                return 0;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void StartSendTimer()
        {
            // The null check makes a repeated Start keep the existing timer instead of creating a
            // second one.
            if (_sendTimer == null)
            {
                _sendTimer = new Timer(OnSendTimer, null, _sendIntervalMs, _sendIntervalMs);
            }
        }

        private void StartFlushTimer()
        {
            if (_flushTimer == null)
            {
                _flushTimer = new Timer(OnFlushTimer, null, _flushIntervalMs, _flushIntervalMs);
            }
        }

        private static string GetMethodName(MethodBase method)
        {
            // Only the declaring type and method name are used, so overloads share a name and are
            // told apart only by their parameter entries in the key.
            return method.DeclaringType.FullName + Strings.Get(10231) + method.Name;
        }

        public Dictionary<string, object> GetParameterValues(MethodBase method, params object[] args)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            ParameterInfo[] parameters = method.GetParameters();
            for (int i = 0; i < parameters.Length; i++)
            {
                ParameterInfo parameterInfo = parameters[i];
                string name = parameterInfo.Name;
                Type parameterType = parameterInfo.ParameterType;
                // Missing trailing arguments count as null, and null arguments are left out of the
                // dictionary entirely.
                object value = (args != null && i < args.Length) ? args[i] : null;
                if (value != null)
                {
                    if (IsComplexType(parameterType))
                    {
                        // For such parameter types, property entries are added instead of one
                        // entry for the parameter, under the property names, so equal names from
                        // different arguments overwrite each other.
                        MergeProperties(parameterType, value, dictionary, name);
                    }
                    else
                    {
                        // Simple values are reduced by NormalizeValue, e.g. 42 becomes true and an
                        // empty string becomes false.
                        dictionary[name] = NormalizeValue(value);
                    }
                }
            }
            return dictionary;
        }

        private static void MergeProperties(Type type, object value, Dictionary<string, object> target, string name)
        {
            Dictionary<string, object> dictionary = GetPropertyValues(type, value, name);
            foreach (KeyValuePair<string, object> item in dictionary)
            {
                target[item.Key] = item.Value;
            }
        }

        /// <summary>
        /// Reduces a value to whether it is present or non-empty: null gives false, a bool is kept,
        /// an enum gives its name, arrays, dictionaries and other enumerables give whether they
        /// have any element, and anything else gives true. For example, new int[0] gives false and
        /// a list with one item gives true.
        /// </summary>
        public static object NormalizeValue(object value)
        {
            if (value == null)
            {
                return false;
            }
            if (value is bool)
            {
                return value;
            }
            if (value is Enum enumValue)
            {
                return enumValue.ToString();
            }
            if (value is Array array)
            {
                return array.Length > 0;
            }
            if (value is IDictionary dictionary)
            {
                return dictionary.Count > 0;
            }
            if (value is IEnumerable enumerable)
            {
                // Strings reach here as IEnumerable, so "abc" gives true and "" gives false.
                return enumerable.GetEnumerator().MoveNext();
            }
            return true;
        }

        public static Dictionary<string, object> GetPropertyValues(Type type, object value, string name = null)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            if (value != null)
            {
                try
                {
                    // Public properties are read through reflection, and each value is normalized
                    // through GetPropertyValue.
                    PropertyInfo[] properties = type.GetProperties();
                    for (int i = 0; i < properties.Length; i++)
                    {
                        PropertyInfo property = properties[i];
                        if (ShouldInclude(property))
                        {
                            object propertyValue = GetPropertyValue(property, value);
                            string propertyName = GetPropertyName(property);
                            dictionary[propertyName] = propertyValue;
                        }
                    }
                }
                catch (Exception ex)
                {
                    IronSoftware.Logger.Log(Strings.Get(10391) + type.FullName + Strings.Get(10424) + ex.Message + Strings.Get(10449), (ConsoleColor)Constants.Int(4));
                    // After any failure the partial result is discarded and replaced by one entry,
                    // keyed by the parameter name or else the type name, marked true.
                    dictionary = new Dictionary<string, object>
                    {
                        [name ?? type.Name] = true
                    };
                }
            }
            return dictionary;
        }

        /// <summary>
        /// A property is skipped if it carries the ignore attribute from either System.Text.Json or
        /// Newtonsoft.Json.
        /// </summary>
        private static bool ShouldInclude(PropertyInfo property)
        {
            if (property.GetCustomAttribute<JsonIgnoreAttribute>() == null)
            {
                return property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;
            }
            return false;
        }

        private static string GetPropertyName(PropertyInfo property)
        {
            JsonPropertyNameAttribute customAttribute = property.GetCustomAttribute<JsonPropertyNameAttribute>();
            Newtonsoft.Json.JsonPropertyAttribute customAttribute2 = property.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();
            // The System.Text.Json name wins over the Newtonsoft name, and the CLR property name
            // is the last fallback.
            return customAttribute?.Name ?? customAttribute2?.PropertyName ?? property.Name;
        }

        private static object GetPropertyValue(PropertyInfo property, object value)
        {
            if (value == null)
            {
                return false;
            }
            return NormalizeValue(property.GetValue(value));
        }

        private void OnFlushTimer(object state)
        {
            Flush();
        }

        private void OnSendTimer(object state)
        {
            SendPendingAsync();
        }

        private void Flush()
        {
            // With nothing recorded, no empty report is created or saved.
            if (_records.Count == 0)
            {
                return;
            }
            try
            {
                UsageReport report;
                lock (_sync)
                {
                    // The snapshot and Clear happen under one lock, so a call tracked during the
                    // flush lands either in this report or in the next one. Records with a zero
                    // count are left out.
                    report = new UsageReport(ClientId, _product?.Name, (from record in _records.Values
                                                                       where record.Count > 0
                                                                       select record).ToList());
                    _records.Clear();
                }
                // Saving happens outside the lock; a failure is only logged, and the records
                // already cleared are not restored.
                report.Save();
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(Strings.Get(11187) + ex.Message + Strings.Get(11208), (ConsoleColor)Constants.Int(4));
            }
        }

        private async Task SendPendingAsync()
        {
            // Reports left pending from earlier runs or flushes are loaded here; with none,
            // nothing is logged or sent.
            List<UsageReport> reports = PendingStore<UsageReport>.LoadAll();
            if (reports.Count == 0)
            {
                return;
            }
            IronSoftware.Logger.Log(Strings.Get(53399), (ConsoleColor)Constants.Int(4));
            foreach (UsageReport report in reports.Where(pending => pending.Payload != null))
            {
                if (await SendAsync(report).ConfigureAwait(false))
                {
                    // A report is deleted only after a successful send, so failed ones stay
                    // pending and are retried on the next send tick or Start.
                    report.Delete();
                }
            }
        }

        private async Task<bool> SendAsync(UsageReport report)
        {
            if (report.Payload == null)
            {
                IronSoftware.Logger.Log(Strings.Get(53779), (ConsoleColor)Constants.Int(4));
                // Returning true lets a caller treat a report without a payload as done and delete
                // it.
                return true;
            }
            try
            {
                string json = JsonSerializerHelper<UsageRecord>.Serialize(report.Payload, false);
                HttpContent content = new StringContent(json, Encoding.UTF8, Strings.Get(53842));
                // The environment variable, when set, overrides the default endpoint for every
                // send.
                string endpoint = Environment.GetEnvironmentVariable(EndpointVariable) ?? DefaultEndpoint;
                HttpResponseMessage response = await Client.PostAsync(endpoint, content).ConfigureAwait(false);
                // Any non-success status is logged and reported as false, which keeps the report
                // for a retry.
                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log(Strings.Get(53827), (ConsoleColor)Constants.Int(4));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Occurrences of the default endpoint in the exception message are replaced before
                // logging.
                string message = TextMasker.Replace(ex.Message, new Dictionary<string, string>
                {
                    [DefaultEndpoint] = Strings.Get(53919)
                });
                IronSoftware.Logger.Log(Strings.Get(53896) + message + Strings.Get(53991), (ConsoleColor)Constants.Int(4));
                return false;
            }
        }
    }
}
