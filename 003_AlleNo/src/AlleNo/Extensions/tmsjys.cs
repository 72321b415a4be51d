/*
 * Counts calls to instrumented methods and periodically persists and uploads those counts. Each
 * count is keyed by the method name plus a coarse summary of its argument values. gyfgvz sets the
 * key and product, starts the timers, and sends any stored batches. gyfgwb only records calls
 * while the send timer exists. The save timer moves records with a count above the threshold into
 * a tmsjyv batch and empties the dictionary. The send timer loads stored batches, POSTs each one,
 * and marks the sent ones with nbuulp. syncRoot serialises dictionary access between caller
 * threads and timer callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.Json.Serialization;
using AlleNo.Serializer;
using System.Threading;
using System.Threading.Tasks;
using GxA0dba;
using IronExt;
using IronXL.RuntimePatch;
using IronSoftware;
using AlleNo;

namespace AlleNo.Extensions
{
    internal partial class tmsjys : IDisposable
    {
        /// <summary>
        /// Name of the environment variable read on every send; when it is unset, defaultEndpoint
        /// is the POST target.
        /// </summary>
        private static readonly string endpointVariableName;
        private static readonly string defaultEndpoint;

        /// <summary>
        /// Guards usageRecords against concurrent access from gyfgwb, the property setters, gyfgwd
        /// and the save timer callback.
        /// </summary>
        private readonly object syncRoot = new object();
        /// <summary>
        /// Keyed by gyfgwc output, so repeated calls to the same method with the same argument
        /// summary share one record and only increment its count.
        /// </summary>
        private readonly Dictionary<string, tmsjxr> usageRecords = new Dictionary<string, tmsjxr>();
        /// <summary>
        /// Doubles as the on switch: gyfgwb ignores calls while this is null, which is before
        /// gyfgvz and after gyfgwa.
        /// </summary>
        private System.Threading.Timer sendTimer;
        private System.Threading.Timer saveTimer;
        private string licenseKey;
        private tmsjyd product;
        /// <summary>
        /// Periods in milliseconds for the two timers, read when a timer is created and reapplied
        /// by uwhezc and uwhezb.
        /// </summary>
        private int sendIntervalMs = tmskac.vsvfki(1066);
        private int saveIntervalMs = tmskac.vsvfki(1067);
        /// <summary>
        /// Static, so every instance shares and extends the same set; uwhezd only adds entries to
        /// it.
        /// </summary>
        private static string[] grants;
        private static readonly HttpClient httpClient;

        static tmsjys()
        {
            endpointVariableName = tmskab.vsvfkf(15135);
            grants = new[] { tmskab.vsvfkf(15341) };
            // One static client shared by all instances, with a fixed timeout, so every POST
            // reuses it.
            httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(tmskac.vsvfkl(5)) };
            defaultEndpoint = tmskab.vsvfkf(15323);
        }

        public tmsjys()
        {
        }

        public string uwheyz
        {
            get => licenseKey;
            // Writes the new key into every record already counted, so batches saved later carry
            // the current key rather than the one in force when the call was first seen.
            set
            {
                lock (syncRoot)
                {
                    foreach (var record in usageRecords.Values)
                    {
                        record.xnawtn = value;
                    }
                }
                licenseKey = value;
            }
        }
        
        public tmsjyd uwheza
        {
            get => product;
            // Updates every existing record: uwadxy becomes the product's tphpfv and uwadxx the
            // assembly version parsed from tphpft.FullName. A null product, or a name with no
            // version, yields empty strings.
            set
            {
                lock (syncRoot)
                {
                    foreach (var record in usageRecords.Values)
                    {
                        record.uwadxy = value?.tphpfv ?? "";
                        record.uwadxx = value != null ? new AssemblyName(value.tphpft.FullName ?? "").Version?.ToString() ?? "" : "";
                    }
                }
                product = value;
            }
        }

        public decimal uwhezb
        {
            // The getter divides the millisecond field by a looked-up scale. The setter multiplies
            // by the same scale and truncates to int, so a value needing a fractional millisecond
            // loses that fraction on the round trip.
            get => ((decimal)saveIntervalMs) / tmskac.vsvfki(1065);
            set
            {
                saveIntervalMs = (int)(value * tmskac.vsvfki(1065));
                // A running timer picks up the new period at once, restarting its countdown;
                // otherwise the value is used when StartSaveTimer runs.
                if (saveTimer != null)
                {
                    saveTimer.Change(saveIntervalMs, saveIntervalMs);
                }
            }
        }

        public decimal uwhezc
        {
            // Same scaling and truncation as uwhezb, applied to the send timer.
            get => ((decimal)sendIntervalMs) / tmskac.vsvfki(1065);
            set
            {
                sendIntervalMs = (int)(value * tmskac.vsvfki(1065));
                if (sendTimer != null)
                {
                    sendTimer.Change(sendIntervalMs, sendIntervalMs);
                }
            }
        }

        public string uwhezd
        {
            // Accepts only letters, digits, whitespace and the separator character; anything else,
            // or a blank value, throws before the static set is changed.
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new ArgumentException(tmskab.vsvfkf(14915));
                }
                if (value.Any(c =>
                    !char.IsLetterOrDigit(c) && c != tmskac.vsvfki(517) && !char.IsWhiteSpace(c)))
                {
                    throw new ArgumentException(tmskab.vsvfkf(14884));
                }
                // Empty pieces between adjacent separators are dropped and each piece is trimmed.
                // The HashSet merge then collapses duplicates, so adding A, B and A again stores A
                // and B once.
                var grantsToAdd = value.Split(new[] { (char)tmskac.vsvfki(517) }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim())
                    .ToArray();
                var allGrants = new HashSet<string>(grants ?? Array.Empty<string>());
                foreach (var grant in grantsToAdd)
                {
                    allGrants.Add(grant);
                }
                grants = allGrants.ToArray();
            }
        }

        /// <summary>
        /// Order matters: key and product are set first so existing records are stamped, stored
        /// batches are sent without waiting, and the timers start last.
        /// </summary>
        public void gyfgvz(string key, tmsjyd productInfo)
        {
            uwheyz = key;
            uwheza = productInfo;
            // Not awaited, so startup does not block on the network; SendAsync logs its own
            // failures.
            _ = SendPendingAsync();
            StartSaveTimer();
            StartSendTimer();
        }

        /// <summary>
        /// Disposing the timers returns without waiting for a callback already in progress. The
        /// final SaveRecords then persists whatever was counted since the last save.
        /// </summary>
        public void gyfgwa()
        {
            if (sendTimer != null)
            {
                sendTimer.Dispose();
                sendTimer = null;
            }
            if (saveTimer != null)
            {
                saveTimer.Dispose();
                saveTimer = null;
            }
            SaveRecords();
        }

        /// <summary>
        /// Arguments are matched to the method's parameters by position; extra arguments are
        /// ignored and missing ones count as null.
        /// </summary>
        public void gyfgwb(MethodBase method, params object[] arguments)
        {
            if (sendTimer == null) return;
            var functionName = GetFunctionName(method);
            var parameters = gyfgwh(method, arguments);
            var key = gyfgwc(functionName, parameters);
            lock (syncRoot)
            {
                if (usageRecords.TryGetValue(key, out var record))
                {
                    // Record objects are reused until SaveRecords clears the dictionary, so a
                    // count covers one save period.
                    record.ljndxq++;
                }
                else
                {
                    usageRecords.Add(key, new tmsjxr(uwheyz, functionName, uwheza, parameters));
                }
            }
        }

        public string gyfgwc(string functionName, Dictionary<string, object> parameters)
        {
            // With no surviving parameters the key is the bare function name, so a call whose
            // arguments were all null shares a key with a parameterless call.
            if (parameters == null || parameters.Count == 0) return functionName;
            // Each pair is rendered with a format string. Strings pass through unchanged and other
            // values are reduced again by gyfgwk, which leaves values gyfgwh already reduced
            // unchanged.
            var value = string.Join(tmskab.vsvfkf(15088), parameters.Select(kvp => string.Format(tmskab.vsvfkf(14442), kvp.Key, kvp.Value is string ? kvp.Value : gyfgwk(kvp.Value))));
            return functionName + tmskab.vsvfkf(15088) + value;
        }

        public int gyfgwd(string functionName, Dictionary<string, object> parameters = null)
        {
            var key = gyfgwc(functionName, parameters);
            lock (syncRoot)
            {
                // Returns 0 both for calls never seen and for calls whose record was cleared by
                // the last save.
                return usageRecords.TryGetValue(key, out var record) ? record.ljndxq : 0;
            }
        }

        public void Dispose()
        {
            gyfgwa();
        }

        private void StartSendTimer()
        {
            // Creates the timer only once, so calling gyfgvz again neither resets the period nor
            // adds a second timer.
            if (sendTimer == null)
            {
                sendTimer = new System.Threading.Timer(OnSendTimer, null, sendIntervalMs, sendIntervalMs);
            }
        }

        private void StartSaveTimer()
        {
            if (saveTimer == null)
            {
                saveTimer = new System.Threading.Timer(OnSaveTimer, null, saveIntervalMs, saveIntervalMs);
            }
        }

        private static string GetFunctionName(MethodBase method)
        {
            return method.DeclaringType.FullName + tmskab.vsvfkf(15094) + method.Name;
        }

        public Dictionary<string, object> gyfgwh(MethodBase method, params object[] arguments)
        {
            var parameters = new Dictionary<string, object>();
            // Null or absent arguments are skipped entirely, so they add no entry to the key.
            for (var parameterIndex = 0; parameterIndex < method.GetParameters().Length; parameterIndex++)
            {
                var info = method.GetParameters()[parameterIndex];
                var parameter = arguments == null || parameterIndex >= arguments.Length ? null : arguments[parameterIndex];
                if (parameter == null) continue;

                // When gyfgwi accepts the declared type, its serialisable properties are flattened
                // into the result; otherwise the argument becomes one reduced value under its
                // parameter name.
                if (gyfgwi(info.ParameterType))
                {
                    // Entries are written with the indexer, so a property name equal to another
                    // parameter or property name overwrites the earlier value.
                    AddObjectParameters(info.ParameterType, parameter, parameters, info.Name);
                }
                else
                {
                    parameters[info.Name] = gyfgwk(parameter);
                }
            }
            return parameters;
        }

        private static void AddObjectParameters(Type type, object value, Dictionary<string, object> parameters, string parameterName)
        {
            var allParams = gyfgwl(type, value, parameterName);
            foreach (var kvp in allParams)
            {
                parameters[kvp.Key] = kvp.Value;
            }
        }

        public static object gyfgwk(object value)
        {
            // Reduces a value to a coarse summary. A bool stays as is, an enum becomes its name,
            // and arrays and dictionaries become whether they are non-empty. Any other enumerable,
            // including string, becomes whether it yields an item, so "abc" gives true and ""
            // gives false. Null and all remaining objects map to looked-up constants.
            return value == null ? tmskac.vsvfki(0) != 0 : value is bool ? value : value is Enum enumValue ? (object)enumValue.ToString() : value is Array array ? array.Length > tmskac.vsvfki(0) : value is IDictionary dictionary ? dictionary.Count > tmskac.vsvfki(0) : value is IEnumerable enumerable ? enumerable.GetEnumerator().MoveNext() : tmskac.vsvfki(1) != 0;
        }

        /// <summary>
        /// On any exception the partial results are discarded and replaced by one entry named after
        /// parameterName, or the type name when that is null.
        /// </summary>
        public static Dictionary<string, object> gyfgwl(Type type, object value, string parameterName = null)
        {
            var parameters = new Dictionary<string, object>();
            if (value == null) return parameters;
            try
            {
                // GetProperties returns public properties only. An indexed property makes GetValue
                // throw here, which takes the catch path for the whole object.
                foreach (var prop in type.GetProperties())
                {
                    if (!IsSerialized(prop)) continue;

                    var jsonPropName = GetJsonPropertyName(prop);
                    var jsonPropValue = GetPropertyValue(prop, value);
                    parameters[jsonPropName] = jsonPropValue;
                }
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(tmskab.vsvfkf(15103) + type.FullName + tmskab.vsvfkf(15040) + ex.Message + tmskab.vsvfkf(15033), ConsoleColor.Red);
                parameters = new Dictionary<string, object> { { parameterName ?? type.Name, tmskac.vsvfki(1) != 0 } };
            }
            return parameters;
        }

        private static bool IsSerialized(PropertyInfo property)
        {
            // Honours the ignore attributes of both System.Text.Json and Newtonsoft.Json.
            return property.GetCustomAttribute<JsonIgnoreAttribute>() == null &&
                   property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;
        }

        private static string GetJsonPropertyName(PropertyInfo property)
        {
            var jsonPropName = property.GetCustomAttribute<JsonPropertyNameAttribute>();
            var newtonsoftJsonPropName = property.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();
            // Precedence: the System.Text.Json name, then the Newtonsoft.Json name, then the CLR
            // property name.
            return jsonPropName?.Name ?? newtonsoftJsonPropName?.PropertyName ?? property.Name;
        }

        private static object GetPropertyValue(PropertyInfo property, object instance)
        {
            // Only the reduced summary from gyfgwk is kept, never the raw property value.
            return instance == null ? tmskac.vsvfki(0) != 0 : gyfgwk(property.GetValue(instance));
        }

        private void OnSaveTimer(object state)
        {
            SaveRecords();
        }

        private void OnSendTimer(object state)
        {
            _ = SendPendingAsync();
        }

        private void SaveRecords()
        {
            // This empty check is outside the lock; the batch itself is built under the lock from
            // a consistent snapshot.
            if (usageRecords.Count == 0) return;
            try
            {
                tmsjyv batch;
                lock (syncRoot)
                {
                    var key = uwheyz;
                    var productName = product?.tphpfv;
                    // Only records whose count exceeds the looked-up threshold are batched,
                    // stamped with the current key and product name.
                    batch = new tmsjyv(key, productName, usageRecords.Values.Where(y => y.ljndxq > tmskac.vsvfki(0)).ToList());
                    
                    // Clearing inside the same lock means calls counted afterwards start fresh
                    // records rather than being lost or double counted. Records cleared here stay
                    // cleared even if nbuuli below throws.
                    usageRecords.Clear();
                }
                // Persisting happens outside the lock, so recording threads are not held up by
                // storage.
                batch.nbuuli();
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(tmskab.vsvfkf(15012) + ex.Message + tmskab.vsvfkf(15209), ConsoleColor.Red);
            }
        }

        private async Task SendPendingAsync()
        {
            var batches = tmsjxy<tmsjyv>.nbuulf();
            if (batches.Count == 0) return;
            
            IronSoftware.Logger.Log(tmskab.vsvfkf(14410), ConsoleColor.Red);
            // Batches with no kcevde are skipped and left in storage untouched.
            var validBatches = batches.Where(y => y.kcevde != null);
            
            // Batches are sent one at a time. Only those whose POST succeeds are marked with
            // nbuulp; the rest remain for the next send tick.
            foreach (var batch in validBatches)
            {
                var sent = await SendAsync(batch).ConfigureAwait(tmskac.vsvfki(0) != 0);
                if (sent) batch.nbuulp();
            }
        }

        private async Task<bool> SendAsync(tmsjyv batch)
        {
            if (batch.kcevde == null)
            {
                IronSoftware.Logger.Log(tmskab.vsvfkf(14686), ConsoleColor.Red);
                return tmskac.vsvfki(1) != 0;
            }

            try
            {
                // Serialises the batch's kcevde and sends it as a UTF-8 string body with the
                // looked-up media type.
                var serialize = tmsjxq<tmsjxr>.swwdyh(batch.kcevde, tmskac.vsvfki(0) != 0);
                var content = new StringContent(serialize, Encoding.UTF8, tmskab.vsvfkf(14608));
                // Read on every send, so a changed environment variable takes effect at the next
                // send without a restart.
                var baseUrl = Environment.GetEnvironmentVariable(endpointVariableName) ?? defaultEndpoint;
                
                var response = await httpClient.PostAsync(baseUrl, content).ConfigureAwait(tmskac.vsvfki(0) != 0);
                
                // A non-success status reports failure, so the caller leaves the batch stored for
                // a later attempt.
                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log(tmskab.vsvfkf(14593), ConsoleColor.Red);
                    return tmskac.vsvfki(0) != 0;
                }
                return tmskac.vsvfki(1) != 0;
            }
            catch (Exception ex)
            {
                // The exception text goes through kbnopq with a map keyed by defaultEndpoint
                // before logging. Failure is then reported so the batch is retried later.
                var message = tmsjwv.kbnopq(ex.Message, new Dictionary<string, string> { { defaultEndpoint, tmskab.vsvfkf(14805) } });
                IronSoftware.Logger.Log(tmskab.vsvfkf(14798) + message + tmskab.vsvfkf(9853), ConsoleColor.Red);
                return tmskac.vsvfki(0) != 0;
            }
        }
    }
}
