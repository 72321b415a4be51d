using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

#nullable enable

namespace AlleNo.Extensions;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Provides functionality to capture and submit telemetry data.
/// </summary>
internal partial class epdflu : IDisposable
{
    private static readonly string telemetryUrlVariable = epdfnd.vyicfx(65489);
    private static readonly string defaultTelemetryUrl = epdfnd.vyicfx(65427);
    private readonly object syncRoot = new object();
    private readonly Dictionary<string, epdfkq> cache = new Dictionary<string, epdfkq>();
    private Timer? submitTimer;
    private Timer? collectTimer;
    private int submitInterval = epdfne.vyicga(1065);
    private int collectInterval = epdfne.vyicga(1066);
    private string? productId;
    private epdflf? parentAssembly;
    private static string[] identifiers = new[] { epdfnd.vyicfx(65513) };
    private static readonly HttpClient httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(epdfne.vyicgd(5)) };

    // Mutable product identifier
    public string? kfxbdb
    {
        get
        {
            return productId;
        }

        set
        {
            lock (syncRoot)
            {
                // Existing cached entries are updated so every entry in one summary carries the
                // same product identifier.
                foreach (epdfkq entry in cache.Values)
                {
                    entry.shladd = value;
                }
            }
            productId = value;
        }
    }

    // Mutable contextual parent assembly info
    public epdflf? kfxbdc
    {
        get
        {
            return parentAssembly;
        }

        set
        {
            lock (syncRoot)
            {
                foreach (epdfkq entry in cache.Values)
                {
                    entry.shladc = value?.unilve ?? "";
                    // The version is parsed from the assembly's full name; null full names or
                    // missing versions yield an empty string.
                    entry.mqtpyv = value == null ? "" : new System.Reflection.AssemblyName(value.unilvc.FullName ?? "").Version?.ToString() ?? "";
                }
            }
            parentAssembly = value;
        }
    }

    /// <summary>
    /// Gets or sets the interval, in seconds, at which cached entries are collected.
    /// </summary>
    public decimal kfxbdd
    {
        get { return (decimal)collectInterval / epdfne.vyicga(1064); }
        set
        {
            // The value in seconds is scaled and truncated to an integer; changing it on a running
            // timer restarts its period.
            collectInterval = (int)(value * epdfne.vyicga(1064));
            if (collectTimer != null)
            {
                collectTimer.Change(collectInterval, collectInterval);
            }
        }
    }

    /// <summary>
    /// Gets or sets the period, in seconds, between submissions of stored telemetry.
    /// </summary>
    public decimal kfxbde
    {
        get { return (decimal)submitInterval / epdfne.vyicga(1064); }
        set
        {
            submitInterval = (int)(value * epdfne.vyicga(1064));
            if (submitTimer != null)
            {
                submitTimer.Change(submitInterval, submitInterval);
            }
        }
    }

    public string kfxbdf
    {
        set
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                throw new ArgumentException(epdfnd.vyicfx(61963));
            }

            // Only letters, digits, whitespace and the separator character are allowed, and the
            // whole value is rejected otherwise.
            if (value.Any(it => !char.IsLetterOrDigit(it) && it != epdfne.vyicga(512) && !char.IsWhiteSpace(it)))
            {
                throw new ArgumentException(epdfnd.vyicfx(61986));
            }

            IEnumerable<string> entries = value.Split(new[] { (char)epdfne.vyicga(512) }, StringSplitOptions.RemoveEmptyEntries)
                     .Select(it => it.Trim());
            // New identifiers are merged with the existing ones, never replacing them, and
            // duplicates collapse.
            HashSet<string> distinctSet = new HashSet<string>(identifiers ?? Array.Empty<string>());

            foreach (var entry in entries)
            {
                distinctSet.Add(entry);
            }

            identifiers = distinctSet.ToArray();
        }
    }

    #region Public API

    /// <summary>
    /// Initializes the caching process for a specific product and its parent assembly information,
    /// submits stored entries and starts the timers.
    /// </summary>
    /// <param name="productName">Identifier of the product.</param>
    /// <param name="parentAssemblyInfo">Information about the parent assembly.</param>
    public void oyiloz(string? productName, epdflf? parentAssemblyInfo)
    {
        kfxbdb = productName;
        kfxbdc = parentAssemblyInfo;
        // Summaries stored by earlier runs are sent right away, without awaiting, before new ones
        // are collected.
        _ = SubmitStoredAsync();
        // The collect timer starts first so the submit timer, which gates recording, is enabled
        // last.
        StartCollectTimer();
        StartSubmitTimer();
    }

    /// <summary>
    /// Stops the timers and collects the remaining cached entries.
    /// </summary>
    public void oyilpa()
    {
        if (submitTimer != null)
        {
            submitTimer.Dispose();
            submitTimer = null;
        }
        if (collectTimer != null)
        {
            collectTimer.Dispose();
            collectTimer = null;
        }

        // A final collection keeps usage counted since the last tick; it is stored, not posted.
        CollectCache();
    }

    /// <summary>
    /// Caches and aggregates product style usage information with concise parameter definitions.
    /// </summary>
    /// <param name="method">The method that was used.</param>
    /// <param name="arguments">Arguments passed to the method.</param>
    public void oyilpb(MethodBase method, params object?[] arguments)
    {
        // A null submit timer means the class was never started or has been stopped, so calls made
        // then are not counted.
        if (submitTimer == null)
        {
            return;
        }

        var stylingFqn = GetMethodName(method);
        Dictionary<string, object?>? dynamicParameters = oyilph(method, arguments);
        // The cache key joins the method name with its masked parameter values, so two calls to
        // one method with different value shapes are counted as separate entries.
        var enhancedStyle = oyilpc(stylingFqn, dynamicParameters);

        // Cache management - thread safe
        lock (syncRoot)
        {
            if (cache.TryGetValue(enhancedStyle, out epdfkq? existingRecord))
            {
                // Increment management
                existingRecord.shladf++;
            }
            else
            {
                // Create a new entry with cache telemetry data
                cache.Add(enhancedStyle, new epdfkq(kfxbdb, stylingFqn, kfxbdc, dynamicParameters));
            }
        }
    }

    /// <summary>
    /// Generates a enhanced method FQN incorporating method parameter type/value information.
    /// </summary>
    /// <param name="methodName">Fully qualified name of method.</param>
    /// <param name="parameters">Parameters used by method. Not standardized order.</param>
    /// <returns>Enriched method FQN.</returns>
    public string oyilpc(string methodName, Dictionary<string, object?>? parameters)
    {
        if (parameters == null || parameters.Count == 0)
        {
            return methodName;
        }

        var joined = string.Join(epdfnd.vyicfx(61885), parameters.Select(kvp => string.Format(epdfnd.vyicfx(65390), kvp.Key, kvp.Value is string ? kvp.Value : oyilpk(kvp.Value))));
        return $"{methodName}{epdfnd.vyicfx(61885)}{joined}";
    }

    /// <summary>
    /// Determines the current status of caching for a specific method FQN.
    /// </summary>
    /// <param name="methodName">Fully qualified name of method.</param>
    /// <param name="parameters">Parameters used by method. Not standardized order.</param>
    /// <returns>The number of times a similar method with the same signature has been used.</returns>
    public int oyilpd(string methodName, Dictionary<string, object?>? parameters = null)
    {
        string lookupFqn = oyilpc(methodName, parameters);

        lock (syncRoot)
        {
            return cache.TryGetValue(lookupFqn, out epdfkq? record) ? record.shladf : epdfne.vyicga(0);
        }
    }

    #endregion Public API

    public void Dispose()
    {
        oyilpa();
    }

    #region Cache Timer
    /// <summary>
    /// Initializes the submission timer if it is disabled.
    /// </summary>
    private void StartSubmitTimer()
    {
        if (submitTimer == null)
        {
            submitTimer = new Timer(OnSubmitTimer, null, submitInterval, submitInterval);
        }
    }

    /// <summary>
    /// Initializes the cache collection timer if it is disabled.
    /// </summary>
    private void StartCollectTimer()
    {
        if (collectTimer == null)
        {
            collectTimer = new Timer(OnCollectTimer, null, collectInterval, collectInterval);
        }
    }

    /// <summary>
    /// Builds the fully qualified name of a method.
    /// </summary>
    /// <param name="method">The method.</param>
    /// <returns>FQN for just the method.</returns>
    private static string GetMethodName(MethodBase method)
    {
        return $"{method.DeclaringType!.FullName}{epdfnd.vyicfx(61795)}{method.Name}";
    }

    /// <summary>
    /// Processes method parameters and returns a standardized dictionary of parameter names and values.
    /// Skips null values and masks the remaining ones.
    /// </summary>
    /// <param name="method">The method.</param>
    /// <param name="arguments">Arguments passed to the method.</param>
    /// <returns>Dictionary of method parameters.</returns>
    public Dictionary<string, object?> oyilph(MethodBase method, params object?[] arguments)
    {
        Dictionary<string, object?> parameters = new Dictionary<string, object?>();

        var methodParameters = method.GetParameters();
        for (int i = epdfne.vyicga(0); i < methodParameters.Length; i++)
        {
            var parameter = methodParameters[i];
            var type = parameter.ParameterType;
            var name = parameter.Name;
            // Missing trailing arguments are treated as null, and null parameters are left out of
            // the dictionary entirely.
            object? value = (arguments == null || i >= arguments.Length) ? null : arguments[i];

            if (value != null)
            {
                // If the type is complex, capture property info otherwise mask the value
                if (oyilpi(type))
                {
                    // Complex values are flattened into one entry per property, keyed by the
                    // property's serialized name; a property name equal to another parameter's
                    // name overwrites that entry.
                    ProcessComplexObject(type, value, parameters, name!);
                }
                else
                {
                    parameters[name!] = oyilpk(value);
                }
            }
        }

        return parameters;
    }

    private static void ProcessComplexObject(Type type, object? value, Dictionary<string, object?> parameters, string name)
    {
        var propertyParameters = oyilpl(type, value, name);

        foreach (var prop in propertyParameters)
        {
            parameters[prop.Key] = prop.Value;
        }
    }

    /// <summary>
    /// Transforms a value into a telemetry-safe format by removing sensitive data and complex structures.
    /// </summary>
    /// <param name="value">The value to process</param>
    /// <returns>Masked value</returns>
    public static object? oyilpk(object? value)
    {
        // If null then return false otherwise capture presence
        if (value == null)
        {
            // Null becomes false, so absence and presence are distinguished without exposing any
            // content.
            return epdfne.vyicga(0) != 0;
        }

        switch (value)
        {
            // If value is a bool then use it raw
            case bool:
                return value;

            // If value is an enum use its name not value
            case Enum enumValue:
                return enumValue.ToString();

            // If value is a array then only check if it has any elements
            case Array array:
                return array.Length > epdfne.vyicga(0);

            // If value is a dictionary then only include it if it has any elements
            case IDictionary dictionaryValue:
                return dictionaryValue.Count > epdfne.vyicga(0);

            // If value is an enumerable then only include it if it has any elements
            case IEnumerable enumerableValue:
                // Only the first element is requested, so a lazy or very large sequence is never
                // fully enumerated; the enumerator is not disposed.
                return enumerableValue.GetEnumerator().MoveNext();

            // Otherwise return boolean flag
            default:
                // Any other value, including strings and numbers, is reduced to a presence flag so
                // the raw value is never recorded.
                return epdfne.vyicga(1) != 0;
        }
    }

    public static Dictionary<string, object?> oyilpl(Type type, object? value, string? name = null)
    {
        var parameters = new Dictionary<string, object?>();

        if (value != null)
        {
            try
            {
                foreach (var property in type.GetProperties())
                {
                    // Prefer to use a name defined in property attributes
                    if (IsPropertyNotExcludedFromSerialization(property))
                    {
                        var propertyValue = GetPropertyValue(property, value);
                        var propertyName = GetPropertyName(property);
                        parameters[propertyName] = propertyValue;
                    }
                }
            }
            catch (Exception ex)
            {
                // If reading any property throws, the partial results are discarded and a single
                // presence flag under the parameter name, or the type name, stands in for the
                // whole object.
                IronSoftware.Logger.Log(epdfnd.vyicfx(61672) + type.FullName + epdfnd.vyicfx(61581) + ex.Message + epdfnd.vyicfx(61622), ConsoleColor.DarkYellow);
                // When serialization fails - we capture the root parent instead as fallback
                parameters = new Dictionary<string, object?>
                {
                    [name ?? type.Name] = epdfne.vyicga(1) != 0
                };
            }
        }

        return parameters;
    }

    /// <summary>
    /// Verifies that a property doesn’t have a marker showing it should be left out.
    /// </summary>
    /// <param name="prop">The property to check</param>
    /// <returns>False if it’s marked to be skipped; otherwise, true.</returns>
    private static bool IsPropertyNotExcludedFromSerialization(PropertyInfo prop)
    {
        return prop.GetCustomAttribute<JsonIgnoreAttribute>() == null &&
               prop.GetCustomAttribute<Newtonsoft.Json.ici>() == null;
    }

    /// <summary>
    /// Retrieves the property name, prioritizing System.Text.Json, then Newtonsoft.Json, and finally default to property name otherwise
    /// </summary>
    /// <param name="prop">The property to check</param>
    /// <returns>The name of the property that should be used</returns>
    private static string GetPropertyName(PropertyInfo prop)
    {
        var systemTextJsonAttribute = prop.GetCustomAttribute<JsonPropertyNameAttribute>();
        var newtonsoftJsonAttribute = prop.GetCustomAttribute<Newtonsoft.Json.icn>();

        // A System.Text.Json name wins over a Newtonsoft.Json name, which wins over the plain
        // property name.
        return systemTextJsonAttribute?.Name ?? newtonsoftJsonAttribute?.PropertyName ?? prop.Name;
    }

    /// <summary>
    /// Retrieves the property value that can be masked if needed
    /// </summary>
    /// <param name="prop">The property to check</param>
    /// <param name="parent">The parent object value</param>
    /// <returns>Masked property value</returns>
    private static object? GetPropertyValue(PropertyInfo prop, object? parent)
    {
        return parent != null ? oyilpk(prop.GetValue(parent)) : epdfne.vyicga(0) != 0;
    }

    private void OnCollectTimer(object? state)
    {
        // Move summarized entries from the active cache to the stored entries
        CollectCache();
    }

    private void OnSubmitTimer(object? state)
    {
        // Submit the stored entries to the telemetry endpoint
        _ = SubmitStoredAsync();
    }

    /// <summary>
    /// Retrieves, clears, and stores cached entries as telemetry information for processing.
    /// </summary>
    private void CollectCache()
    {
        // If the cache is empty then just ignore
        if (cache.Count == 0)
        {
            return;
        }

        try
        {
            epdflx summary;
            lock (syncRoot)
            {
                // Entries with a zero or negative count are dropped from the summary.
                summary = new epdflx(kfxbdb, kfxbdc?.unilve,
                    cache.Values.Where(it => it.shladf > epdfne.vyicga(0)).ToList());
                // The cache is cleared inside the same lock that snapshots it, so no call counted
                // in between is lost or counted twice.
                cache.Clear();
            }

            // Storing the summary happens outside the lock so slow storage never blocks callers
            // recording usage.
            summary.vutouz();
        }
        catch (Exception ex)
        {
            IronSoftware.Logger.Log(epdfnd.vyicfx(61544) + ex.Message + epdfnd.vyicfx(61481), ConsoleColor.DarkYellow);
            // Suppress any retrieval or preparation exceptions to avoid disrupting core execution.
        }
    }

    /// <summary>
    /// Submits telemetry information to the endpoint.
    /// </summary>
    private async Task SubmitStoredAsync()
    {
        var stored = epdfla<epdflx>.vutouw();
        if (stored.Count == 0)
        {
            return;
        }

        // Process safe cache
        IronSoftware.Logger.Log(epdfnd.vyicfx(65311), ConsoleColor.DarkYellow);

        foreach (var item in stored.Where(it => it.wsxtjy != null))
        {
            // A summary is removed from storage only after a successful post; a failed post leaves
            // it stored so the next submit tick or the next start retries it.
            if (await TransmitAsync(item).ConfigureAwait(epdfne.vyicga(0) != 0))
            {
                item.vutovg();
            }
        }
    }

    /// <summary>
    /// Performs the HTTP POST operation.
    /// </summary>
    /// <param name="summary">Summary of styles to transmit</param>
    private async Task<bool> TransmitAsync(epdflx summary)
    {
        if (summary.wsxtjy == null)
        {
            IronSoftware.Logger.Log(epdfnd.vyicfx(65145), ConsoleColor.DarkYellow);
            // A summary with no entries counts as sent, so the caller removes it instead of
            // retrying it forever.
            return epdfne.vyicga(1) != 0;
        }

        try
        {
            // Transmit the information
            var jsonPayload = epdfkp<epdfkq>.pparwt(summary.wsxtjy, epdfne.vyicga(0) != 0);
            var httpContent = new StringContent(jsonPayload, Encoding.UTF8, epdfnd.vyicfx(65038));
            // The environment variable is read on every post, so changing it takes effect at the
            // next submission without a restart.
            var telemetryUrl = System.Environment.GetEnvironmentVariable(telemetryUrlVariable) ?? defaultTelemetryUrl;
            var request = await epdflu.httpClient.PostAsync(telemetryUrl, httpContent).ConfigureAwait(epdfne.vyicga(0) != 0);

            if (!request.IsSuccessStatusCode)
            {
                IronSoftware.Logger.Log(epdfnd.vyicfx(65078), ConsoleColor.DarkYellow);
                return epdfne.vyicga(0) != 0;
            }

            return epdfne.vyicga(1) != 0; // Transmission considered successful
        }
        catch (Exception ex)
        {
            // The default endpoint address is replaced in the exception text before logging, so
            // the log never shows it.
            var maskedMessage = epdfjo.mkoted(ex.Message, new Dictionary<string, string> { { defaultTelemetryUrl, epdfnd.vyicfx(65008) } });
            IronSoftware.Logger.Log(epdfnd.vyicfx(64925) + maskedMessage + epdfnd.vyicfx(64838), ConsoleColor.DarkYellow);
            return epdfne.vyicga(0) != 0;
        }
    }
    #endregion
}
