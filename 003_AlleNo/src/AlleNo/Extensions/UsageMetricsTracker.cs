using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace AlleNo.Extensions;

/// <summary>
/// Tracks method invocations and sends the collected usage records to a collection endpoint.
/// </summary>
internal partial class UsageMetricsTracker : IDisposable
{
    private static readonly string WebhookUrlVariable = "WEBHOOK_URL";
    private static readonly string DefaultWebhookUrl = "https://telemetry.example/webhook/test";
    private readonly object _syncRoot = new();
    private readonly Dictionary<string, InvocationRecord> _records = [];
    private System.Threading.Timer _sendTimer;
    private System.Threading.Timer _flushTimer;

    // Set to 1 while SendPendingAsync is running so overlapping ticks do not send the same batches
    private int _sending;
    private int _sendIntervalMs = 10 * 1000;
    private int _flushIntervalMs = 10 * 1000;
    private string _productDomain;
    private ProductDetails _product;
    private TimeSpan _sendTimeout = TimeSpan.FromSeconds(30);

    /// <summary>
    /// Gets or sets the product domain for the server side connection.
    /// </summary>
    public string ProductDomain
    {
        get => _productDomain;
        set
        {
            lock (_syncRoot)
            {
                foreach (InvocationRecord record in _records.Values)
                {
                    // Existing buffered records are updated too, so records already waiting are
                    // sent with the new domain.
                    record.ProductDomain = value;
                }
            }

            _productDomain = value;
        }
    }

    /// <summary>
    /// Gets or sets the product details for the server side connection.
    /// </summary>
    public ProductDetails Product
    {
        get => _product;
        set
        {
            lock (_syncRoot)
            {
                foreach (InvocationRecord record in _records.Values)
                {
                    record.ProductName = value?.Name ?? "";
                    // The version comes from the product assembly's full name; a missing name or
                    // version yields an empty string.
                    record.ProductVersion = value != null ? new AssemblyName(value.Assembly.FullName ?? "").Version?.ToString() ?? "" : "";
                }
            }

            _product = value;
        }
    }

    /// <summary>
    /// Gets or sets the timeout for sending a batch.
    /// </summary>
    public TimeSpan SendTimeout
    {
        get => _sendTimeout;
        set
        {
            IronSoftware.Logger.Log($"IPI send async timeout = {value.TotalSeconds}sec", ConsoleColor.Cyan);
            _sendTimeout = value;
        }
    }

    /// <summary>
    /// Gets or sets the delay from invocation start/end until it is queued for send
    /// </summary>
    public decimal FlushInterval
    {
        get => _flushIntervalMs / 1_000m;
        set
        {
            IronSoftware.Logger.Log($"IPI send async interval after invocation = {value}sec", ConsoleColor.Cyan);
            // Seconds are converted to milliseconds and truncated, e.g. 2.5 gives 2500; a running
            // timer takes the new period at once.
            _flushIntervalMs = (int)(value * 1_000);
            _flushTimer?.Change(_flushIntervalMs, _flushIntervalMs);
        }
    }

    /// <summary>
    /// Gets or sets the queue send interval.
    /// </summary>
    public decimal SendInterval
    {
        get => _sendIntervalMs / 1_000m;
        set
        {
            IronSoftware.Logger.Log($"IPI send async interval batch send = {value}sec", ConsoleColor.Cyan);
            // Same conversion as FlushInterval, e.g. 0.25 gives 250 ms.
            _sendIntervalMs = (int)(value * 1_000);
            _sendTimer?.Change(_sendIntervalMs, _sendIntervalMs);
        }
    }

    /// <summary>
    /// Sets the webhook URLs for the server side connection, as a comma separated list.
    /// </summary>
    public string WebhookUrls
    {
        set
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                throw new ArgumentException("[IPI] Invalid Webhook URL");
            }

            // Control characters are not accepted.
            if (value.Any(c => char.IsControl(c)))
            {
                throw new ArgumentException("[IPI] Webhook URL contains invalid characters");
            }

