using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Reflection;
using System.Net.Http;
using System.Runtime.InteropServices;

using System.Text.Json;
using Newtonsoft.Json;
using IronSoftware.Drawing;

namespace AlleNo.Extensions
{
    internal partial class EngineTelemetryClient : IDisposable
    {
        private readonly object syncRoot = new object();
        private readonly Dictionary<string, kqbkdk> entries = new Dictionary<string, kqbkdk>();
        private int uploadIntervalMs = 1066;
        private int aggregateIntervalMs = 1067;
        private static readonly string TelemetryUrlVariable = "ENGINE_TELEMETRY_URL";
        private static readonly string DefaultTelemetryUrl = "https://iron-engine-telemetry-app.victoriousocean-f34a40bb.shilohnorrie4.workers.dev/ingest";
        private static string[] contexts = new string[] { "ironpdf" };
        private Timer uploadTimer;
        private Timer aggregateTimer;
        // Set to 1 while UploadAsync is running so overlapping ticks do not send the same batches
        private int uploading;
        private string identifier;
        private kqbkdw product;
        private static readonly HttpClient httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };

        public string Identifier
        {
            get => identifier;
            set
            {
                lock (syncRoot)
                {
                    foreach (var entry in entries.Values)
                    {
                        entry.voajsu = value;
                    }
                    identifier = value;
                }
            }
        }

        public kqbkdw Product
        {
            get => product;
            set
            {
                lock (syncRoot)
                {
                    foreach (var entry in entries.Values)
                    {
                        entry.voajst = value?.xsxhmm ?? "";
                        entry.voajss = value != null
                            ? new AssemblyName(value.xsxhmk.FullName ?? "").Version?.ToString() ?? ""
                            : "";
                    }
                    product = value;
                }
            }
        }

        public decimal AggregateInterval
        {
            get => (decimal)aggregateIntervalMs / 1000;
            set
            {
                aggregateIntervalMs = (int)(value * 1000);
                aggregateTimer?.Change(aggregateIntervalMs, aggregateIntervalMs);
            }
        }

        public decimal UploadInterval
        {
            get => (decimal)uploadIntervalMs / 1000;
            set
            {
                uploadIntervalMs = (int)(value * 1000);
                uploadTimer?.Change(uploadIntervalMs, uploadIntervalMs);
            }
        }

