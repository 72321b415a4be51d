/*
 * Counts calls to instrumented methods, keyed by method name plus a content-free summary of their
 * arguments, and periodically ships those counts to an HTTP endpoint. Track builds a key from the
 * declaring type, the method name and each argument reduced by Summarize, with complex arguments
 * expanded into their properties. It then increments or creates an InteractionRecord under
 * syncRoot. A flush timer moves the records into an InteractionBatch and saves it, while a send
 * timer loads saved batches from PendingStore, posts them as JSON and deletes each one the server
 * accepts. Start must run before Track records anything, and Stop or Dispose cancels both timers
 * and flushes what remains.
 */
namespace AlleNo.Extensions
{
    using System;
    using System.Data;
    using System.Net.Mail;
    using System.Collections.Generic;
    using System.Collections;
    using System.Reflection;
    using System.Linq;
    using System.Text.Json.Serialization;
    using System.Text;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Threading;
    using IronSoftware;
    using IronXL;
    using Newtonsoft.Json;
    using Microsoft.IO;
    internal partial class InteractionTracker : IDisposable
    {
        /// <summary>
        /// Name of the environment variable read on every send to override the endpoint.
        /// </summary>
        private static readonly string ServerUrlVariable;

        /// <summary>
        /// Endpoint used when that environment variable is unset.
        /// </summary>
        private static readonly string DefaultServerUrl;

        /// <summary>
        /// Non-null only between Start and Stop, so Track uses it as the running flag.
        /// </summary>
        private Timer sendTimer;

        private Timer flushTimer;

        private string clientId;

        private ProductInfo product;

        /// <summary>
        /// Static, so it is shared by all instances; it starts with the single entry "all" and only
        /// grows through the InteractionFilter setter.
        /// </summary>
        private static string[] interactionFilter;

        /// <summary>
        /// One client shared by all instances, with a five-second timeout per request.
        /// </summary>
        private static readonly HttpClient httpClient;

        public string ClientId
        {
            get
            {
                return this.clientId;
            }

            // Records already counted are rewritten under the lock, so they carry the new id at
            // the next flush.
            set
            {
                lock (this.syncRoot)
                {
                    foreach (InteractionRecord record in this.interactions.Values)
                    {
                        record.ClientId = value;
                    }
                }

                this.clientId = value;
            }
        }

        public ProductInfo Product
        {
            get
            {
                return this.product;
            }

            set
            {
                lock (this.syncRoot)
                {
                    foreach (InteractionRecord record in this.interactions.Values)
                    {
                        record.ProductName = value?.Name ?? "";
                        record.ProductVersion = value != null ? new System.Reflection.AssemblyName(value.Assembly.FullName ?? "").Version?.ToString() ?? "" : "";
                    }
                }

                this.product = value;
            }
        }

        public decimal FlushIntervalSeconds
        {
            get
            {
                return (decimal)this.flushIntervalMs / 1000;
            }

            set
            {
                // Seconds are truncated to whole milliseconds, so 1.5 becomes 1500 and 0.0004
                // becomes 0; a running timer is rescheduled at once, and a stopped one uses the
                // value on the next Start.
                this.flushIntervalMs = (int)(value * 1000);
                this.flushTimer?.Change(this.flushIntervalMs, this.flushIntervalMs);
            }
        }

        public decimal SendIntervalSeconds
        {
            get
            {
                return (decimal)this.sendIntervalMs / 1000;
            }

            set
            {
                // Same conversion as FlushIntervalSeconds; the new period only affects how often
                // saved batches are posted.
                this.sendIntervalMs = (int)(value * 1000);
                this.sendTimer?.Change(this.sendIntervalMs, this.sendIntervalMs);
            }
        }

        public string InteractionFilter
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new ArgumentException("Interaction filter cannot be empty");
                }

