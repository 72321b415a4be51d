/*
 * Counts calls to reflected methods in memory and uploads the counts as JSON batches to an HTTP
 * endpoint. Track builds a key from the method name and a summary of each argument, then either
 * bumps the count of the existing `imdkeq` grouping or adds a new one. All of this is shared state
 * in `groupings`, guarded by `syncRoot`. `idleTimer` runs Flush, which moves the groupings into an
 * `imdkfq` batch, clears them and calls `saioou`. `dumpTimer` runs SendPendingAsync, which loads
 * stored batches, posts each one and calls `saiopb` on those that succeed. Start must run before
 * Track records anything, because Track ignores calls while `dumpTimer` is null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IronSoftware;
using System.Reflection;
using System.Text;
using System.Linq;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Net.Http;
using System.Threading.Tasks;
using System.Threading;
using Logging = IronSoftware.Logger;

namespace AlleNo.Extensions
{
    internal partial class TelemetryManager: IDisposable
    {
        /// <summary>
        /// Track, GetCount, the Identifier and Product setters and the batch swap in Flush all lock
        /// on this object.
        /// </summary>
        private readonly object syncRoot = new object();
        /// <summary>
        /// Keyed by the BuildKey string; each value's uahblf field holds that key's call count.
        /// </summary>
        private readonly Dictionary<string, imdkeq> groupings = new Dictionary<string, imdkeq>();
        /// <summary>
        /// Defaults: 3600000 ms (one hour) is the period of dumpTimer, which runs SendPendingAsync;
        /// the 4000 ms below is the period of idleTimer, which runs Flush.
        /// </summary>
        private int clearCacheIntervalMs = 3600000;
        private int uploadIntervalMs = 4000;
        private TimeSpan timeout = TimeSpan.FromSeconds(1);

        /// <summary>
        /// Read on every send; when the variable is unset, DefaultEndpoint is used.
        /// </summary>
        private static readonly string EndpointVariable = "EXCEL_SERVICE";
        private static readonly string DefaultEndpoint = "https://service.example/api/telemetry/excel";
        private Timer dumpTimer;
        private Timer idleTimer;
        private string identifier;
        private imdkez product;
        private static string[] allowedAssemblies = new[] { "ASSEMBLY_PLACEHOLDER" };

        public string Identifier
        {
            get => identifier;
            // Existing groupings are updated under the lock so they carry the new value; groupings
            // created later get it from the constructor call in Track.
            set
            {
                lock (syncRoot)
                {
                    foreach (var grouping in groupings.Values)
                    {
                        grouping.ynjcdr = value;
                    }
                }
                identifier = value;
            }
        }

        public imdkez Product
        {
            get => product;
            set
            {
                // A null product writes empty strings to both fields; otherwise rmrkat gets the
                // version parsed from viqwwt.FullName as an assembly name, or "" when that name
                // has no version.
                lock (syncRoot)
                {
                    foreach (var grouping in groupings.Values)
                    {
                        grouping.rmrkau = value?.viqwwv ?? "";
                        grouping.rmrkat = value != null ? new AssemblyName(value.viqwwt.FullName ?? "").Version?.ToString() ?? "" : "";
                    }
                }
                product = value;
            }
        }

        public TimeSpan Timeout
        {
            get => timeout;
            set
            {
                Logging.Log("Setting TimeOut to: " + $"{value.Seconds} seconds", ConsoleColor.DarkYellow);
                timeout = value;
            }
        }

        public decimal UploadInterval
        {
            get => uploadIntervalMs / (decimal)1000;
            // Seconds become milliseconds, so 2.5 gives 2500; the cast truncates, so 0.0015 gives
            // 1, and values above int.MaxValue / 1000 throw OverflowException.
            set
            {
                Logging.Log($"Updating upload interval to '{value}' seconds", ConsoleColor.DarkYellow);
                uploadIntervalMs = (int)(value * 1000);
                // Change resets both the due time and the period; before Start the timer is null,
                // so the new value only applies when StartIdleTimer creates it.
                idleTimer?.Change(uploadIntervalMs, uploadIntervalMs);
            }
        }

        public decimal ClearCacheInterval
        {
            get => clearCacheIntervalMs / (decimal)1000;
            set
            {
                Logging.Log($"Updating clear cache interval to '{value}' seconds", ConsoleColor.DarkYellow);
                clearCacheIntervalMs = (int)(value * 1000);
                // Same conversion as UploadInterval, applied to dumpTimer.
                dumpTimer?.Change(clearCacheIntervalMs, clearCacheIntervalMs);
            }
        }

        public string AllowedAssemblies
        {
            // Only letters, digits, commas and whitespace pass, so "Foo.Bar" throws. Names are
            // split on commas, trimmed and merged into the static array, so "Foo, Bar,,Foo" adds
            // Foo and Bar once each. All instances share the result.
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                    throw new ArgumentException("Assembly cannot be an empty or null.");

                if (value.Any(c => !char.IsLetterOrDigit(c) && !(c == ',') && !(char.IsWhiteSpace(c))))
                    throw new ArgumentException("Invalid assembly name.");

                var tokens = value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                                  .Select(s => s.Trim());

                var set = new HashSet<string>(allowedAssemblies ?? Array.Empty<string>());
                foreach (var item in tokens)
                {
                    set.Add(item);
                }
                allowedAssemblies = set.ToArray();
            }
        }

        public void Start(string identifier, imdkez product)
        {
            // Setting these first pushes the values into any groupings that already exist.
            Identifier = identifier;
            Product = product;
            Logging.Log("Starting Telemetry Manager. " +
                $"{product?.viqwwv} " +
                $"\nCleanseInterval: {UploadInterval} " +
                $"\nCleanseInterval: {ClearCacheInterval} " +
                $"\nTimeoutSettings: {Timeout.Seconds} ", ConsoleColor.DarkYellow);
            // The dump timer must exist before tracking starts, since Track returns early while
            // dumpTimer is null.
            StartDumpTimer();
            // Sends stored batches right away; the task is not awaited, so Start returns before
            // the upload finishes.
            SendPendingAsync();
            StartIdleTimer();
        }

        public void Stop()
        {
            // Timers are disposed and nulled before Flush so Track stops recording; a second Stop
            // is harmless because of the null checks.
            dumpTimer?.Dispose();
            dumpTimer = null;
            idleTimer?.Dispose();
            idleTimer = null;
            Flush();
        }

        public void Track(MethodBase method, params object[] args)
        {
            // Calls made before Start or after Stop are dropped.
            if (dumpTimer == null)
                return;

            var name = GetMethodName(method);
            var metadata = GetParameterMetadata(method, args);

            // The key is built outside the lock; only the dictionary lookup and insert are
            // guarded.
            var key = BuildKey(name, metadata);
            lock (syncRoot)
            {
                // A repeat key only increments the count and keeps the original entry and
                // metadata.
                if (groupings.TryGetValue(key, out imdkeq grouping))
                {
                    grouping.uahblf++;
                    return;
                }
                groupings.Add(key, new imdkeq(Identifier, name, Product, metadata));
            }
        }

        public string BuildKey(string name, Dictionary<string, object> metadata)
        {
            // With no metadata the key is just the method name, e.g. "NS.Type->Save".
            if (metadata == null || metadata.Count == 0)
                return name;

            // String values are kept and other values pass through Summarize, so {path: true,
            // mode: "Xlsx"} gives "NS.Type->Save; path:True; mode:Xlsx".
            var details = string.Join("; ", metadata.Select(kvp => $"{kvp.Key}:{(kvp.Value is string ? kvp.Value : Summarize(kvp.Value))}"));
            return $"{name}; {details}";
        }

        public int GetCount(string name, Dictionary<string, object> metadata = null)
        {
            // The key matches Track's only when metadata is built the same way, as
            // GetParameterMetadata does; unknown keys return 0.
            var key = BuildKey(name, metadata);
            lock (syncRoot)
            {
                if (groupings.TryGetValue(key, out imdkeq grouping))
                {
                    return grouping.uahblf;
                }

                return 0;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void StartDumpTimer()
        {
            if (dumpTimer == null)
            {
                dumpTimer = new Timer(OnDumpTimer, null, clearCacheIntervalMs, clearCacheIntervalMs);
            }
        }

        private void StartIdleTimer()
        {
            if (idleTimer == null)
            {
                idleTimer = new Timer(OnIdleTimeout, null, uploadIntervalMs, uploadIntervalMs);
            }
        }

        private static string GetMethodName(MethodBase method)
        {
            // Produces "Namespace.Type->Method".
            return $"{method.DeclaringType.FullName}->{method.Name}";
        }

        public Dictionary<string, object> GetParameterMetadata(MethodBase method, params object[] args)
        {
            var metadata = new Dictionary<string, object>();
            var parameters = method.GetParameters();
            for (int index = 0; index < parameters.Length; index++)
            {
                var parameter = parameters[index];
                // Arguments pair with parameters by position; a missing or null argument leaves
                // that parameter out of the metadata.
                var value = args != null && index < args.Length ? args[index] : null;
                var type = parameter.ParameterType;
                var name = parameter.Name;

                if (value != null)
                {
                    // When chqghb accepts the parameter type, its properties are merged at the top
                    // level under their serialized names, so a later parameter or property with
                    // the same name overwrites an earlier one.
                    if (chqghb(type))
                    {
                        MergeObjectMetadata(type, value, metadata, name);
                    }
                    else
                    {
                        metadata[name] = Summarize(value);
                    }
                }
            }

            return metadata;
        }

        private static void MergeObjectMetadata(Type type, object value, Dictionary<string, object> metadata, string name)
        {
            var objectMetadata = GetObjectMetadata(type, value, name);
            foreach (var kvp in objectMetadata)
            {
                metadata[kvp.Key] = kvp.Value;
            }
        }

        public static object Summarize(object value)
        {
            // Reduces each value to a bool or an enum name, so the metadata never holds raw
            // argument data.
            if (value == null)
                return false;

            // Strings fall into the IEnumerable case, so "" gives false and "x" gives true; any
            // other non-collection object gives true.
            return value switch
            {
                bool b       => b,
                System.Enum e       => e.ToString(),
                Array a     => a.Length > 0,
                IDictionary d => d.Count > 0,
                IEnumerable en => en.GetEnumerator().MoveNext(),
                _ => true
            };
        }

        public static Dictionary<string, object> GetObjectMetadata(Type type, object value, string name = null)
        {
            var metadata = new Dictionary<string, object>();
            if (value != null)
            {
                try
                {
                    // GetProperties returns public properties, static ones included, and each is
                    // read from value by reflection.
                    var properties = type.GetProperties();
                    for (int index = 0; index < properties.Length; index++)
                    {
                        var property = properties[index];
                        if (IsSerialized(property))
                        {
                            var summary = GetPropertySummary(property, value);
                            var propertyName = GetSerializedName(property);

                            metadata[propertyName] = summary;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logging.Log($"Issue while trying to stringify '" + type.FullName + "'.\nThe error occured: '" + ex.Message + "', " +
                        "ignoring it and continuing.", ConsoleColor.DarkYellow);
                    metadata = new Dictionary<string, object>();
                    metadata[name ?? type.Name] = true;
                }
            }

            return metadata;
        }

        private static bool IsSerialized(PropertyInfo property)
        {
            // A property is left out if it carries either the System.Text.Json or the Newtonsoft
            // ignore attribute.
            return property.GetCustomAttribute<JsonIgnoreAttribute>() == null &&
                property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;
        }

        private static string GetSerializedName(PropertyInfo property)
        {
            var jsonName = property.GetCustomAttribute<JsonPropertyNameAttribute>();
            var newtonsoftName = property.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();
            // Precedence: the System.Text.Json name, then the Newtonsoft PropertyName, then the
            // CLR property name.
            var name = jsonName?.Name ?? newtonsoftName?.PropertyName ?? property.Name;

            return name;
        }

        private static object GetPropertySummary(PropertyInfo property, object value)
        {
            if (value == null)
                return false;

            return Summarize(property.GetValue(value));
        }

        private void OnIdleTimeout(object state)
        {
            // Runs on a thread-pool thread every uploadIntervalMs.
            Logging.Log($"TelemetryManager: Idle timeout reached, starting data send...", ConsoleColor.DarkYellow);
            Flush();
        }
        
        private void OnDumpTimer(object state)
        {
            // The returned task is discarded; exceptions from SendAsync are already caught inside
            // it.
            SendPendingAsync();
        }

        private void Flush()
        {
            Logging.Log($"TelemetryManager: Checking what to send...", ConsoleColor.DarkYellow);
            // This check is outside the lock, so an empty dictionary returns without locking.
            if (groupings.Count <= 0)
            {
                return;
            }

            try
            {
                imdkfq batch;
                lock (syncRoot)
                {
                    // The groupings are copied and cleared inside one lock, so calls tracked
                    // afterwards go to the next batch; entries with a count of 0 or less are
                    // dropped.
                    batch = new imdkfq(Identifier, Product?.viqwwv, groupings.Values.Where(x => x.uahblf > 0).ToList());
                    groupings.Clear();
                }               

                // saioou and the size read run outside the lock; if either throws, the catch only
                // logs, and the cleared counts are not restored.
                batch.saioou();

                Logging.Log($"TelemetryManager: Writing to disk: size: {batch.fbxwed} mb", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logging.Log($"TelemetryManager: Issue while encoding... skipping...\n{ex.Message}", ConsoleColor.DarkYellow);
            }
        }

        private async Task SendPendingAsync()
        {
            Logging.Log($"TelemetryManager: Checking what to dump...", ConsoleColor.DarkYellow);
            // imdkeu<imdkfq>.saioor supplies the stored batches.
            var batches = imdkeu<imdkfq>.saioor();
            if (batches.Count <= 0)
            {
                return;
            }

            // Batches are sent one at a time; saiopb runs only after a successful send, so failed
            // batches stay stored for the next dumpTimer tick.
            foreach (imdkfq batch in batches.Where(x => x.xnopap != null))
            {
                if (await SendAsync(batch).ConfigureAwait(false))
                {
                    batch.saiopb();
                }
            }
        }

        private async Task<bool> SendAsync(imdkfq batch)
        {
            Logging.Log($"TelemetryManager: Trying to send '{batch.fbxwed}', picking up where i left it...", ConsoleColor.DarkYellow);
            if (batch.xnopap == null)
            {
                Logging.Log($"TelemetryManager: No data to send, skipping...", ConsoleColor.DarkYellow);
                // A null payload counts as sent.
                return true;
            }

            try
            {
                var payload = imdkep<imdkeq>.tgvybc(batch.xnopap, false);
                // Each send creates its own HttpClient with the current Timeout; when the timeout
                // expires, PostAsync throws and the catch below returns false.
                using (var httpClient = new HttpClient()
                {
                    Timeout = this.Timeout
                })
                {
                    var content = new StringContent(payload, Encoding.UTF8, "application/json");
                    var endpoint = Environment.GetEnvironmentVariable(EndpointVariable) ?? DefaultEndpoint;

                    var response = await httpClient.PostAsync(endpoint, content).ConfigureAwait(false);
                    Logging.Log("TelemetryManager: Response received, " + $"StatusCode: {response.StatusCode}", ConsoleColor.DarkYellow);
                    // Any non-2xx status returns false, so the batch is kept.
                    if (!response.IsSuccessStatusCode)
                    {
                        Logging.Log($"TelemetryManager: Failed to send, we'll try again later...", ConsoleColor.DarkYellow);
                        return false;
                    }

                    Logging.Log($"TelemetryManager: Batch sent!", ConsoleColor.DarkYellow);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The exception message goes through imdkdw.ncuqbb together with a dictionary
                // keyed by DefaultEndpoint before it is logged.
                var error = imdkdw.ncuqbb(ex.Message, new Dictionary<string, string>()
                {
                    { DefaultEndpoint, "system down?" }
                });
                Logging.Log($"TelemetryManager: Issue while sending, we'll try again later...\n{error}", ConsoleColor.DarkYellow);
                return false;
            }
        }
    }
}