            IEnumerable<string> urlPropertyValues = value.Split([','], StringSplitOptions.RemoveEmptyEntries).Select(url => url.Trim());
            // New URLs are merged with those already set and duplicates removed; setting never
            // removes a URL.
            HashSet<string> mergedUrls = new(_webhookUrls ?? Array.Empty<string>());
            foreach (string url in urlPropertyValues)
            {
                mergedUrls.Add(url);
            }

            _webhookUrls = mergedUrls.ToArray();
        }
    }

    /// <summary>
    /// Initializes metrics tracking with the specified product domain and product configuration.
    /// </summary>
    /// <param name="productDomain">The product domain for the server side connection.</param>
    /// <param name="productDetails">The product information for tracking.</param>
    public void Initialize(string productDomain, ProductDetails productDetails)
    {
        ProductDomain = productDomain;
        Product = productDetails;
        IronSoftware.Logger.Log("[IPI] Initialized Usage Metrics - " + "URL: " + productDetails?.Name + " Queue Interval: " + $"{FlushInterval}sec " + $"After: {SendInterval}sec " + $"Send async timeout: {SendTimeout.TotalSeconds}sec " + "Analytics: ", ConsoleColor.Cyan);
        // Batches left in the queue from earlier runs are sent once at startup without waiting for
        // the first send tick; the task is not awaited.
        _ = SendPendingAsync();
        StartSendTimer();
        StartFlushTimer();
    }

    /// <summary>
    /// Tracks a method invocation with optional parameters.
    /// </summary>
    /// <param name="method">The method being invoked.</param>
    /// <param name="parameters">Optional parameters passed to the method.</param>
    public void TrackInvocation(MethodBase method, params object[] parameters)
    {
        // Calls made before Initialize starts the send timer, or after Stop clears it, are dropped
        // rather than buffered.
        if (_sendTimer == null)
        {
            return;
        }

        string methodName = GetMethodName(method);
        Dictionary<string, object> parameterValues = ExtractParameters(method, parameters);
        string key = CombineKey(methodName, parameterValues);
        lock (_syncRoot)
        {
            // Repeated calls with the same method and summarized arguments share one record; only
            // its count grows, so the stored parameter summary is the one from the first call.
            if (_records.TryGetValue(key, out InvocationRecord record))
            {
                InvocationRecord existing = record;
                int count = existing.InvokeCount;
                existing.InvokeCount = count + 1;
                return;
            }
            else
            {
                _records.Add(key, new InvocationRecord(ProductDomain, methodName, Product, parameterValues));
            }
        }
    }

    /// <summary>
    /// Combines a method name with its parameters to create a unique identifier.
    /// </summary>
    /// <param name="methodName">The fully qualified method name with type</param>
    /// <param name="parameters">The parameters to include</param>
    /// <returns>A unique string combining the method name and parameters</returns>
    public string CombineKey(string methodName, Dictionary<string, object> parameters)
    {
        // With no parameters the key is just the method name, so GetInvokeCount with null or an
        // empty dictionary finds parameterless records.
        if (parameters == null || parameters.Count == 0)
        {
            return methodName;
        }

        string separator = ", ";
        IEnumerable<KeyValuePair<string, object>> pairs = parameters;
        // Values other than already-summarized strings are summarized again here, so a key holds
        // only flags and enum names, e.g. "Ns.Type.Save, path=True, overwrite=False".
        Func<KeyValuePair<string, object>, string> format = pair => $"{pair.Key}={(pair.Value is string ? pair.Value : SummarizeValue(pair.Value))}";
        string joined = string.Join(separator, pairs.Select(format));
        string combined = methodName + ", " + joined;
        return combined;
    }

    /// <summary>
    /// Retrieves the invoke count for a specific method and its parameters.
    /// </summary>
    /// <param name="methodName">The name of the method to check.</param>
    /// <param name="parameters">Optional parameters used in the method call.</param>
    /// <returns>The number of times the method has been called with the specified parameters, or 0 if not found.</returns>
    public int GetInvokeCount(string methodName, Dictionary<string, object> parameters = null)
    {
        string key = CombineKey(methodName, parameters);
        lock (_syncRoot)
        {
            return _records.TryGetValue(key, out InvocationRecord record) ? record.InvokeCount : 0;
        }
    }

    /// <summary>
    /// Disposes of the tracking timer and releases any resources used.
    /// </summary>
    public void Dispose() => Stop();

    /// <summary>
    /// Disposes of the tracking timer and releases any resources used.
    /// </summary>
    public void Stop()
    {
        // Timers are cleared before the final flush so TrackInvocation stops accepting calls;
        // anything still buffered is queued, but not sent here.
        _sendTimer?.Dispose();
        _sendTimer = null;
        _flushTimer?.Dispose();
        _flushTimer = null;
        FlushRecords();
    }

    /// <summary>
    /// Starts the timer for sending tracking data to the collection endpoint.
    /// </summary>
    private void StartSendTimer()
    {
        // The null-coalescing assignment keeps a second Initialize from creating another timer.
        _sendTimer ??= new System.Threading.Timer(OnSendTimer, null, _sendIntervalMs, _sendIntervalMs);
    }

    /// <summary>
    /// Starts a background timer to send tracking data with specified intervals.
    /// </summary>
    private void StartFlushTimer()
    {
        _flushTimer ??= new System.Threading.Timer(OnFlushTimer, null, _flushIntervalMs, _flushIntervalMs);
    }

    /// <summary>
    /// Creates a unique identifier by combining a class name with its method name.
    /// </summary>
    /// <param name="method">The MethodInfo instance</param>
    /// <returns>A string combining the class name and method name with a dot separator</returns>
    private static string GetMethodName(MethodBase method)
    {
        // DeclaringType is null for global module methods, which would throw here.
        return method.DeclaringType.FullName + "." + method.Name;
    }

    /// <summary>
    /// Extracts parameter values from a MethodInfo into a dictionary.
    /// </summary>
    public Dictionary<string, object> ExtractParameters(MethodBase method, params object[] parameters)
    {
        Dictionary<string, object> result = [];
        for (int i = 0; i < method.GetParameters().Length; i++)
        {
            ParameterInfo parameter = method.GetParameters()[i];
            string parameterName = parameter.Name;
            Type parameterType = parameter.ParameterType;
            // A missing trailing argument is treated as null and skipped, so omitted and null
            // arguments both leave no entry.
            object value = parameters != null && i < parameters.Length ? parameters[i] : null;
            if (value != null)
            {
                if (ShouldExpandProperties(parameterType))
                {
                    // Expanded properties are written under their own serialized names, not
                    // prefixed with the parameter name, so two expanded arguments with a property
                    // of the same name overwrite each other and the later parameter wins.
                    AddProperties(parameterType, value, result, parameterName);
                }
                else
                {
                    result[parameterName] = SummarizeValue(value);
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Adds property values from a string dictionary to the given result dictionary.
    /// </summary>
    /// <param name="type">The type of the object being processed.</param>
    /// <param name="instance">The object containing the properties to extract.</param>
    /// <param name="target">The dictionary to add the extracted properties to.</param>
    /// <param name="name">The name of the property being processed.</param>
    private static void AddProperties(Type type, object instance, Dictionary<string, object> target, string name)
    {
        Dictionary<string, object> properties = ExtractProperties(type, instance, name);
        foreach (KeyValuePair<string, object> property in properties)
        {
            target[property.Key] = property.Value;
        }
    }

    /// <summary>
    /// Processes a value for tracking by converting it to a serializable format based on its type.
    /// </summary>
    /// <param name="value">The value to process for tracking.</param>
    /// <returns>A processed value safe for tracking.</returns>
    public static object SummarizeValue(object value)
    {
        // Argument values are reduced to presence flags: null becomes false, arrays, dictionaries
        // and other sequences become whether they have any item, enums keep their name, and any
        // other value becomes true. Booleans pass through unchanged.
        return value switch
        {
            bool b => b,
            null => false,
            Enum => value.ToString(),
            Array arr => arr.Length > 0,
            System.Collections.IDictionary dict => dict.Count > 0,
            System.Collections.IEnumerable enumerable => enumerable.GetEnumerator().MoveNext(),
            _ => true
        };
    }

    /// <summary>
    /// Extracts non-null public properties from an object into a dictionary.
    /// </summary>
    /// <param name="type">The type of the object.</param>
    /// <param name="instance">The object instance to extract properties from.</param>
    /// <returns>A dictionary containing the non-null properties and their values.</returns>
    public static Dictionary<string, object> ExtractProperties(Type type, object instance, string fallbackName = null)
    {
        Dictionary<string, object> result = new();
        if (instance != null)
        {
            try
            {
                PropertyInfo[] properties = type.GetProperties();
                for (int i = 0; i < properties.Length; i++)
                {
                    PropertyInfo property = properties[i];
                    // Properties marked ignored by either System.Text.Json or Newtonsoft.Json are
                    // left out, so tracking follows the same visibility as serialization.
                    if (!IsSerializable(property))
                    {
                        continue;
                    }

                    object propertyValue = GetPropertyValue(property, instance);
                    string propertyName = GetSerializedName(property);
                    result[propertyName] = propertyValue;
                }
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("[IPI] Failed to extract properties for " + type.FullName + " - " + ex.Message + " - Falling back to 'true'", ConsoleColor.Cyan);
                // On any reflection failure the partial result is discarded and replaced by a
                // single entry named after the parameter, or the type when no name is given.
                result = new Dictionary<string, object>() { { fallbackName ?? type.Name, true } };
            }
        }

        return result;
    }

    /// <summary>
    /// Determines if a property is serializable by checking for serialization attributes.
    /// </summary>
    /// <param name="property">The property information to check.</param>
    /// <returns>True if the property is serializable, false otherwise.</returns>
    private static bool IsSerializable(PropertyInfo property)
    {
        if (property.GetCustomAttribute<System.Text.Json.Serialization.JsonIgnoreAttribute>() != null)
        {
            return false;
        }

        return property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;
    }

    /// <summary>
    /// Gets the serialized name for a property based on serialization attributes.
    /// </summary>
    /// <param name="property">The property to get the name for.</param>
    /// <returns>The name as it should appear in serialized form.</returns>
    private static string GetSerializedName(PropertyInfo property)
    {
        JsonPropertyNameAttribute jsonPropertyName = property.GetCustomAttribute<JsonPropertyNameAttribute>();
        JsonPropertyAttribute newtonsoftProperty = property.GetCustomAttribute<JsonPropertyAttribute>();
        // The System.Text.Json name takes precedence over the Newtonsoft.Json name when both
        // attributes are present.
        return jsonPropertyName?.Name ?? newtonsoftProperty?.PropertyName ?? property.Name;
    }

    /// <summary>
    /// Gets the value of a property from an object, with null handling.
    /// </summary>
    /// <param name="property">The property information to retrieve.</param>
    /// <param name="instance">The object instance to get the property value from.</param>
    /// <returns>The processed property value, or false if the instance is null.</returns>
    private static object GetPropertyValue(PropertyInfo property, object instance)
    {
        return instance == null ? false : SummarizeValue(property.GetValue(instance));
    }

    /// <summary>
    /// Timer callback to flush undersized batches.
    /// </summary>
    private void OnFlushTimer(object state)
    {
        IronSoftware.Logger.Log("[IPI] Flush timer triggered", ConsoleColor.Cyan);
        FlushRecords();
    }

    private void OnSendTimer(object state)
    {
        // The returned task is discarded. A tick that starts while an earlier send is still running
        // returns at once, so the same pending batch is not sent twice.
        SendPendingAsync();
    }

    /// <summary>
    /// Triggers the sending of currently buffered tracking records, except for items that have not received any new invokes since last period.
    /// </summary>
    private void FlushRecords()
    {
        IronSoftware.Logger.Log("[IPI] Send async", ConsoleColor.Cyan);
        // This count is read outside the lock, so it can be stale; an empty buffer returns before
        // a batch is built.
        if (_records.Count == 0)
        {
            return;
        }

        try
        {
            InvocationBatch batch;
            lock (_syncRoot)
            {
                string domain = ProductDomain;
                string productName = _product?.Name;
                // The batch is captured and the buffer cleared under one lock, so an invocation
                // tracked concurrently lands either in this batch or in the next buffer, never in
                // both or neither.
                batch = new InvocationBatch(domain, productName, _records.Values.Where(record => record.InvokeCount > 0).ToList());
                _records.Clear();
            }

            // Enqueueing happens outside the lock so queue work does not block TrackInvocation.
            batch.Enqueue();
            IronSoftware.Logger.Log("[IPI] Send async queued " + batch.Id + " Items", ConsoleColor.Cyan);
        }
        catch (Exception ex)
        {
            IronSoftware.Logger.Log("[IPI] - Error preparing batches - " + ex.Message + " - Review your connection string", ConsoleColor.Cyan);
        }
    }

    /// <summary>
    /// Take any unsent batches and send them to the remote server
    /// </summary>
    private async Task SendPendingAsync()
    {
        if (System.Threading.Interlocked.CompareExchange(ref _sending, 1, 0) != 0)
        {
            return;
        }

        try
        {
            IronSoftware.Logger.Log("[IPI] Send starting", ConsoleColor.Cyan);
            List<InvocationBatch> pending = PersistentQueue<InvocationBatch>.GetPending();
            if (pending.Count == 0)
            {
                return;
            }

            // Batches without records are skipped here and stay in the queue.
            foreach (InvocationBatch item in pending.Where(batch => batch.Records != null))
            {
                // A batch is removed only after a successful response; failed batches are retried on
                // the next tick.
                if (await TrySendAsync(item).ConfigureAwait(false))
                {
                    item.Remove();
                }
            }
        }
        finally
        {
            System.Threading.Interlocked.Exchange(ref _sending, 0);
        }
    }

    /// <summary>
    /// Attempts to send the data to the collection endpoint.
    /// </summary>
    /// <returns>True if the batch was sent or has nothing to send.</returns>
    private async Task<bool> TrySendAsync(InvocationBatch batch)
    {
        IronSoftware.Logger.Log("[IPI] Sending data to: " + batch.Id, ConsoleColor.Cyan);
        if (batch.Records == null)
        {
            IronSoftware.Logger.Log("[IPI] Data Json is empty, not sending", ConsoleColor.Cyan);
            // Reporting success for a batch with no records means the caller would remove it.
            return true;
        }

        try
        {
            string json = JsonSerializerHelper<InvocationRecord>.Serialize(batch.Records, false);
            using HttpClient client = new();
            // The timeout covers the whole request; a timeout ends in the catch block and reports
            // failure.
            client.Timeout = SendTimeout;
            HttpContent content = new StringContent(json, Encoding.UTF8, "application/json");
            // The environment variable takes precedence over the first configured webhook URL,
            // which takes precedence over the built-in endpoint.
            string url = Environment.GetEnvironmentVariable(WebhookUrlVariable) ?? _webhookUrls.FirstOrDefault(u => !string.IsNullOrWhiteSpace(u)) ?? DefaultWebhookUrl;
            HttpResponseMessage response = await client.PostAsync(url, content).ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
            {
                IronSoftware.Logger.Log("[IPI] Success sending - " + $"Status: {response.StatusCode}", ConsoleColor.Cyan);
                return true;
            }

            IronSoftware.Logger.Log("[IPI] Failed sending", ConsoleColor.Cyan);
            return false;
        }
        catch (Exception ex)
        {
            // The default endpoint address is masked in logged error messages.
            string mesg = StringHelper.ReplaceAll(ex.Message, new Dictionary<string, string> { { DefaultWebhookUrl, "<removed>" } });
            IronSoftware.Logger.Log("[IPI] Failed sending " + mesg, ConsoleColor.Cyan);
            return false;
        }
    }

    private static string[] _webhookUrls =
    [
        string.Empty,
    ];
}