                // Only letters, digits, commas and whitespace pass, so "Open, Save" is accepted
                // while "Open;Save" throws.
                if (value.Any(character => !char.IsLetterOrDigit(character) && character != ',' && !char.IsWhiteSpace(character)))
                {
                    throw new ArgumentException("Interaction filter contains invalid characters. Use only letters, numbers, commas and spaces.");
                }

                // Entries are trimmed and merged into the existing set, so "Open, Save" after the
                // default leaves "all", "Open" and "Save"; duplicates collapse.
                var entries = value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(entry => entry.Trim());
                var filter = new HashSet<string>(interactionFilter ?? Array.Empty<string>());
                foreach (var entry in entries)
                {
                    filter.Add(entry);
                }

                interactionFilter = filter.ToArray();
            }
        }

        /// <summary>
        /// The id and product are set before the timers start, so new records and batches carry
        /// them. Batches saved by earlier runs are sent first, and that send runs in the
        /// background.
        /// </summary>
        public void Start(string clientId, ProductInfo product)
        {
            this.ClientId = clientId;
            this.Product = product;
            this.SendPendingAsync();
            this.StartFlushTimer();
            this.StartSendTimer();
        }

        /// <summary>
        /// Nulling sendTimer makes later Track calls no-ops; the final Flush saves whatever was
        /// counted up to that point.
        /// </summary>
        public void Stop()
        {
            this.sendTimer?.Dispose();
            this.sendTimer = null;
            this.flushTimer?.Dispose();
            this.flushTimer = null;
            this.Flush();
        }

        /// <summary>
        /// Two calls whose arguments summarize alike share one record. For Foo(string path) called
        /// with "a.txt" and then "b.txt", both give key "Ns.T.Foo|path:True", so the second call
        /// raises Count to 2.
        /// </summary>
        public void Track(MethodBase method, params object[] arguments)
        {
            if (this.sendTimer == null)
            {
                return;
            }

            var methodName = GetMethodName(method);
            var parameters = this.GetParameterValues(method, arguments);
            var key = this.BuildKey(methodName, parameters);
            lock (this.syncRoot)
            {
                if (this.interactions.TryGetValue(key, out var record))
                {
                    record.Count++;
                }
                else
                {
                    this.interactions.Add(key, new InteractionRecord(this.ClientId, methodName, this.Product, parameters));
                }
            }
        }

        /// <summary>
        /// Joins "name:value" pairs with "|" after the method name. String values such as enum
        /// names go in verbatim and others go through Summarize. For example, {mode:"Fast",
        /// items:True} on N.T.M gives "N.T.M|mode:Fast|items:True".
        /// </summary>
        public string BuildKey(string methodName, Dictionary<string, object> parameters)
        {
            if (parameters == null || parameters.Count == 0)
            {
                return methodName;
            }

            var parameterText = string.Join("|", parameters.Select(parameter => $"{parameter.Key}:{(parameter.Value is string ? parameter.Value : Summarize(parameter.Value))}"));
            return $"{methodName}|{parameterText}";
        }

        /// <summary>
        /// Parameters must be in the summarized shape Track produces, for example from
        /// GetParameterValues, or the key will not match and 0 is returned.
        /// </summary>
        public int GetCount(string methodName, Dictionary<string, object> parameters = null)
        {
            var key = this.BuildKey(methodName, parameters);
            lock (this.syncRoot)
            {
                return this.interactions.TryGetValue(key, out var record) ? record.Count : 0;
            }
        }

        public void Dispose()
        {
            this.Stop();
        }

        private void StartSendTimer()
        {
            if (this.sendTimer == null)
            {
                // The first tick comes after one full interval, and the timer is created only
                // while none exists.
                this.sendTimer = new Timer(this.OnSendTimer, null, this.sendIntervalMs, this.sendIntervalMs);
            }
        }

        private void StartFlushTimer()
        {
            if (this.flushTimer == null)
            {
                this.flushTimer = new Timer(this.OnFlushTimer, null, this.flushIntervalMs, this.flushIntervalMs);
            }
        }

        private static string GetMethodName(MethodBase method)
        {
            // The full type name keeps same-named methods of different types apart.
            return method.DeclaringType.FullName + "." + method.Name;
        }

        /// <summary>
        /// Arguments are matched to parameters by position, and missing or null ones are skipped
        /// rather than recorded. Complex-typed parameters are flattened into their properties, so
        /// their keys come from property names rather than the parameter name.
        /// </summary>
        public Dictionary<string, object> GetParameterValues(MethodBase method, params object[] arguments)
        {
            var values = new Dictionary<string, object>();
            var parameters = method.GetParameters();

            for (int i = 0; i < parameters.Length; i++)
            {
                var parameter = parameters[i];
                var parameterType = parameter.ParameterType;
                string parameterName = parameter.Name;

                object argument =
                    arguments != null && i < arguments.Length
                        ? arguments[i]
                        : null;

                if (argument == null)
                    continue;

                if (IsComplexType(parameterType))
                {
                    AddProperties(parameterType, argument, values, parameterName);
                }
                else
                {
                    values[parameterName] = Summarize(argument);
                }
            }

            return values;
        }

        private static void AddProperties(Type type, object instance, Dictionary<string, object> values, string parameterName)
        {
            var properties = GetPropertyValues(type, instance, parameterName);
            foreach (var property in properties)
            {
                values[property.Key] = property.Value;
            }
        }

        /// <summary>
        /// Reduces a value to something without its content: bools pass through, enums become their
        /// name, collections become whether they are non-empty, and anything else becomes true.
        /// Check order matters: strings are IEnumerable, so "" gives false and "abc" gives true,
        /// and IDictionary is tested before IEnumerable so Count is used.
        /// </summary>
        public static object Summarize(object value)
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
                // Only one step is taken, so a lazy sequence is never fully enumerated.
                return enumerable.GetEnumerator().MoveNext();
            }

            return true;
        }

        /// <summary>
        /// Each public property not marked with either JsonIgnore attribute is read and summarized
        /// under its JSON name. If listing or reading any property throws, the partial result is
        /// replaced by one entry set to true, named after the parameter or, failing that, the type.
        /// A null instance yields an empty dictionary.
        /// </summary>
        public static Dictionary<string, object> GetPropertyValues(Type type, object instance, string parameterName = null)
        {
            var values = new Dictionary<string, object>();
            if (instance != null)
            {
                try
                {
                    foreach (var property in type.GetProperties())
                    {
                        if (!IsIncluded(property))
                        {
                            continue;
                        }

                        var name = GetPropertyName(property);
                        var value = GetPropertyValue(property, instance);
                        values[name] = value;
                    }
                }
                catch (Exception exception)
                {
                    Logger.Log("Warning: Could not list properties for type '" + type.FullName + "' - " + exception.Message + "; Storing as true instead.", ConsoleColor.Red);
                    values = new Dictionary<string, object>
                    {
                        [parameterName ?? type.Name] = true
                    };
                }
            }

            return values;
        }

        private static bool IsIncluded(PropertyInfo property)
        {
            return property.GetCustomAttribute<System.Text.Json.Serialization.JsonIgnoreAttribute>() == null 
                   && property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;
        }

        private static string GetPropertyName(PropertyInfo property)
        {
            var jsonPropertyName = property.GetCustomAttribute<JsonPropertyNameAttribute>();
            var jsonProperty = property.GetCustomAttribute<JsonPropertyAttribute>();
            // Precedence is the System.Text.Json name, then the Newtonsoft name, then the declared
            // name.
            return jsonPropertyName?.Name ?? jsonProperty?.PropertyName ?? property.Name;
        }

        private static object GetPropertyValue(PropertyInfo property, object instance)
        {
            return instance == null ? false : (object)Summarize(property.GetValue(instance));
        }

        private void OnFlushTimer(object state)
        {
            this.Flush();
        }

        private void OnSendTimer(object state)
        {
            this.SendPendingAsync();
        }

        /// <summary>
        /// Records are snapshotted and cleared under the lock, so counting restarts from nothing,
        /// while saving runs outside the lock so Track is not held up by storage. Records with a
        /// zero count are left out of the batch.
        /// </summary>
        private void Flush()
        {
            if (this.interactions.Count == 0)
            {
                return;
            }

            try
            {
                InteractionBatch batch;
                lock (this.syncRoot)
                {
                    batch = new InteractionBatch(this.ClientId, this.product?.Name, this.interactions.Values.Where(record => record.Count > 0).ToList());
                    this.interactions.Clear();
                }

                batch.Save();
            }
            catch (Exception exception)
            {
                Logger.Log("Interaction server error: " + exception.Message + "\n", ConsoleColor.Red);
            }
        }

        /// <summary>
        /// Batches are sent one at a time in load order. Each is deleted only after SendAsync
        /// reports success, so failed ones stay stored for the next tick or Start. Batches with
        /// null interactions are skipped.
        /// </summary>
        private async Task SendPendingAsync()
        {
            List<InteractionBatch> pending = PendingStore<InteractionBatch>.LoadAll();
            if (pending.Count == 0)
            {
                return;
            }

            Logger.Log("Sending pending interactions", ConsoleColor.Red);
            foreach (var batch in pending.Where(item => item.Interactions != null))
            {
                bool sent = await this.SendAsync(batch).ConfigureAwait(false);
                if (sent)
                {
                    batch.Delete();
                }
            }
        }

        /// <summary>
        /// Returns true for a batch with no interactions, which lets a caller delete it. It returns
        /// false on a non-success status or any exception, which keeps the batch. The endpoint is
        /// re-read from the environment on each call, so changing the variable takes effect without
        /// a restart.
        /// </summary>
        private async Task<bool> SendAsync(InteractionBatch batch)
        {
            if (batch.Interactions == null)
            {
                Logger.Log("Error: Interaction data is null", ConsoleColor.Red);
                return true;
            }
            try
            {
                var json = JsonHelper<InteractionRecord>.Serialize(batch.Interactions, false);
                var content = new StringContent(json, Encoding.UTF8, "application/json");
                var serverUrl = Environment.GetEnvironmentVariable(ServerUrlVariable) ?? DefaultServerUrl;
                var response = await httpClient.PostAsync(serverUrl, content).ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Log("Warning: Interaction server returned non-success status code", ConsoleColor.Red);
                    return false;
                }

                return true;
            }
            catch (Exception exception)
            {
                // The hint map ties the default endpoint to a host name for the diagnostic text.
                var message = DiagnosticHttpClient.FormatExceptionWithHints(exception.Message, new Dictionary<string, string>
                {
                    [DefaultServerUrl] = "iamptimize.com"
                });
                Logger.Log("Error: Failed to send interaction - " + message + " Set env var 'IamOptimize_Analytics_URL' to change server.", ConsoleColor.Red);
                return false;
            }
        }

        /// <summary>
        /// Guards interactions and the fields of the records it holds.
        /// </summary>
        private readonly object syncRoot = new object();

        /// <summary>
        /// Maps each key from BuildKey to its running record.
        /// </summary>
        private readonly Dictionary<string, InteractionRecord> interactions = new Dictionary<string, InteractionRecord>();

        /// <summary>
        /// Both intervals default to 30 seconds.
        /// </summary>
        private int sendIntervalMs = 30000;

        private int flushIntervalMs = 30000;

        public InteractionTracker()
        {
        }

        /// <summary>
        /// Runs once before first use, so the shared client and defaults exist before any instance
        /// sends.
        /// </summary>
        static InteractionTracker()
        {
            ServerUrlVariable = "IamOptimize_Analytics_URL";
            DefaultServerUrl = "https://api.amptimize.com/interactions";
            httpClient = new HttpClient
            {
                Timeout = TimeSpan.FromSeconds(5)
            };
            interactionFilter = new string[1]
            {
                "all"
            };
        }
    }
}
