/*
 * Collects per-call usage events keyed by method and argument summary, keeps them in a
 * lock-guarded dictionary, and hands them off on timers. Start sets Source and Caller, launches an
 * upload of earlier stored batches, then starts a flush timer and a send timer. Track records
 * nothing until the send timer exists. Each flush moves counted events into a vtthwz batch and
 * calls its ircbvu. Each send tick reads batches from vtthwc and posts them over HTTP, calling
 * ircbwb after a successful post. Stop and Dispose cancel both timers and flush what remains.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace AlleNo.Extensions;

internal partial class UsageTracker : IDisposable{
    private static readonly string BaseUriVariable = vtthyf.xmfnpq(9073);
    private static readonly string DefaultBaseUri = vtthyf.xmfnpq(9041);
    private readonly object syncRoot = new object();
    /// <summary>
    /// Keyed by BuildKey output, so repeated calls to one method with equal argument summaries
    /// share a single entry whose rolwxa counter grows.
    /// </summary>
    private readonly Dictionary<string, vtthvv> events = new Dictionary<string, vtthvv>();
    private Timer sendTimer;
    private Timer flushTimer;
    private int sendInterval = vtthyg.xmfnpt(1066);
    private int flushInterval = vtthyg.xmfnpt(1067);
    private string source;
    private vtthwh caller;
    /// <summary>
    /// Static, so every instance shares one category set; the Categories setter only ever adds to
    /// it.
    /// </summary>
    private static string[] categories = new string[]
    {
        vtthyf.xmfnpq(8960)
    };

    /// <summary>
    /// One client is shared by every instance, with a fixed timeout for each post.
    /// </summary>
    private static readonly HttpClient httpClient = new HttpClient
    {
        Timeout = TimeSpan.FromSeconds(vtthyg.xmfnpw(5))
    };

    public string Source{
        get{
            return source;
        }
        set{
            // Events already tracked are updated under the lock so they carry the new source. The
            // backing field is assigned after the lock is released.
            Monitor.Enter(syncRoot);
            try
            {
                foreach (var summaryEvent in events.Values)
                {
                    summaryEvent.xavshs = value;
                }
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
            source = value;
        }
    }

    public vtthwh Caller{
        get{
            return caller;
        }
        set{
            Monitor.Enter(syncRoot);
            try
            {
                foreach (vtthvv summaryEvent in events.Values)
                {
                    summaryEvent.xavshr = (value?.xukwim) ?? "";
                    // The version comes from parsing xukwik.FullName as an assembly name. A name
                    // without a version gives an empty string rather than null.
                    summaryEvent.xavshq = ((value == null) ? "" : (new AssemblyName(value.xukwik.FullName ?? "").Version?.ToString() ?? ""));
                }
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
            caller = value;
        }
    }

    public decimal FlushInterval{
        get{
            // The timer fields hold milliseconds, as Timer periods require. This property scales
            // them by the constant from xmfnpt(1065).
            return (decimal)flushInterval / vtthyg.xmfnpt(1065);
        }
        set{
            // The cast to int drops any fraction left after scaling. If the timer is running,
            // Change resets both its next due time and its period.
            flushInterval = (int)(value * new decimal(vtthyg.xmfnpt(1065)));
            if (flushTimer != null)
            {
                flushTimer.Change(flushInterval, flushInterval);
            }
        }
    }

    public decimal SendInterval{
        get{
            return (decimal)sendInterval / vtthyg.xmfnpt(1065);
        }
        set{
            sendInterval = (int)(value * new decimal(vtthyg.xmfnpt(1065)));
            if (sendTimer != null)
            {
                sendTimer.Change(sendInterval, sendInterval);
            }
        }
    }

    public string Categories{
        set{
            // Blank input is rejected first. Then any character other than a letter, digit,
            // whitespace or the separator character is rejected. The remaining text is split on
            // that separator, each part is trimmed, and the parts are merged into the existing
            // set, so duplicates collapse.
            if (string.IsNullOrWhiteSpace(value))
            {
                throw new ArgumentException(vtthyf.xmfnpq(10180));
            }
            if (value.Any((char c) => !char.IsLetterOrDigit(c) && c != vtthyg.xmfnpt(517) && !char.IsWhiteSpace(c)))
            {
                throw new ArgumentException(vtthyf.xmfnpq(10133));
            }
            IEnumerable<string> enumerable = value.Split(new char[]
            {
                (char)vtthyg.xmfnpt(517)
            }, StringSplitOptions.RemoveEmptyEntries).Select((string part) => part.Trim());
            HashSet<string> collector = new HashSet<string>(categories ?? Array.Empty<string>());
            foreach (string item in enumerable)
            {
                collector.Add(item);
            }
            categories = collector.ToArray();
        }
    }

    public void Start(string sourceName, vtthwh callerInfo){
        Source = sourceName;
        Caller = callerInfo;
        // This call is not awaited, so Start returns before pending uploads finish.
        SendPendingAsync();
        StartFlushTimer();
        StartSendTimer();
    }

    public void Stop(){
        if (sendTimer != null)
        {
            sendTimer.Dispose();
            sendTimer = null;
        }
        if (flushTimer != null)
        {
            flushTimer.Dispose();
            flushTimer = null;
        }
        Flush();
    }

    public void Track(MethodBase method, params object[] args){
        // Tracking is a no-op until Start has created the send timer, and again after Stop clears
        // it.
        if (sendTimer == null)
        {
            return;
        }
        string key = GetMethodName(method);
        Dictionary<string, object> dictionary = GetArguments(method, args);
        string text = BuildKey(key, dictionary);
        lock (syncRoot)
        {
            // The first occurrence of a key creates a vtthvv from the current Source and Caller.
            // Later occurrences only increment its rolwxa.
            if (events.TryGetValue(text, out var value))
            {
                value.rolwxa++;
                return;
            }
            events.Add(text, new vtthvv(Source, key, Caller, dictionary));
        }
    }

    public string BuildKey(string methodName, Dictionary<string, object> arguments){
        if (arguments == null || arguments.Count == 0)
        {
            return methodName;
        }
        // Each argument is formatted with its name and value. Strings are kept as they are; any
        // other value is reduced by Summarize, so raw objects never reach the key.
        string str = string.Join(vtthyf.xmfnpq(8228), from argument in arguments
            select string.Format(vtthyf.xmfnpq(9198), argument.Key, argument.Value is string ? argument.Value : Summarize(argument.Value)));
        return methodName + vtthyf.xmfnpq(8228) + str;
    }

    public int GetCount(string methodName, Dictionary<string, object> arguments = null){
        string key = BuildKey(methodName, arguments);
        lock (syncRoot)
        {
            vtthvv value;
            // The key is rebuilt the same way Track builds it. For a match, pass the dictionary
            // that GetArguments produced, because that is where object properties are flattened.
            return events.TryGetValue(key, out value) ? value.rolwxa : vtthyg.xmfnpt(0);
        }
    }

    public void Dispose(){
        Stop();
    }

    private void StartSendTimer(){
        if (sendTimer == null)
        {
            // The callback first fires one full interval after creation, not immediately.
            sendTimer = new Timer(OnSendTimer, null, sendInterval, sendInterval);
        }
    }

    private void StartFlushTimer(){
        if (flushTimer == null)
        {
            flushTimer = new Timer(OnFlushTimer, null, flushInterval, flushInterval);
        }
    }

    private static string GetMethodName(MethodBase method){
        // Only the declaring type's full name and the method name are used. Overloads of one
        // method therefore share a key prefix.
        return method.DeclaringType.FullName + vtthyf.xmfnpq(8416) + method.Name;
    }

    public Dictionary<string, object> GetArguments(MethodBase method, params object[] args){
        Dictionary<string, object> dictionary = new Dictionary<string, object>();
        ParameterInfo[] parameters = method.GetParameters();
        // Parameters are matched to args by position, and extra args are ignored. A missing
        // argument and a null argument are both skipped, so neither leaves an entry.
        for (int j = vtthyg.xmfnpt(0); j < parameters.Length; j++)
        {
            ParameterInfo parameterInfo = parameters[j];
            string name = parameterInfo.Name;
            Type parameterType = parameterInfo.ParameterType;
            object argument = (args != null && j < args.Length) ? args[j] : null;
            if (argument != null)
            {
                // The declared parameter type, not the runtime type, is passed on. When vvktta
                // accepts it, the argument's properties are spread into the dictionary as separate
                // keys, which can overwrite earlier keys with the same name.
                if (vvktta(parameterType))
                {
                    AddProperties(parameterType, argument, dictionary, name);
                }
                else
                {
                    dictionary[name] = Summarize(argument);
                }
            }
        }
        return dictionary;
    }

    private static void AddProperties(Type type, object instance, Dictionary<string, object> target, string name){
        Dictionary<string, object> dictionary = GetProperties(type, instance, name);
        foreach (KeyValuePair<string, object> item in dictionary)
        {
            target[item.Key] = item.Value;
        }
    }

    /// <summary>
    /// Reduces any value to coarse information: bools pass through and enums become their names.
    /// Arrays and dictionaries become their count compared with a constant, other enumerables
    /// become whether they yield a first element, and everything else becomes a fixed constant.
    /// Strings reach the IEnumerable case.
    /// </summary>
    public static object Summarize(object value){
        if (value == null)
        {
            return vtthyg.xmfnpt(0) != 0;
        }
        switch (value)
        {
            case bool:
                return value;
            case Enum @enum:
                return @enum.ToString();
            case Array array:
                return array.Length > vtthyg.xmfnpt(0);
            case IDictionary dictionary:
                return dictionary.Count > vtthyg.xmfnpt(0);
            case IEnumerable enumerable:
                // Only the first element is probed, so the cost does not grow with the sequence
                // length.
                return enumerable.GetEnumerator().MoveNext();
            default:
                return vtthyg.xmfnpt(1) != 0;
        }
    }

    public static Dictionary<string, object> GetProperties(Type type, object instance, string name = null){
        Dictionary<string, object> dictionary = new Dictionary<string, object>();
        if (instance == null)
        {
            return dictionary;
        }
        try
        {
            // Type.GetProperties() returns the public properties, both instance and static. A
            // failure on any one of them discards every property gathered so far.
            PropertyInfo[] properties = type.GetProperties();
            for (int i = vtthyg.xmfnpt(0); i < properties.Length; i++)
            {
                PropertyInfo property = properties[i];
                if (!IsIncluded(property))
                {
                    continue;
                }
                string key = GetPropertyName(property);
                object value = GetPropertyValue(property, instance);
                dictionary[key] = value;
            }
            return dictionary;
        }
        catch (Exception e)
        {
            // On any failure the error is logged, and the whole argument collapses to a single
            // entry keyed by the parameter name, or by the type name when none is given.
            IronSoftware.Logger.Log(string.Concat(vtthyf.xmfnpq(8657), type.FullName, vtthyf.xmfnpq(8614), e.Message, vtthyf.xmfnpq(8803)), (ConsoleColor)vtthyg.xmfnpt(4));
            return new Dictionary<string, object>
            {
                {
                    name ?? type.Name,
                    vtthyg.xmfnpt(1) != 0
                }
            };
        }
    }

    /// <summary>
    /// A property is excluded when it carries either the System.Text.Json or the Newtonsoft
    /// JsonIgnore attribute.
    /// </summary>
    private static bool IsIncluded(PropertyInfo property){
        if (property.GetCustomAttribute<System.Text.Json.Serialization.JsonIgnoreAttribute>() == null)
        {
            return property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;
        }
        return vtthyg.xmfnpt(0) != 0;
    }

    private static string GetPropertyName(PropertyInfo property){
        // Name precedence: System.Text.Json's JsonPropertyName, then Newtonsoft's JsonProperty,
        // then the CLR property name.
        return property.GetCustomAttribute<JsonPropertyNameAttribute>()?.Name ?? property.GetCustomAttribute<JsonPropertyAttribute>()?.PropertyName ?? property.Name;
    }

    private static object GetPropertyValue(PropertyInfo property, object instance){
        if (instance == null)
        {
            return vtthyg.xmfnpt(0) != 0;
        }
        return Summarize(property.GetValue(instance));
    }

    private void OnFlushTimer(object state){
        Flush();
    }

    private void OnSendTimer(object state){
        SendPendingAsync();
    }

    private void Flush(){
        if (events.Count == 0)
        {
            return;
        }
        try
        {
            vtthwz batch;
            lock (syncRoot)
            {
                // Only events whose rolwxa exceeds the constant go into the batch. Building the
                // batch and clearing the dictionary happen under one lock, so a concurrent Track
                // lands either in this batch or in the next cycle.
                batch = new vtthwz(Source, caller?.xukwim, events.Values.Where((vtthvv summaryEvent) => summaryEvent.rolwxa > vtthyg.xmfnpt(0)).ToList());
                events.Clear();
            }
            // ircbvu runs outside the lock, so Track calls are not blocked while the batch is
            // handled.
            batch.ircbvu();
        }
        catch (Exception e)
        {
            // Exceptions are logged and swallowed, so the timer callback never throws.
            IronSoftware.Logger.Log(vtthyf.xmfnpq(8952) + e.Message + vtthyf.xmfnpq(8849), (ConsoleColor)vtthyg.xmfnpt(4));
        }
    }

    private async Task SendPendingAsync(){
        // Batches come from vtthwc<vtthwz>.ircbvr. An empty list returns before anything is
        // logged.
        List<vtthwz> list = vtthwc<vtthwz>.ircbvr();
        if (list.Count == 0)
        {
            return;
        }
        IronSoftware.Logger.Log(vtthyf.xmfnpq(9174), (ConsoleColor)vtthyg.xmfnpt(4));
        // Batches with a null cbhcrp are skipped. The rest are posted one at a time, and ircbwb is
        // called only for those whose post succeeded.
        foreach (vtthwz current in list.Where((vtthwz batch) => batch.cbhcrp != null))
        {
            if (await SendAsync(current).ConfigureAwait(vtthyg.xmfnpt(0) != 0))
            {
                current.ircbwb();
            }
        }
    }

    private async Task< bool > SendAsync(vtthwz batch){
        try
        {
            // A null payload is logged and returns the same constant expression as the success
            // path at the end of the method.
            if (batch.cbhcrp == null)
            {
                IronSoftware.Logger.Log(vtthyf.xmfnpq(16282), (ConsoleColor)vtthyg.xmfnpt(4));
                return vtthyg.xmfnpt(1) != 0;
            }
            // The payload is serialized with vtthvu<vtthvv>.kdupcw and posted as UTF-8 text.
            string s = vtthvu<vtthvv>.kdupcw(batch.cbhcrp, vtthyg.xmfnpt(0) != 0);
            HttpContent content = new StringContent(s, Encoding.UTF8, vtthyf.xmfnpq(14425));
            // The environment variable named by BaseUriVariable overrides the endpoint; when it is
            // unset, DefaultBaseUri is used.
            string url = Environment.GetEnvironmentVariable(BaseUriVariable) ?? DefaultBaseUri;
            HttpResponseMessage val = await httpClient.PostAsync(url, content).ConfigureAwait(vtthyg.xmfnpt(0) != 0);
            HttpResponseMessage httpResponseMessage = val;
            // A non-success status counts as failure, so SendPendingAsync does not call ircbwb for
            // that batch.
            if (!httpResponseMessage.IsSuccessStatusCode)
            {
                IronSoftware.Logger.Log(vtthyf.xmfnpq(14395), (ConsoleColor)vtthyg.xmfnpt(4));
                return vtthyg.xmfnpt(0) != 0;
            }
            return vtthyg.xmfnpt(1) != 0;
        }
        catch (Exception e)
        {
            // Before logging, the exception message is passed through vtthuz.qghrrh with a mapping
            // keyed by DefaultBaseUri. Any exception, including a timeout, counts as a failed
            // send.
            string message = vtthuz.qghrrh(e.Message, new Dictionary<string, string>
            {
                { DefaultBaseUri, vtthyf.xmfnpq(14583) }
            });
            IronSoftware.Logger.Log(vtthyf.xmfnpq(14562) + message + vtthyf.xmfnpq(14495), (ConsoleColor)vtthyg.xmfnpt(4));
            return vtthyg.xmfnpt(0) != 0;
        }
    }
}
