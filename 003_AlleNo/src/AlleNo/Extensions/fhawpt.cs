using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Collects and reports method usage telemetry.
    /// </summary>
    internal partial class fhawpt : IDisposable
    {
        private readonly object syncRoot = new object();
        private readonly Dictionary<string, fhawos> methodCounters = new Dictionary<string, fhawos>();

        private int uploadInterval = fhawrd.mftaav(1066); // Upload interval
        private int saveInterval = fhawrd.mftaav(1067); // Save interval

        private System.Threading.Timer uploadTimer;
        private System.Threading.Timer saveTimer;

        // Application identification
        private static string[] subscriptions;
        private static readonly HttpClient httpClient;
        private static readonly string endpointVariable;
        private static readonly string defaultEndpoint;

        private string applicationName;
        private fhawpe applicationInfo;

        /// <summary>
        /// Application name for tracking
        /// </summary>
        public string xwypjw
        {
            get => applicationName;
            set
            {
                lock (syncRoot)
                {
                    foreach (var config in methodCounters.Values)
                    {
                        config.xuvsxk = value;
                    }
                }
                applicationName = value;
            }
        }

        /// <summary>
        /// Application information for tracking
        /// </summary>
        public fhawpe xwypjx
        {
            get => applicationInfo;
            set
            {
                lock (syncRoot)
                {
                    foreach (var config in methodCounters.Values)
                    {
                        config.xuvsxj = value?.xwlbfq ?? "";
                        // The version is parsed from the assembly's full name. With null info,
                        // both fields become empty strings rather than null.
                        config.xuvsxi = value != null ? new AssemblyName(value.xwlbfo.FullName ?? "")?.Version?.ToString() ?? "" : "";
                    }
                }
                applicationInfo = value;
            }
        }

        /// <summary>
        /// Interval in minutes for saving data to disk.
        ///
        /// NOTE, this property is just for testing, not for public use
        /// </summary>
        public decimal xwypjy
        {
            get => (decimal)saveInterval / fhawrd.mftaav(1065);
            set
            {
                // The cast to int truncates any fractional part. Change resets both the due time
                // and the period, so the next save starts a full interval from now.
                saveInterval = (int)(value * fhawrd.mftaav(1065)); // Convert minutes to milliseconds
                if (saveTimer != null)
                {
                    saveTimer.Change(saveInterval, saveInterval);
                }
            }
        }

        /// <summary>
        /// Interval in minutes for uploading data to server.
        /// NOTE, this property is just for testing, not for public use
        /// </summary>
        public decimal xwypjz
        {
            get => (decimal)uploadInterval / fhawrd.mftaav(1065);
            set
            {
                // The cast to int truncates any fractional part. Change resets both the due time
                // and the period, so the next upload starts a full interval from now.
                uploadInterval = (int)(value * fhawrd.mftaav(1065)); // Convert minutes to milliseconds
                if (uploadTimer != null)
                {
                    uploadTimer.Change(uploadInterval, uploadInterval);
                }
            }
        }

        /// <summary>
        /// Adds separator-delimited subscription names to the tracked list.
        /// </summary>
        public string xwypka
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new ArgumentException(fhawrc.mftaas(20846));
                }

                // Check if the string contains at least one valid character (alphanumeric, '.', or whitespace)
                if (!value.Any(c => char.IsLetterOrDigit(c) || c == '.' || char.IsWhiteSpace(c)))
                {
                    throw new ArgumentException(fhawrc.mftaas(20661));
                }
                // Split by the separator, remove empty entries, and trim whitespace
                var allItems = value.Split(new[] { (char)fhawrd.mftaav(516) }, StringSplitOptions.RemoveEmptyEntries)
                                   .Select(s => s.Trim());

                // Get existing subscriptions and merge with new ones (no duplicates)
                var subscriptionSet = new HashSet<string>(subscriptions ?? Array.Empty<string>());

                // Add all new items to the set
                foreach (var item in allItems)
                {
                    subscriptionSet.Add(item);
                }

                // Convert back to array
                subscriptions = subscriptionSet.ToArray();
            }
        }

        /// <summary>
        /// Initializes and configures telemetry for application tracking and usage monitoring.
        /// </summary>
        /// <param name="name">Application name</param>
        /// <param name="info">Application information</param>
        public void khlivm(string name, fhawpe info)
        {
            xwypjw = name;
            xwypjx = info;
            // Batches left on disk by earlier runs are uploaded before the timers start. The task
            // is not awaited, so this runs in the background while initialisation carries on.
            UploadAllAsync();
            StartSaveTimer(); // Start with save timer (default is save frequency)
            StartUploadTimer(); // Start with upload timer (default is upload frequency)

        }

        /// <summary>
        /// Flushes all buffered telemetry data to disk immediately, ensuring no data loss.
        /// This method forces immediate persistence of any pending telemetry data that
        /// hasn't been saved yet due to auto-save intervals.
        /// </summary>
        public void khlivn()
        {
            // Recording stops as soon as the upload timer is gone, because khlivo returns early
            // while uploadTimer is null.
            if (uploadTimer != null)
            {
                uploadTimer.Dispose();
                uploadTimer = null;
            }
            if (saveTimer != null)
            {
                saveTimer.Dispose();
                saveTimer = null;
            }
            // The final save runs after both timers are released, so no new timer tick can start a
            // save alongside it.
            SaveToDisk();
        }

        /// <summary>
        /// Records method execution telemetry with fast symbol resolution.
        /// </summary>
        /// <param name="method">Method base for symbol resolution and execution tracking</param>
        /// <param name="args">Method arguments for context analysis</param>
        public void khlivo(MethodBase method, params object[] args)
        {
            // Skip everything when telemetry disabled
            if (uploadTimer == null) return;

            // Fast symbol resolution with minimal allocation
            var methodName = GetMethodName(method);

            // Extract arguments as dictionary for multi-argument analysis
            var arguments = khlivu(method, args);

            // Generate key that includes argument information
            var key = khlivp(methodName, arguments);

            // Fast increment with minimal lock time
            lock (syncRoot)
            {
                // The key holds the normalised argument values, so one method called with
                // different flags or option names gets a separate counter for each combination.
                if (methodCounters.TryGetValue(key, out var config))
                {
                    config.kufhtp = config.kufhtp + fhawrd.mftaav(1);
                }
                else
                {
                    // A new entry copies the current name and info. The xwypjw and xwypjx setters
                    // push later changes into existing entries, so all counters report the same
                    // application.
                    methodCounters.Add(key, new fhawos(xwypjw, methodName, xwypjx, arguments));
                }
            }
        }

        #region Dictionary Helper Methods

        /// <summary>
        /// Creates a unique key that includes argument information.
        /// </summary>
        public string khlivp(string methodName, Dictionary<string, object> arguments)
        {
            if (arguments == null || arguments.Count == 0)
                return methodName;

            // Pairs are joined in dictionary order. khlivu adds them in parameter order, so the
            // same call shape always produces the same key.
            var keyParams = string.Join(fhawrc.mftaas(20710),
                arguments.Select(kvp => string.Format(fhawrc.mftaas(22166), kvp.Key, kvp.Value is string ? kvp.Value : khlivx(kvp.Value))));

            return $"{methodName}{fhawrc.mftaas(20710)}{keyParams}";
        }

        /// <summary>
        /// Gets the count for a method with specific arguments.
        /// </summary>
        /// <param name="methodName">Method name</param>
        /// <param name="arguments">Method arguments (optional)</param>
        /// <returns>Current count for the method-argument combination, or 0 if not found</returns>
        public int khlivq(string methodName, Dictionary<string, object> arguments = null)
        {
            var key = khlivp(methodName, arguments);

            lock (syncRoot)
            {
                // Returns the count only for the exact key, so argument values must normalise the
                // same way as when they were recorded.
                return methodCounters.TryGetValue(key, out var config) ? config.kufhtp : fhawrd.mftaav(0);
            }
        }

        #endregion

        /// <summary>
        /// Disposes the telemetry tracker, flushing pending data to disk.
        /// </summary>
        public void Dispose()
        {
            khlivn();
        }

        /// <summary>
        /// Starts the timer that periodically uploads telemetry data.
        /// </summary>
        private void StartUploadTimer()
        {
            if (uploadTimer == null)
            {
                // The first tick fires after one full interval, not immediately; the startup
                // upload is handled in khlivm.
                uploadTimer = new System.Threading.Timer(OnUploadTimer, null, uploadInterval, uploadInterval);
            }
        }

        /// <summary>
        /// Starts the timer that periodically saves telemetry data to disk.
        /// </summary>
        private void StartSaveTimer()
        {
            if (saveTimer == null)
            {
                // The first save fires after one full interval. Calling this again while a timer
                // exists does nothing.
                saveTimer = new System.Threading.Timer(OnSaveTimer, null, saveInterval, saveInterval);
            }
        }

        /// <summary>
        /// Builds a method name with surrounding information as a context cues
        /// </summary>
        private static string GetMethodName(MethodBase method)
        {
            return $"{method.DeclaringType.FullName}{fhawrc.mftaas(20704)}{method.Name}";
        }

        /// <summary>
        /// Extracts method arguments as a dictionary for multi-argument tracking.
        /// </summary>
        /// <param name="method">Method information</param>
        /// <param name="args">Method arguments</param>
        /// <returns>Dictionary of argument name-value pairs</returns>
        public Dictionary<string, object> khlivu(MethodBase method, params object[] args)
        {
            var result = new Dictionary<string, object>();
            var parameters = method.GetParameters();

            for (int i = fhawrd.mftaav(0); i < parameters.Length; i += fhawrd.mftaav(1))
            {
                var param = parameters[i];
                var name = param.Name;
                // Arguments that are missing or null add no entry, so an omitted parameter does
                // not appear in the key.
                var value = args != null && i < args.Length ? args[i] : null;
                var type = param.ParameterType;

                if (value != null)
                {
                    // Types selected by khlivv are expanded into one entry per property instead of
                    // a single flag for the whole argument.
                    if (khlivv(type))
                    {
                        // Extract meaningful properties from complex objects
                        AddObjectArguments(type, value, result, name);
                    }
                    else
                    {
                        result[name] = khlivx(value);
                    }
                }
            }
            return result;
        }




        #region Object Argument Processing

        /// <summary>
        /// Handles complex objects by extracting meaningful arguments instead of serializing the whole object.
        /// </summary>
        /// <param name="type">The type being processed</param>
        /// <param name="instance">The actual object instance</param>
        /// <param name="arguments">Dictionary to add arguments to</param>
        /// <param name="baseName">Base argument name for the object</param>
        private static void AddObjectArguments(Type type, object instance, Dictionary<string, object> arguments, string baseName)
        {
            var objectArgs = khlivy(type, instance, baseName);
            foreach (var kvp in objectArgs)
            {
                // Property names are added without the parameter name as a prefix. A property with
                // the same name as a parameter, or as a property from another argument, overwrites
                // the earlier entry.
                arguments[kvp.Key] = kvp.Value;
            }
        }

        /// <summary>
        /// Reduces an argument value to a boolean or an enum name to protect user privacy.
        /// </summary>
        /// <param name="value">The argument value to normalize</param>
        /// <returns>Normalized value</returns>
        public static object khlivx(object value)
        {
            // Arm order matters. bool, Enum, Array and IDictionary are matched before the general
            // IEnumerable arm. Strings are IEnumerable, so a string becomes a non-empty flag and
            // its text is never kept.
            return value switch
            {
                null => (object)(fhawrd.mftaav(0) != 0),
                bool _ => value,
                Enum enumValue => enumValue.ToString(),
                Array array => array.Length > fhawrd.mftaav(0),
                IDictionary dictionary => dictionary.Count > fhawrd.mftaav(0),
                IEnumerable enumerable => enumerable.GetEnumerator().MoveNext(),
                _ => (object)(fhawrd.mftaav(1) != 0)
            };

        }

        /// <summary>
        /// Extracts meaningful telemetry arguments for any type using reflection.
        /// </summary>
        /// <param name="type">The type to process</param>
        /// <param name="instance">The object instance</param>
        /// <param name="baseName">Base name for arguments</param>
        /// <returns>Dictionary of meaningful arguments</returns>
        public static Dictionary<string, object> khlivy(Type type, object instance, string baseName = null)
        {
            var arguments = new Dictionary<string, object>();

            if (instance != null)
            {
                try
                {
                    // Only public properties are read. A getter that throws is handled per
                    // property in GetPropertyValue, so one bad property does not drop the others.
                    var properties = type.GetProperties();
                    for (var i = fhawrd.mftaav(0); i < properties.Length; i += fhawrd.mftaav(1))
                    {
                        var property = properties[i];
                        if (!IsIncluded(property))
                            continue;
                        var propertyName = GetJsonName(property);
                        var value = GetPropertyValue(property, instance);
                        arguments[propertyName] = value;
                    }
                }
                catch (Exception ex)
                {
                    // If reflecting over the type fails, every property collected so far is
                    // discarded and replaced by a single flag named after baseName, or after the
                    // type when baseName is null.
                    IronSoftware.Logger.Log(fhawrc.mftaas(20601) + type.FullName + fhawrc.mftaas(20548) + ex.Message + fhawrc.mftaas(22463), ConsoleColor.Yellow);
                    arguments = new Dictionary<string, object>
                    {
                        { baseName ?? type.Name, fhawrd.mftaav(1) != 0 }
                    };
                }
            }
            return arguments;
        }

        /// <summary>
        /// Determines if a property should be included in the exported value payload.
        /// </summary>
        /// <param name="property">The property information</param>
        /// <returns>True if property should be processed, false if ignored</returns>
        private static bool IsIncluded(PropertyInfo property)
        {
            // Properties hidden from either JSON serializer are also hidden from telemetry.
            return property.GetCustomAttribute<System.Text.Json.Serialization.JsonIgnoreAttribute>() == null &&
                   property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;
        }

        /// <summary>
        /// Gets the JSON name for a property, checking attributes for custom names.
        /// </summary>
        /// <param name="property">The property to analyze</param>
        /// <returns>The JSON-serialized name for the property</returns>
        private static string GetJsonName(PropertyInfo property)
        {
            var jsonPropertyAttr = property.GetCustomAttribute<JsonPropertyNameAttribute>();
            var jsonPropertyAttrLegacy = property.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();
            // The System.Text.Json name takes precedence over the Newtonsoft name, and the CLR
            // name is used only when neither attribute is present.
            return jsonPropertyAttr?.Name ?? jsonPropertyAttrLegacy?.PropertyName ?? property.Name;
        }

        /// <summary>
        /// Extracts the value of a property from an object instance.
        /// </summary>
        /// <param name="property">The property to read</param>
        /// <param name="instance">The object instance to read from</param>
        /// <returns>Normalized property value</returns>
        private static object GetPropertyValue(PropertyInfo property, object instance)
        {
            if (instance == null) return (object)(fhawrd.mftaav(0) != 0);
            try
            {
                var value = property.GetValue(instance);
                return khlivx(value);
            }
            catch
            {
                // Any exception thrown by the getter is reported as a flag instead of being passed
                // to the caller.
                return (object)(fhawrd.mftaav(0) != 0);
            }
        }

        #endregion

        /// <summary>
        /// Handles the saving timer callback to flush telemetry data to disk.
        /// </summary>
        /// <param name="state">Timer state (unused)</param>
        private void OnSaveTimer(object state)
        {
            SaveToDisk();

        }

        /// <summary>
        /// Handles the upload timer callback to send telemetry data to the telemetry endpoint.
        /// </summary>
        /// <param name="state">Timer state (unused)</param>
        private void OnUploadTimer(object state)
        {
            // This task is not awaited, so if an upload runs longer than the interval, ticks can
            // overlap.
            UploadAllAsync();
        }

        /// <summary>
        /// Flushes all pending telemetry data to disk.
        /// Called by the save timer and on disposal.
        /// </summary>
        private void SaveToDisk()
        {
            try
            {
                // This read is done without the lock and serves only as a quick early exit.
                if (methodCounters.Count == 0) return;

                // Quick snapshot and clear with minimal lock time
                fhawpw snapshot;
                lock (syncRoot)
                {
                    // Checked again under the lock because the check above reads the dictionary
                    // without it.
                    if (methodCounters.Count == 0) return;

                    // Fast copy of only non-zero values
                    var nonZeroValues = methodCounters.Values.Where(v => v.kufhtp > fhawrd.mftaav(0)).ToList();
                    if (nonZeroValues.Count == 0) return; // Nothing to save

                    snapshot = new fhawpw(xwypjw, xwypjx?.xwlbfq, nonZeroValues);
                    // Counters are cleared once the snapshot holds them, so each saved batch
                    // carries only the counts since the previous save. Later calls re-create their
                    // entries from scratch, taking the current name and info.
                    methodCounters.Clear(); // Fast!
                }

                // Fast file write outside lock
                snapshot.kvaiew();
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(fhawrc.mftaas(22457) + ex.Message + fhawrc.mftaas(22512), ConsoleColor.Yellow);
            }
        }
        /// <summary>
        /// Uploads all accumulated telemetry files to the telemetry endpoint and removes successfully uploaded files.
        /// </summary>
        private async Task UploadAllAsync()
        {
            var allTelemetryData = fhawoz<fhawpw>.kvaiet();
            if (allTelemetryData.Count == 0) return;

            IronSoftware.Logger.Log(fhawrc.mftaas(22174), ConsoleColor.Yellow);

            // Filter and process in one pass
            foreach (var data in allTelemetryData.Where(data => data.pkcqmx != null))
            {
                // A batch file is deleted only after its upload succeeds; failed batches stay on
                // disk and are retried on the next upload tick. Batches are sent one at a time, in
                // the order they were read.
                if (await UploadAsync(data).ConfigureAwait(fhawrd.mftaav(0) != 0)) data.kvaifd();
            }
        }

        /// <summary>
        /// Uploads data payload to the telemetry endpoint with support for PII reduction.
        /// </summary>
        /// <param name="data">Serializable telemetry data to upload</param>
        /// <returns>True if upload succeeded, false if failed</returns>
        private async Task<bool> UploadAsync(fhawpw data)
        {
            if (data.pkcqmx == null)
            {
                IronSoftware.Logger.Log(fhawrc.mftaas(22141), ConsoleColor.Yellow);
                return fhawrd.mftaav(1) != 0;
            }

            try
            {
                var jsonString = fhawor<fhawos>.bobdfr(data.pkcqmx, fhawrd.mftaav(0) != 0);
                var content = new StringContent(jsonString, Encoding.UTF8, fhawrc.mftaas(22083));
                // The environment variable is read on every upload, so changing it takes effect
                // without a restart; it falls back to the default only when it is unset.
                var endpoint = Environment.GetEnvironmentVariable(endpointVariable) ?? defaultEndpoint;
                var response = await httpClient.PostAsync(endpoint, content).ConfigureAwait(fhawrd.mftaav(0) != 0);
                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log(fhawrc.mftaas(21938), ConsoleColor.Yellow);
                    return fhawrd.mftaav(0) != 0;
                }
                return fhawrd.mftaav(1) != 0;
            }
            catch (Exception ex)
            {
                // The endpoint text is replaced in the exception message before it is logged.
                var message = fhawnv.dsbtjb(ex.Message, new Dictionary<string, string>() { { defaultEndpoint, fhawrc.mftaas(21902) } });
                IronSoftware.Logger.Log(fhawrc.mftaas(21989) + message + fhawrc.mftaas(21782), ConsoleColor.Yellow);
                return fhawrd.mftaav(0) != 0;
            }
        }

        public fhawpt()
        {

        }

        static fhawpt()
        {
            endpointVariable = fhawrc.mftaas(22502);
            defaultEndpoint = fhawrc.mftaas(22474);
            // A single client is shared by all instances, with a fixed timeout set here in the
            // static constructor.
            httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(fhawrd.mftaay(5)) };
            subscriptions = new[] { fhawrc.mftaas(22377) };
        }
    }
}
