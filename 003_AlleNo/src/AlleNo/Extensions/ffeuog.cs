/*
 * Counts how often instrumented methods are called and how their arguments look, and periodically
 * sends those counts out over HTTP. aqlgfg sets the client and product, reports any batches still
 * pending and starts two timers; aqlgfi then records each call under a key built by aqlgfj from
 * the function name and reduced argument metadata. The flush timer moves the recorded counts into
 * an ffeuoj batch and calls its luabrm. The report timer fetches pending batches from ffeunm and
 * posts each one. aqlgfh or Dispose stops both timers and flushes once more.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal partial class ffeuog : IDisposable
    {
        /// <summary>
        /// Guards the entries dictionary, both when calls are recorded and when client or product
        /// changes are pushed into existing entries.
        /// </summary>
        private readonly object syncRoot = new object();
        /// <summary>
        /// Keyed by the string from aqlgfj, so calls with the same function and the same reduced
        /// metadata share one entry and its counter.
        /// </summary>
        private readonly Dictionary<string, ffeunf> entries = new Dictionary<string, ffeunf>();
        private Timer reportTimer;
        private Timer flushTimer;
        private int reportIntervalMs = 30000;
        private int flushIntervalMs = 5000;

        private string clientId;

        public string ivahkd
        {
            // The setter also stamps the new value onto every entry already collected, so a later
            // flush carries the current id.
            get => clientId;
            set
            {
                lock (syncRoot)
                {
                    foreach (var entry in entries.Values)
                    {
                        entry.xunlhy = value;
                    }
                }      
                clientId = value;
            }
        }

        private ffeunr product;

        public ffeunr ivahke
        {
            get => product;
            set
            {
                lock (syncRoot)
                {
                    foreach (var entry in entries.Values)
                    {
                        entry.xunlhx = value?.odjdbr ?? "";
                        entry.cqkidu = value != null ? new AssemblyName(value.odjdbp.FullName ?? "").Version?.ToString() ?? "" : "";
                    }
                }

                product = value;
            }
        }

        public decimal ivahkf
        {
            // Exposed in seconds and stored in milliseconds: setting 2.5 stores 2500. The
            // decimal-to-int cast drops any fraction of a millisecond and throws OverflowException
            // when the value is out of int range.
            get { return (decimal)flushIntervalMs / 1000; }
            set
            {
                flushIntervalMs = (int)(value * 1000);
                // A running timer is rescheduled at once; before aqlgfg starts it, only the stored
                // interval changes.
                if (flushTimer != null)
                {
                    flushTimer.Change(flushIntervalMs, flushIntervalMs);
                }
            }
        }

        public decimal ivahkg
        {
            get { return (decimal)reportIntervalMs / 1000; }
            set
            {
                reportIntervalMs = (int)(value * 1000);
                if (reportTimer != null)
                {
                    reportTimer.Change(reportIntervalMs, reportIntervalMs);
                }
            }
        }

        private static readonly string EndpointVariable = "IRONSOFTWARE_BUGFIX_LOGS_DIR";
        private static readonly string DefaultEndpoint = "http://localhost:60000/";
        private static string[] trackedFunctions = new string[] { "FeatureFlags.DisableMetadataReporting" };
        /// <summary>
        /// Static, so one client and its 5-second timeout are shared by every instance; a timed-out
        /// post ends up in the catch in UploadAsync.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };

        public string ivahkh 
        {
            // Write-only. Accepts letters, digits, commas and whitespace, splits on commas, trims
            // each name and merges it into the static list, so names from every instance add up
            // and duplicates are dropped.
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new ArgumentException(nameof(value));
                }
                if (value.Any(c => !char.IsLetterOrDigit(c) && c != ',' && !char.IsWhiteSpace(c)))
                {
                    throw new ArgumentException("Function name contains invalid characters for metadata reporting");
                }
                var names = value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(f => f.Trim());
                var merged = new HashSet<string>(trackedFunctions ?? Array.Empty<string>());
                foreach (var name in names)
                {
                    merged.Add(name);
                }

                trackedFunctions = merged.ToArray();
            }
        }

        public void aqlgfg(string userId, ffeunr productInfo)
        {
            // Both setters run before the timers start, so every entry is created with the current
            // client and product.
            ivahkd = userId;
            ivahke = productInfo;
            // Not awaited: pending batches upload in the background while the timers are being
            // created.
            ReportPendingAsync();
            StartFlushTimer();
            StartReportTimer();
        }

        public void aqlgfh()
        {
            // Clearing reportTimer also makes aqlgfi ignore further calls until aqlgfg runs again.
            if (reportTimer != null)
            {
                reportTimer.Dispose();
                reportTimer = null;
            }
            if (flushTimer != null)
            {
                flushTimer.Dispose();
                flushTimer = null;
            }
            // Final flush, so counts gathered since the last flush-timer tick still reach luabrm.
            Flush();
        }

        public void aqlgfi(MethodBase method, params object[] arguments)
        {
            // Calls are only recorded while the report timer exists, i.e. between aqlgfg and
            // aqlgfh.
            if (reportTimer == null)
            {
                return;
            }
            string functionName = GetFunctionName(method);
            var metadata = aqlgfo(method, arguments);
            string key = aqlgfj(functionName, metadata);
            lock (syncRoot)
            {
                // A repeat of a known key only bumps its counter; the first call creates the
                // entry, with its starting count set by the ffeunf constructor.
                if (entries.TryGetValue(key, out ffeunf entry))
                {
                    entry.xunlia++;
                    return;
                }
                entries.Add(key, new ffeunf(ivahkd, functionName, ivahke, metadata));
            }
        }

        public string aqlgfj(string functionName, Dictionary<string, object> metadata)
        {
            if (metadata == null || metadata.Count == 0)
            {
                return functionName;
            }
            // Each value other than an enum name is run through aqlgfr again, so a bool stays a
            // bool. For example, "N" with {a=true, b="Red"} gives "N&a=True&b=Red"; empty or null
            // metadata gives just "N".
            string query = string.Join("&", metadata.Select(kvp => $"{kvp.Key}={(kvp.Value is string ? kvp.Value : aqlgfr(kvp.Value))}"));
            return $"{functionName}&{query}";
        }

        public int aqlgfk(string functionName, Dictionary<string, object> metadata = null)
        {
            // The key is built exactly as in aqlgfi, so the metadata passed here must reduce to
            // the same values for a match; an unknown key gives 0.
            string key = aqlgfj(functionName, metadata);
            lock (syncRoot)
            {
                return entries.TryGetValue(key, out ffeunf entry) ? entry.xunlia : 0;
            }
        }

        public void Dispose()
        {
            aqlgfh();
        }

        private void StartReportTimer()
        {
            if (reportTimer == null)
            {
                reportTimer = new Timer(OnReportTimer, null, reportIntervalMs, reportIntervalMs);
            }
        }

        private void StartFlushTimer()
        {
            if (flushTimer == null)
            {
                flushTimer = new Timer(OnFlushTimer, null, flushIntervalMs, flushIntervalMs);
            }
        }

        private static string GetFunctionName(MethodBase method)
        {
            // A type "X.Y" and method "M" give "X.Y.ast.M".
            return method.DeclaringType.FullName + ".ast." + method.Name;
        }

        public Dictionary<string, object> aqlgfo(MethodBase method, params object[] arguments)
        {
            var metadata = new Dictionary<string, object>();
            ParameterInfo[] parameters = method.GetParameters();
            for (int index = 0; index < parameters.Length; index++)
            {
                var parameter = parameters[index];
                var parameterType = parameter.ParameterType;
                var parameterName = parameter.Name;
                // Arguments are matched to parameters by position; a missing or null argument adds
                // no key at all.
                object argument = arguments != null && index < arguments.Length ? arguments[index] : null;
                if (argument != null)
                {
                    // When aqlgfp accepts the parameter type, the argument's properties are added
                    // as separate keys instead of one key under the parameter name, and they can
                    // overwrite keys from earlier parameters.
                    if (aqlgfp(parameterType))
                    {
                        AddObjectMetadata(parameterType, argument, metadata, parameterName);
                    }
                    else
                    {
                        metadata[parameterName] = aqlgfr(argument);
                    }
                }
            }
            return metadata;
        }

        private static void AddObjectMetadata(Type type, object instance, Dictionary<string, object> target, string parameterName)
        {
            var extracted = aqlgfs(type, instance, parameterName);
            foreach (var kvp in extracted)
            {
                target[kvp.Key] = kvp.Value;
            }
        }

        public static object aqlgfr(object value)
        {
            // Reduces a value to a bool or an enum name: null gives false, an enum gives its name,
            // an array, dictionary or other sequence gives whether it has any element, and
            // anything else gives true. A string counts as a sequence, so "" gives false and "abc"
            // gives true.
            return value switch
            {
                null => false,
                bool flag => flag,
                Enum enumValue => enumValue.ToString(),
                Array array => array.Length > 0,
                System.Collections.IDictionary dictionary => dictionary.Count > 0,
                System.Collections.IEnumerable enumerable => enumerable.GetEnumerator().MoveNext(),
                _ => true,
            };
        }

        public static Dictionary<string, object> aqlgfs(Type type, object instance, string fallbackName = null)
        {
            var metadata = new Dictionary<string, object>();
            if (instance != null)
            {
                try
                {
                    // Reads public properties of the declared type, not of the instance's runtime
                    // type.
                    foreach (PropertyInfo property in type.GetProperties())
                    {
                        if (!IsIncluded(property))
                        {
                            continue;
                        }

                        string name = GetPropertyName(property);
                        object value = GetPropertyValue(property, instance);
                        metadata[name] = value;
                    }
                }
                catch (Exception ex)
                {
                    IronSoftware.Logger.Log("Error extracting metadata from " + type.FullName + ": " + ex.Message + ". Added ignore type to dictionary.", ConsoleColor.Red);
                    // Any failure while reading properties throws away what was already read and
                    // leaves one key, the fallback name or the type name, set to true.
                    metadata = new()
                    {
                        { fallbackName ?? type.Name, true }
                    };
                }
            }
            return metadata;
        }

        private static bool IsIncluded(PropertyInfo property)
        {
            // A property marked ignored by either System.Text.Json or Newtonsoft.Json is skipped.
            return property.GetCustomAttribute<JsonIgnoreAttribute>() == null &&
                   property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;
        }

        private static string GetPropertyName(PropertyInfo property)
        {
            var jsonName = property.GetCustomAttribute<JsonPropertyNameAttribute>();
            var jsonProperty = property.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();
            // The System.Text.Json name wins over the Newtonsoft name, and the CLR name is used
            // only when neither attribute is present.
            return jsonName?.Name ?? jsonProperty?.PropertyName ?? property.Name;
        }

        private static object GetPropertyValue(PropertyInfo property, object instance)
        {
            if (instance == null)
            {
                return false;
            }
            object value = property.GetValue(instance);
            return aqlgfr(value);
        }

        private void OnFlushTimer(object state)
        {
            Flush();
        }

        private void OnReportTimer(object state)
        {
            ReportPendingAsync();
        }

        private void Flush()
        {
            // An empty dictionary leaves nothing to flush, so no batch is built.
            if (entries.Count == 0)
            {
                return;
            }
            try
            {
                ffeuoj batch;
                lock (syncRoot)
                {
                    // Entries with a zero count are left out. Clearing inside the same lock means
                    // calls arriving while luabrm runs start new entries rather than being lost or
                    // counted twice.
                    batch = new ffeuoj(ivahkd, product?.odjdbr, entries.Values.Where(entry => entry.xunlia > 0).ToList());
                    entries.Clear();
                }
                // Runs outside the lock so recording calls is not blocked while the batch is
                // handled.
                batch.luabrm();
            }
            catch (Exception reason)
            {
                IronSoftware.Logger.Log("IronSoftware.Metadata error: " + reason.Message + ". Failed to report usage metadata.", ConsoleColor.Red);
            }
        }

        private async Task ReportPendingAsync()
        {
            var pending = ffeunm<ffeuoj>.luabrj();
            if (pending.Count == 0)
            {
                return;
            }
            IronSoftware.Logger.Log("Reporting 1 IronSoftware.Metadata..", ConsoleColor.Red);
            // Batches without data are skipped. A batch whose upload fails is not passed to
            // luabrt, so it can be tried again on a later report tick.
            foreach (var batch in pending.Where(c => c.edrmkm != null))
            {
                if (await UploadAsync(batch).ConfigureAwait(false))
                {
                    batch.luabrt();
                }
            }
        }

        private async Task<bool> UploadAsync(ffeuoj batch)
        {
            // Returning true here makes the caller treat a data-less batch as done.
            if (batch.edrmkm == null)
            {
                IronSoftware.Logger.Log("Can't upload null data.", ConsoleColor.Red);
                return true;
            }
            try
            {
                var json = ffeune<ffeunf>.igwpqa(batch.edrmkm, false);
                var content = new StringContent(json, Encoding.UTF8, "application/json");
                // The environment variable, when set, replaces the default local endpoint.
                string endpoint = Environment.GetEnvironmentVariable(EndpointVariable);
                if (endpoint == null)
                {
                    endpoint = DefaultEndpoint;
                }

                var response = await httpClient.PostAsync(endpoint, content).ConfigureAwait(false);
                // Any non-success status returns false so the batch stays pending.
                if (response.IsSuccessStatusCode)
                {
                    return true;
                }
                IronSoftware.Logger.Log("Failed to report metadata, will retry later..", ConsoleColor.Red);
                return false;
            }
            catch (Exception ex)
            {
                string message = ffeumj.odmols(ex.Message, new Dictionary<string, string> { { DefaultEndpoint, "<LOCALHOST>" } });
                IronSoftware.Logger.Log("Failed to report metadata, will retry later: " + message + "]", ConsoleColor.Red);
                return false;
            }
        }
    }
}
