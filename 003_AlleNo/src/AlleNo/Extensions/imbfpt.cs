/*
 * Collects per-call usage records in memory and ships them out on two timers. RecordUsage keys
 * each call by method name plus a reduced form of its arguments, and merges repeat calls into one
 * entry by raising that entry's counter. The TTL timer and Stop move every entry with a positive
 * counter into an imbfpw batch, clear the dictionary and call xpbeqg on the batch. The flush
 * timer, and Initialize once at start, read batches from imbfoz<imbfpw>.xpbeqd() and POST each as
 * JSON, calling xpbeqn on those the server accepts. The dictionary is shared with timer threads
 * and guarded by _lock, and recording happens only between Initialize and Stop.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text;
using System.Reflection;
using System.Net.Http.Headers;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using IronSoftware;



namespace AlleNo.Extensions
{


    /// <summary>
    /// Aggregates the method usages and uploads them periodically.
    /// </summary>
    internal partial class imbfpt : IDisposable
    {
        /// <summary>
        /// Name of the environment variable that, when set, replaces ProdtDefaultUrl as the POST
        /// target in SendUsagesAsync.
        /// </summary>
        private static readonly string EnvironmentVariable = imbfrc.jichon(16995);
        private static readonly string ProdtDefaultUrl = imbfrc.jichon(16963);
        /// <summary>
        /// One client is shared by all instances. Its timeout bounds each POST, and a timeout
        /// surfaces as an exception that SendUsagesAsync logs and turns into a failed send.
        /// </summary>
        private static readonly HttpClient ProdHttpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(imbfrd.jichot(5)) };
        private static string[] _excludedIPs = { imbfrc.jichon(17138) };
        private readonly object _lock = new object();
        /// <summary>
        /// Keyed by GetUsageKey output. Calls with the same method and the same reduced argument
        /// values share one entry, and only its counter grows.
        /// </summary>
        private readonly Dictionary<string, imbfos> _aggregatedUsages = new Dictionary<string, imbfos>();
        /// <summary>
        /// Period of the upload timer; the TTL period on the next line drives FlushUsages instead.
        /// </summary>
        private int _flushIntervalMs = imbfrd.jichoq(1066);
        private int _ttlIntervalMs = imbfrd.jichoq(1067);
#pragma warning disable CS8618 // Non-nullable field is uninitialized. Consider declaring as nullable.
        public imbfpt()
#pragma warning restore CS8618 // Non-nullable field is uninitialized. Consider declaring as nullable.
        {
        }

        private Timer?

            _flushTimer;
        private Timer?

            _ttlTimer;
        private string?

            _eventContext;
        private imbfpe? _eventUser;

        /// <summary>
        /// Session ID Context
        /// </summary>
        public string? EventContext
        {
            set
            {
                // Existing entries are rewritten so the next batch carries the new context rather
                // than the one current when each call was recorded.
                lock (_lock)
                {
                    foreach (var usage in _aggregatedUsages.Values)
                    {
                        usage.wvhslp = value;
                    }
                }

                _eventContext = value;
            }
            get => _eventContext;
        }

        /// <summary>
        /// Session User Context
        /// </summary>
        public imbfpe? EventUser
        {
            set
            {
                lock (_lock)
                {
                    foreach (var usage in _aggregatedUsages.Values)
                    {
                        usage.vvtwfz = value?.ywkick ?? "";
                        // The version comes from parsing ywkici.FullName as an assembly name. A
                        // missing version or a null user both give an empty string.
                        usage.fmeoje = value != null
                            ? new AssemblyName(value.ywkici.FullName ?? "").Version?.ToString() ?? ""
                            : "";
                    }
                }

                _eventUser = value;
            }
            get => _eventUser;
        }

        public decimal

            FlushIntervalSeconds
        {
            // The interval is stored in whole units of the scale factor, so the setter truncates
            // through the int cast and the getter may return slightly less than what was set.
            get => (decimal)_flushIntervalMs / imbfrd.jichoq(1065);
            set
            {
                _flushIntervalMs = (int)(value * imbfrd.jichoq(1065));
                // A running timer takes the new period at once. Before Initialize the value is
                // only stored and is used when the timer is created.
                _flushTimer?.Change(_flushIntervalMs, _flushIntervalMs);
            }
        }

        public decimal

            TTLIntervalSeconds
        {
            get => (decimal)_ttlIntervalMs / imbfrd.jichoq(1065);
            set
            {
                _ttlIntervalMs = (int)(value * imbfrd.jichoq(1065));
                _ttlTimer?.Change(_ttlIntervalMs, _ttlIntervalMs);
            }
        }

        /// <summary>
        /// IP Addresses Excluded from Telemetry collection
        /// </summary>
        /// <exception cref="ArgumentException"></exception>
        public string

            ExcludedIPs
        {
            set
            {
                // Null, empty or whitespace-only input is rejected and leaves the current list
                // untouched.
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new ArgumentException(imbfrc.jichon(16467));
                }

                // Only letters, digits, whitespace, dots, colons and the separator character are
                // accepted. Any other character rejects the whole value before anything is changed.
                if (value.Any(c => !char.IsLetterOrDigit(c) && c != (char)imbfrd.jichoq(517) && c != '.' && c != ':' && !char.IsWhiteSpace(c)))
                {
                    throw new ArgumentException(imbfrc.jichon(16430));
                }

                // The value is split on the separator, empty pieces are dropped and each piece is
                // trimmed.
                var newIPs = value
                    .Split(new[] { (char)imbfrd.jichoq(517) }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(ip => ip.Trim());
                // New addresses are merged into a set with the existing list, so repeats collapse
                // and nothing is ever removed. The order of the resulting array is not kept.
                var newExcludedIPs = new HashSet<string>(_excludedIPs ?? Array.Empty<string>());
                foreach (var ip in newIPs)
                {
                    newExcludedIPs.Add(ip);
                }

                _excludedIPs = newExcludedIPs.ToArray();
            }
        }

        /// <summary>
        /// Sets the session context and starts the telemetry timers
        /// </summary>
        /// <param name="domain"></param>
        /// <param name="user"></param>
        public void Initialize(string domain, imbfpe user)
        {
            EventContext = domain;
            EventUser = user;
            // Stored batches are uploaded right away instead of waiting a full flush period. The
            // task is not awaited, so Initialize returns before the sends finish.
            _ = UploadStoredUsagesAsync();
            EnableCleaningUsage();
            // The flush timer is created last. RecordUsage ignores calls until this timer exists,
            // so recording starts here.
            EnableRecordingUsage();
        }

        /// <summary>
        /// Stops the telemetry timers and flushes the pending usages
        /// </summary>
        public void Stop()
        {
            // Setting the flush timer to null makes RecordUsage drop further calls. The final
            // FlushUsages then hands over whatever was already aggregated. A repeat Stop does
            // nothing more, because the timers are null and the dictionary is empty.
            _flushTimer?.Dispose();
            _flushTimer = null;
            _ttlTimer?.Dispose();
            _ttlTimer = null;
            FlushUsages();
        }

        /// <summary>
        /// Enqueue The current method usage statistics
        /// </summary>
        public void RecordUsage(MethodBase methodBase, params object[]? parameters)
        {
            if (_flushTimer == null)
            {
                return;
            }

            var method = GetMethodUniqueKey(methodBase);
            var parameterNames = GetParameterNameValues(methodBase, parameters);
            var hashKey = GetUsageKey(method, parameterNames);
            lock (_lock)
            {
                // A repeat of a key only raises its counter. The first call creates the entry with
                // the context and user current at that moment.
                if (_aggregatedUsages.TryGetValue(hashKey, out var existedUsage))
                {
                    existedUsage.vvtwgc++;
                    return;
                }

                _aggregatedUsages.Add(hashKey, new imbfos(EventContext, method, EventUser, parameterNames));
            }
        }

        /// <summary>
        /// Get The combined usage key
        /// </summary>
        /// <param name="method"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public string GetUsageKey(string method, Dictionary<string, object>? parameters)
        {
            // With no recorded parameters the key is just the method name, for example when every
            // argument was null.
            if (parameters == null || parameters.Count == 0)
            {
                return method;
            }

            var hashConcatenation =
                    imbfrc.jichon(16518)
                ;

            // Each pair is formatted from its name and value, with strings used as they are and
            // anything else passed through SerializeValue. The pairs are joined with the same
            // separator that follows the method name. Because most values are presence flags,
            // calls that differ only in non-empty argument contents share a key.
            var parameterNamesString = string.Join(hashConcatenation,
                parameters.Select(p => string.Format(imbfrc.jichon(17132), p.Key, p.Value is string ? p.Value : SerializeValue(p.Value))));
            return method + hashConcatenation + parameterNamesString;
        }

        /// <summary>
        /// Get The number of usages currently aggregated
        /// </summary>
        /// <returns></returns>
        public int GetUsageCount(string method, Dictionary<string, object>? parameters = null)
        {
            var hashKey = GetUsageKey(method, parameters);
            lock (_lock)
            {
                // Returns 0 for a key that was never recorded or has already been flushed.
                return _aggregatedUsages.TryGetValue(hashKey, out var existedUsage) ? existedUsage.vvtwgc : 0;
            }
        }

        /// <summary>
        /// Dispose The telemetry stop timer
        /// </summary>
        public void Dispose()
        {
            Stop();
        }

        private void EnableRecordingUsage()
        {
            if (_flushTimer == null)
            {
                // The due time equals the period, so the first timed upload comes one full
                // interval after Initialize.
                _flushTimer = new Timer(FlushUsagesCallback, null, _flushIntervalMs, _flushIntervalMs);
            }
        }

        private void EnableCleaningUsage()
        {
            if (_ttlTimer == null)
            {
                _ttlTimer = new Timer(FlushCleaningCallback, null, _ttlIntervalMs, _ttlIntervalMs);
            }
        }

        private static string GetMethodUniqueKey(MethodBase method)
        {
            // Only the declaring type and method name are used, so overloads of one method share a
            // key.
            return method.DeclaringType.FullName + imbfrc.jichon(16760) + method.Name;
        }

        /// <summary>
        /// Convert method parameters To a dictionary of parameter names and values
        /// </summary>
        /// <param name="method"></param>
        /// <param name="methodParameters"></param>
        /// <returns></returns>
        public Dictionary<string, object> GetParameterNameValues(MethodBase method, params object[]? methodParameters)
        {
            var dict = new Dictionary<string, object>();
            var parameters = method.GetParameters();
            // Arguments are matched to declared parameters by position. Extra arguments are
            // ignored, and missing or null ones add no entry.
            for (var i = 0; i < parameters.Length; i++)
            {
                var parameter = parameters[i];
                var parameterName = parameter.Name;

                if (methodParameters == null)
                {
                    continue;
                }

                var arg = i < methodParameters.Length ? methodParameters[i] : null;
                if (arg == null)
                {
                    continue;
                }

                var argType = parameter.ParameterType;
                // When waiqnu accepts the declared type, the argument's properties become separate
                // entries instead of one entry under the parameter name. A later entry with the
                // same name overwrites an earlier one.
                if (waiqnu(argType))
                {
                    AddParametersFromAnonymousObject(argType, arg, dict, parameterName);
                }
                else
                {
                    // Only a reduced form is stored. For example, the string "abc" becomes true
                    // and an empty array becomes false.
                    dict[parameterName] = SerializeValue(arg);
                }
            }

            return dict;
        }

        private static void AddParametersFromAnonymousObject(Type type, object value, Dictionary<string, object> dict, string parameterName)
        {
            var properties = GetAnonymousObjectProperties(type, value, parameterName);
            foreach (var property in properties)
            {
                dict[property.Key] = property.Value;
            }
        }

        /// <summary>
        /// Null gives false, a bool is kept, and an enum gives its member name. Arrays and
        /// dictionaries give whether they have elements, and any other enumerable, strings
        /// included, gives whether its first MoveNext succeeds. Everything else, such as the number
        /// 0, gives true.
        /// </summary>
        public static object SerializeValue(object? value)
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
                return enumerable.GetEnumerator().MoveNext();
            }

            return true;
        }

        public static Dictionary<string, object> GetAnonymousObjectProperties(Type type, object? value, string? name = null)
        {
            var result = new Dictionary<string, object>();
            if (value != null)
            {
                try
                {
                    // Properties are read from the passed type, which callers give as the declared
                    // parameter type. Members that only a derived runtime type adds are not seen.
                    foreach (var property in type.GetProperties())
                    {
                        if (!ShouldIncludeProperty(property))
                        {
                            continue;
                        }

                        var propertyName = GetPropertyName(property);
                        var propertyValue = GetPropertyValue(property, value);
                        result[propertyName] = propertyValue;
                    }
                }
                catch (Exception exception)
                {
                    // If any lookup or getter throws, the partial result is discarded. It is
                    // replaced by one entry, set to true, under the parameter name, or under the
                    // type name when no name is given.
                    Logger.Log(imbfrc.jichon(16712) + type.FullName + imbfrc.jichon(16671) + exception.Message + imbfrc.jichon(16646),
                        (ConsoleColor)imbfrd.jichoq(4));
                    result = new Dictionary<string, object>();
                    result[name ?? type.Name] = true;
                }
            }

            return result;
        }

        private static bool ShouldIncludeProperty(PropertyInfo property)
        {
            // Properties marked to be ignored by either System.Text.Json or Newtonsoft.Json are
            // left out.
            return property.GetCustomAttribute<JsonIgnoreAttribute>() == null
                   && property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;
        }

        private static string GetPropertyName(PropertyInfo property)
        {
            var jsonPropertyName = property.GetCustomAttribute<JsonPropertyNameAttribute>();
            var jsonProperty = property.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();
            // The System.Text.Json name wins over the Newtonsoft name, which wins over the CLR
            // property name.
            return jsonPropertyName?.Name ?? jsonProperty?.PropertyName ?? property.Name;
        }

        private static object GetPropertyValue(PropertyInfo property, object? value)
        {
            if (value == null)
            {
                return false;
            }

            // The property value goes through SerializeValue, so a null property becomes false.
            return SerializeValue(property.GetValue(value));
        }

        private void FlushCleaningCallback(object? state)
        {
            FlushUsages();
        }

        private void FlushUsagesCallback(object? state)
        {
            // Runs on a thread-pool thread. The upload is not awaited, so a slow upload can
            // overlap the next tick.
            _ = UploadStoredUsagesAsync();
        }

        private void FlushUsages()
        {
            // No batch is built when nothing is aggregated.
            if (_aggregatedUsages.Count == 0)
            {
                return;
            }

            try
            {
                imbfpw usages;
                lock (_lock)
                {
                    var context = EventContext;
                    var userName = _eventUser?.ywkick;
                    // The snapshot and Clear happen under one lock, so a RecordUsage racing the
                    // flush lands either in this batch or in the fresh dictionary. Entries whose
                    // counter is not positive are left out.
                    usages = new imbfpw(context, userName, _aggregatedUsages.Values.Where(usage => usage.vvtwgc > 0).ToList());
                    _aggregatedUsages.Clear();
                }

                // xpbeqg runs outside the lock so recording is not blocked meanwhile. If it
                // throws, the error is logged and the cleared entries are not put back.
                usages.xpbeqg();
            }
            catch (Exception exception)
            {
                Logger.Log(imbfrc.jichon(16806) + exception.Message + imbfrc.jichon(16993), (ConsoleColor)imbfrd.jichoq(4));
            }
        }

        private async Task UploadStoredUsagesAsync()
        {
            // Batches are sent one after another. A batch whose send returns false gets no xpbeqn
            // call.
            var logSerializableList = imbfoz<imbfpw>.xpbeqd();
            if (logSerializableList.Count == 0)
            {
                return;
            }

            Logger.Log(imbfrc.jichon(17124), (ConsoleColor)imbfrd.jichoq(4));
            foreach (var item in logSerializableList.Where(item => item.knxoxf != null))
            {
                if (await SendUsagesAsync(item).ConfigureAwait(false))
                {
                    item.xpbeqn();
                }
            }
        }

        private async Task<bool> SendUsagesAsync(imbfpw usages)
        {
            // Returning true means a caller treats a batch without entries as sent.
            if (usages.knxoxf == null)
            {
                Logger.Log(imbfrc.jichon(17230), (ConsoleColor)imbfrd.jichoq(4));
                return true;
            }

            try
            {
                var json = imbfor<imbfos>.wwcwbq(usages.knxoxf, false);
                var content = new StringContent(json, Encoding.UTF8, imbfrc.jichon(17180));
                // The environment variable is read on every send, so a change takes effect on the
                // next send.
                var usageApiUrl = Environment.GetEnvironmentVariable(EnvironmentVariable) ?? ProdtDefaultUrl;
                var response = await ProdHttpClient.PostAsync(usageApiUrl, content).ConfigureAwait(false);
                // Any non-success status reports failure without throwing.
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Log(imbfrc.jichon(17167), (ConsoleColor)imbfrd.jichoq(4));
                    return false;
                }

                return true;
            }
            catch (Exception exception)
            {
                // The message is passed through imbfnw.qbucel, with a map keyed by the default
                // URL, before it is logged. Every exception, timeouts included, becomes a false
                // result instead of escaping the unawaited task.
                var reason = imbfnw.qbucel(exception.Message,
                    new Dictionary<string, string>
                    {
                        { ProdtDefaultUrl, imbfrc.jichon(17348) }
                    });
                Logger.Log(imbfrc.jichon(17290) + reason + imbfrc.jichon(23594), (ConsoleColor)imbfrd.jichoq(4));
                return false;
            }
        }
    }
}