        public string Context
        {
            set
            {
                if(string.IsNullOrWhiteSpace(value))
                {
                    throw new ArgumentException("The `context` cannot be null or empty");
                }
                if(value.Any(ch => !char.IsLetterOrDigit(ch) && ch != '.' && !char.IsWhiteSpace(ch)))
                {
                    throw new ArgumentException("The `context` sub property must only contain alphanumeric characters, periods (.) or whitespace characters.");
                }
                var parts = value.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries).Select(part => part.Trim());
                var merged = new HashSet<string>(contexts ?? Array.Empty<string>());
                foreach (var part in parts)
                {
                    merged.Add(part);
                }
                EngineTelemetryClient.contexts = merged.ToArray();
            }
        }

        public void Start(string identifier, kqbkdw product)
        {
            Identifier = identifier;
            Product = product;
            UploadAsync();
            StartAggregateTimer();
            StartUploadTimer();
        }

        public void Stop()
        {
            if (uploadTimer != null)
            {
                uploadTimer.Dispose();
                uploadTimer = null;
            }
            if (aggregateTimer != null)
            {
                aggregateTimer.Dispose();
                aggregateTimer = null;
            }
            Aggregate();
        }

        public void Track(MethodBase method, params object[] arguments)
        {
            if (uploadTimer == null)
                return;
            var methodName = GetMethodName(method);
            var parameterValues = GetParameterValues(method, arguments);
            var key = BuildKey(methodName, parameterValues);
            lock (syncRoot)
            {
                if (entries.TryGetValue(key, out var entry))
                {
                    entry.reuicm++;
                    return;
                }
                entries.Add(key, new kqbkdk(Identifier, methodName, Product, parameterValues));
            }
        }

        public string BuildKey(string methodName, Dictionary<string, object> parameterValues)
        {
            if (parameterValues == null || parameterValues.Count == 0)
                return methodName;
            var separator = ", ";
            var joined = string.Join(separator, parameterValues.Select(pair => $"{pair.Key}: {(pair.Value is string ? pair.Value : MaskValue(pair.Value))}"));
            return methodName + ", " + joined;
        }

        public int GetCount(string methodName, Dictionary<string, object> parameterValues = null)
        {
            var key = BuildKey(methodName, parameterValues);
            lock (syncRoot)
            {
                if (entries.TryGetValue(key, out var entry))
                {
                    return entry.reuicm;
                }
            }
            return 0;
        }

        public void Dispose()
        {
            Stop();
        }

        private void StartUploadTimer()
        {
            if (uploadTimer == null)
            {
                uploadTimer = new Timer(OnUploadTimer, null, uploadIntervalMs, uploadIntervalMs);
            }
        }

        private void StartAggregateTimer()
        {
            if (aggregateTimer == null)
            {
                aggregateTimer = new Timer(OnAggregateTimer, null, aggregateIntervalMs, aggregateIntervalMs);
            }
        }

        private static string GetMethodName(MethodBase method)
        {
            return method.DeclaringType!.FullName + "." + method.Name;
        }

        public Dictionary<string, object> GetParameterValues(MethodBase method, params object[] arguments)
        {
            var values = new Dictionary<string, object>();
            var parameters = method.GetParameters();
            for (var index = 0; index < parameters.Length; index++)
            {
                var parameter = parameters[index];
                var parameterType = parameter.ParameterType;
                var parameterName = parameter.Name;
                object argument;
                if (arguments == null || index >= arguments.Length)
                {
                    argument = null;
                }
                else
                {
                    argument = arguments[index];
                }

                if (argument == null)
                    continue;
                if (apvdoa(parameterType))
                {
                    AddObjectProperties(parameterType, argument, values, parameterName);
                }
                else
                {
                    values[parameterName] = MaskValue(argument);
                }
            }
            return values;
        }

        private static void AddObjectProperties(Type type, object instance, Dictionary<string, object> target, string parameterName)
        {
            var properties = GetPropertyValues(type, instance, parameterName);
            foreach (var pair in properties)
            {
                target[pair.Key] = pair.Value;
            }
        }

        public static object MaskValue(object value)
        {
            if (value == null)
            {
                return false;
            }

            return value switch
            {
                bool => value,
                Enum enumValue => enumValue.ToString(),
                Array array => array.Length > 0,
                IDictionary dictionary => dictionary.Count > 0,
                IEnumerable enumerable => enumerable.GetEnumerator().MoveNext(),
                _ => true
            };
        }

        public static Dictionary<string, object> GetPropertyValues(Type type, object instance, string parameterName = null)
        {
            var values = new Dictionary<string, object>();
            if (instance != null)
                try
                {
                    var properties = type.GetProperties();
                    for (var index = 0; index < properties.Length; index++)
                    {
                        var property = properties[index];
                        if (!IsIncluded(property))
                            continue;
                        var propertyName = GetPropertyName(property);
                        var propertyValue = GetMaskedPropertyValue(property, instance);
                        values[propertyName] = propertyValue;
                    }
                }
                catch (Exception exception)
                {
                    IronSoftware.Logger.Log("Not logged. There was an error reflecting over object type" + type.FullName + " " + exception.Message + ". Data.Null is masked", ConsoleColor.Cyan);
                    values = new Dictionary<string, object>();
                    values[parameterName ?? type.Name] = true;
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
            var jsonName = property.GetCustomAttribute<System.Text.Json.Serialization.JsonPropertyNameAttribute>();
            var newtonsoftName = property.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();
            return jsonName?.Name ?? newtonsoftName?.PropertyName ?? property.Name;
        }

        private static object GetMaskedPropertyValue(PropertyInfo property, object instance)
        {
            if (instance == null)
            {
                return false;
            }

            return MaskValue(property.GetValue(instance));
        }

        private void OnAggregateTimer(object state)
        {
            Aggregate();
        }

        private void OnUploadTimer(object state)
        {
            UploadAsync();
        }

        private void Aggregate()
        {
            if (entries.Count == 0)
                return;
            try
            {
                kqbkeo batch;
                lock (syncRoot)
                {
                    batch = new kqbkeo(Identifier, Product?.xsxhmm, entries.Values.Where(entry => entry.reuicm > 0).ToList());
                    entries.Clear();
                }
                batch.iyyvih();
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("An error occurred when trying to aggregate the engine telemetry: " + ex.Message + "." , ConsoleColor.Cyan);
            }
        }

        private async Task UploadAsync()
        {
            if (Interlocked.CompareExchange(ref uploading, 1, 0) != 0)
                return;
            try
            {
                var batches = kqbkdr<kqbkeo>.iyyvie();
                if (batches.Count == 0)
                    return;

                IronSoftware.Logger.Log("Uploading engine telemetry.", ConsoleColor.Cyan);
                foreach (var batch in batches.Where(pending => pending.eaewpe != null))
                {
                    if (await SendAsync(batch).ConfigureAwait(false))
                    {
                        batch.iyyvio();
                    }
                }
            }
            finally
            {
                Interlocked.Exchange(ref uploading, 0);
            }
        }

        private async Task<bool> SendAsync(kqbkeo batch)
        {
            if (batch.eaewpe == null)
        {
                IronSoftware.Logger.Log("Not logged. Performance is not enabled for this run. Performance data", ConsoleColor.Cyan);
                return true;
            }
            try
            {
                var json = kqbkdj<kqbkdk>.xwsbhf(batch.eaewpe, false);
                var content = new StringContent(json, Encoding.UTF8, "application/json");

                var url = Environment.GetEnvironmentVariable(EngineTelemetryClient.TelemetryUrlVariable) ?? EngineTelemetryClient.DefaultTelemetryUrl;

                var response = await EngineTelemetryClient.httpClient.PostAsync(url, content).ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log("Not logged. There was an issue when trying to send the telemetry data to the server. Performance data", ConsoleColor.Cyan);
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                var message = kqbkco.lrhdkk(exception.Message, new Dictionary<string, string> { { EngineTelemetryClient.DefaultTelemetryUrl, "OPTIMIZE-DATA-SENDING-FAILED" } });
                IronSoftware.Logger.Log("The was an error sending telemetry data to the server: " + message + ".", ConsoleColor.Cyan);

                return false;
            }
        }
    }
}
