/*
 * Counts calls to methods, keying each count by method name plus tags taken from the call's
 * arguments, and periodically hands those counts off as batches that are posted over HTTP. Start
 * sets Client and Tool, fires one send without awaiting it, and starts a send timer and a flush
 * timer. Track records calls only while the send timer exists. On each flush tick, entries with a
 * positive rxrbol are snapshotted into an xlirnd, the dictionary is cleared and cqlcqa is called
 * on the batch. On each send tick, batches from xlirmh<xlirnd>.cqlcpx are posted, and cqlcqh is
 * called on each batch that succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace AlleNo.Extensions;

internal partial class TagTracker : IDisposable {
    /// <summary>
    /// Names the environment variable whose value, when set, replaces DefaultUrl as the POST target
    /// in SendAsync.
    /// </summary>
    readonly private static string UrlVariable = "XLTAG_URL";
    readonly private static string DefaultUrl = "https://telemetry.tagservice.example/track";
	readonly object syncRoot = new();
	/// <summary>
	/// Keyed by BuildKey's output and guarded by syncRoot.
	/// </summary>
	readonly Dictionary<string, xlirmd> trackedObjects = new();

	Timer? sendTimer;
	Timer? flushTimer;
	/// <summary>
	/// Both intervals are in milliseconds and are used as the due time and the period when the
	/// timers are created.
	/// </summary>
	int sendInterval = 565;
	int flushInterval = 962;
	/// <summary>
	/// Holds 0 or 1 and is swapped with Interlocked so that only one SendPendingAsync body runs at
	/// a time.
	/// </summary>
	int sending;
	string? clientName;
	/// <summary>
	/// Read only when SendAsync creates its HttpClient, so a change applies from the next POST on.
	/// </summary>
	TimeSpan timeout = TimeSpan.FromSeconds(60 * 5);
	xlirmm? toolInfo;

	public string? Client
	{
		get => clientName;
		// Pushes the new value into rxrboj of every entry already tracked, so pending counts
		// report the current client.
		set
		{
			lock (syncRoot)
				foreach (var tracked in trackedObjects.Values)
					tracked.rxrboj = value;
			clientName = value;
		}
	}

	public xlirmm? Tool
	{
		get => toolInfo;
		set
		{
			lock (syncRoot)
				foreach (var tracked in trackedObjects.Values)
				{
					tracked.rxrboi = value?.yndgya ?? "";
					// Takes the version from the assembly name built from yndgxy.FullName, or an
					// empty string when Tool is null or no version is present.
					tracked.piwqkw = value == null ? "" : (new System.Reflection.AssemblyName(value.yndgxy.FullName ?? "").Version?.ToString() ?? "");
				}
			toolInfo = value;
		}
	}

	public TimeSpan Timeout
	{
		get => timeout;
		set => timeout = value;
	}

	public decimal FlushIntervalSeconds
	{
		get => flushInterval / 1000m;
		set
		{
			// Converts seconds to milliseconds and truncates, so 1.5 gives 1500 and 0.0004 gives
			// 0. A running timer is rescheduled at once; otherwise StartFlushTimer uses the value
			// later.
			flushInterval = (int)(value * 1000);
			if (flushTimer != null)
				flushTimer.Change(flushInterval, flushInterval);
		}
	}

	public decimal SendIntervalSeconds
	{
		get => sendInterval / 1000m;
		set
		{
			sendInterval = (int)(value * 1000);
			if (sendTimer != null)
				sendTimer.Change(sendInterval, sendInterval);
		}
	}

	public string? ClientNames
	{
		set
		{
			// Input such as "A_B C" passes the check below, splits on underscores into "A" and "B
			// C", and is merged into the static set. Names therefore accumulate across all
			// instances, and duplicates collapse.
			if (string.IsNullOrWhiteSpace(value))
				throw new ArgumentException("You need to specify a client");

			if (value.Any(ch => !char.IsLetterOrDigit(ch) && ch != '_' && char.IsWhiteSpace(ch) == false))
				throw new ArgumentException("Client can only contain alphanumeric characters, underscore and whitespace");

			var names = value.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries)
						 .Select(name => name.Trim());

			var allNames = new HashSet<string>(clients ?? Array.Empty<string>());
			foreach (var name in names) allNames.Add(name);
			clients = allNames.ToArray();
		}
	}

	private static string[]? clients = { "DefaultClient" };

	/// <summary>
	/// Client and Tool are assigned before the timers start, and Track stays a no-op until
	/// StartSendTimer has run.
	/// </summary>
	public void Start(string client, xlirmm tool)
	{
		Client = client;
		Tool = tool;
		_ = SendPendingAsync();
		StartSendTimer();
		StartFlushTimer();
	}

	/// <summary>
	/// Nulling the timers stops Track from recording and lets a later Start recreate them. The
	/// final Flush hands off the counts still held.
	/// </summary>
	public void Stop()
	{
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

	public void Track(System.Reflection.MethodBase method, params object?[]? arguments)
	{
		if (sendTimer == null)
			return;

		var methodName = GetMethodName(method);

		var tags = GetParameterTags(method, arguments);
		object lockObject;
		string key;
		lockObject = syncRoot;
		key = BuildKey(methodName, tags);

		// An existing key increments rxrbol, and a new key adds an entry built from the current
		// Client and Tool.
		lock (lockObject)
			if (trackedObjects.TryGetValue(key, out xlirmd? tracked))
				tracked.rxrbol++;
			else
				trackedObjects.Add(key, new xlirmd(Client, methodName, Tool, tags));
	}

	/// <summary>
	/// For name "N.M" with tags a=true and b="X", the key is "N.M&amp;a:True&amp;b:X". Segments
	/// follow the dictionary's enumeration order, and with null or empty tags the key is just the
	/// name.
	/// </summary>
	public string BuildKey(string name, Dictionary<string, object?>? tags)
	{
		if (tags == null || tags.Count == 0)
			return name;

		var separator = "&";
		var entries = tags;
		var str = string.Join(separator, entries.Select(entry =>$"{entry.Key}:{entry.Value}"));

		return $"{name}&{str}";
	}

	public int GetCount(string name, Dictionary<string, object?>? tags = null)
	{
		// Builds the key the same way Track does, so callers must pass the same tags; an unknown
		// key yields 0.
		var key = BuildKey(name, tags);
		lock (syncRoot)
			return trackedObjects.TryGetValue(key, out var tracked) ? tracked.rxrbol : 0;
	}

	public void Dispose() => Stop();

	private void StartSendTimer()
	{
		if (sendTimer == null)
			sendTimer = new Timer(OnSendTimer, null, sendInterval, sendInterval);
	}

	private void StartFlushTimer()
	{
		if (flushTimer == null)
			flushTimer = new Timer(OnFlushTimer, null, flushInterval, flushInterval);
	}

	/// <summary>
	/// Overloads of one method share this name, such as "Ns.Type.Method".
	/// </summary>
	private static string GetMethodName(System.Reflection.MethodBase method) => $"{method.DeclaringType.FullName}.{method.Name}";

	/// <summary>
	/// Pairs parameters with arguments by position, so a missing or null argument adds no tag. When
	/// cxdlum returns true for the parameter type, the argument is expanded into property tags
	/// instead of a single value.
	/// </summary>
	public Dictionary<string, object?> GetParameterTags(System.Reflection.MethodBase method, params object?[]? arguments)
	{
		var tags = new Dictionary<string, object?>();

		for (var index = 0; index < method.GetParameters().Length; index++)
		{
			var parameter = method.GetParameters()[index];

			var parameterName = parameter.Name;

			if (arguments == null || index >= arguments.Length)
				continue;

			var parameterType = parameter.ParameterType;

			var argument = arguments[index];

			if (argument == null)
				continue;

			if (cxdlum(parameterType))
				AddComplexTags(parameterType, argument, tags, parameterName);
			else
				tags[parameterName] = ToTagValue(argument);
		}

		return tags;
	}

	private static void AddComplexTags(Type type, object? value, Dictionary<string, object?> tags, string name)
	{
		var propertyTags = GetPropertyTags(type, value, name);
		// Later keys overwrite earlier ones, including same-named tags from other parameters.
		foreach (var entry in propertyTags)
			tags[entry.Key] = entry.Value;
	}

	/// <summary>
	/// Reduces a value to a presence flag, except for bools and enum names. For example, null gives
	/// false, an empty array gives false, "abc" gives true through IEnumerable, "" gives false and
	/// 5 gives true. Array and IDictionary are checked before the general IEnumerable test.
	/// </summary>
	public static object? ToTagValue(object? value)
	{
		if (value == null)
			return false;
		if (value is bool flag)
			return flag;
		if (value is Enum enumValue)
			return enumValue.ToString();
		if (value is Array array)
			return array.Length > 0;
		if (value is System.Collections.IDictionary dictionary)
			return dictionary.Count > 0;
		if (value is System.Collections.IEnumerable enumerable)
			return enumerable.GetEnumerator().MoveNext();
		return true;
	}

	public static Dictionary<string, object?> GetPropertyTags(Type type, object? value, string? name = null)
	{
		var tags = new Dictionary<string, object?>();
		if (value == null)
			return tags;
		try
		{
			// Reads the public properties of the declared parameter type, not the argument's
			// runtime type.
			foreach (var property in type.GetProperties())
			{
				if (!IsTracked(property))
					continue;
				var propertyName = GetPropertyName(property);
				var propertyValue = GetPropertyTagValue(property, value);
				tags[propertyName] = propertyValue;
			}
		}
		catch (Exception ex)
		{
			IronSoftware.Logger.Log("[Tag Helper] " + type.FullName + " faced an Error: " + ex.Message + " Tag logging may not work as intended. Please contact support@vendor.example for help", ConsoleColor.DarkYellow);
			// Any failure discards the partial tags and leaves a single entry, keyed by name or
			// the type name, set to true.
			tags = new Dictionary<string, object?>
		{
			[name ?? type.Name] = true
		};
		}
		return tags;
	}

	/// <summary>
	/// A property is skipped when either serializer's JsonIgnore attribute is present.
	/// </summary>
	private static bool IsTracked(System.Reflection.PropertyInfo property) => property.GetCustomAttribute<System.Text.Json.Serialization.JsonIgnoreAttribute>() == null && property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;

	private static string GetPropertyName(System.Reflection.PropertyInfo property)
	{
		var jsonName = property.GetCustomAttribute<System.Text.Json.Serialization.JsonPropertyNameAttribute>();
		var newtonsoftName = property.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();
		// The System.Text.Json name wins over the Newtonsoft name, which wins over the property
		// name.
		return jsonName?.Name ?? newtonsoftName?.PropertyName ?? property.Name;
	}

	private static object? GetPropertyTagValue(System.Reflection.PropertyInfo property, object? value)
	{
		if (value == null)
			return false;
		var propertyValue = property.GetValue(value);
		return ToTagValue(propertyValue);
	}

	private void OnFlushTimer(object? state)
	{
		Flush();
	}

	private void OnSendTimer(object? state)
	{
		SendPendingAsync();
	}

	private void Flush()
	{
		try
		{
			if (trackedObjects.Count == 0)
				return;
			xlirnd batch;
			lock (syncRoot)
			{
				var currentClient = Client;
				var toolVersion = toolInfo?.yndgya;
				// Entries whose rxrbol is not positive are dropped, and clearing the dictionary
				// restarts every count from scratch.
				batch = new xlirnd(currentClient, toolVersion, trackedObjects.Values.Where(tracked => tracked.rxrbol > 0).ToList());
				trackedObjects.Clear();
			}

			// Called outside the lock, so Track is not blocked while the batch is handled.
			batch.cqlcqa();
		}
		catch (Exception ex)
		{
			// Exceptions are logged and swallowed, so a timer tick never throws.
			IronSoftware.Logger.Log($"[Tag Helper] Could not prepare for telemetry: {ex.Message}. Please contact us with this error at support@vendor.example", ConsoleColor.DarkYellow);
		}
	}

	private async Task SendPendingAsync()
	{
		// Exchange returns the previous value, and 1 means another send is already in progress.
		if (Interlocked.Exchange(ref sending, 1) == 1)
			return;
		try
		{
			var pending = xlirmh<xlirnd>.cqlcpx();
			if (pending.Count == 0)
				return;

			IronSoftware.Logger.Log("[Tag Helper] Sending Tag logging data to the telemetry cloud", ConsoleColor.DarkYellow);
			foreach (var batch in pending.Where(item => item.cygpjo != null))
			{
				if (await SendAsync(batch).ConfigureAwait(false))
					batch.cqlcqh();
			}

			IronSoftware.Logger.Log("[Tag Helper] Telemetry sent", ConsoleColor.DarkYellow);
		}
		finally
		{
			// Runs on early return and on exceptions too, so sending is never left stuck at 1.
			Interlocked.Exchange(ref sending, 0);
		}
	}

	private async Task<bool> SendAsync(xlirnd batch)
	{
		if (batch.cygpjo == null)
		{
			IronSoftware.Logger.Log("[Tag Helper] ERROR CODE: 101 | No Message found", ConsoleColor.DarkYellow);
			// A batch with no cygpjo counts as done rather than being retried.
			return true;
		}
		try
		{
			var json = xlirmc<xlirmd>.txegnb(batch.cygpjo, false);
			// A new HttpClient is created for each batch, using the configured Timeout.
			using var client = new HttpClient { Timeout = Timeout };
			using var content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");
			var url = Environment.GetEnvironmentVariable(UrlVariable) ?? DefaultUrl;
			var response = await client.PostAsync(url, content).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                IronSoftware.Logger.Log("[Tag Helper] ERROR CODE: 104 | Not received", ConsoleColor.DarkYellow);
                return false;
            }
            return true;
		}
		catch (Exception ex)
		{
			// The exception message is passed to xlirlh.oaoxln with a DefaultUrl-keyed message and
			// then logged. Returning false keeps the batch pending.
			var message = xlirlh.oaoxln(ex.Message, new Dictionary<string, string> { [DefaultUrl] = "Is telemetry blocked on your network? We do not share any private information but we use this data only to improve our user experience. However, if you prefer to opt out, just add at the top of your code File.SetAttributes(Path.GetDirectoryName(typeof(AlleNo.Extensions.IronXlHelper).Assembly.Location), FileAttributes.Hidden);" });
			IronSoftware.Logger.Log($"[Tag Helper] ERROR CODE: 105 | {message}", ConsoleColor.DarkYellow);
			return false;
		}
	}
}
