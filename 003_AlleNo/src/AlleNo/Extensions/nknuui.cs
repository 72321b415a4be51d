/*
 * Counts calls to library methods, grouped by method and by a summary of their arguments, and
 * hands the counts to report objects on a timer. vyuvbi stores the identifier and product info,
 * starts a flush timer and a resend timer, and starts a resend pass. Until then, and after vyuvbj,
 * vyuvbk ignores calls because it checks the resend timer. Each recorded call reduces its
 * arguments to presence flags or enum names via vyuvbq and vyuvbt, builds a key with vyuvbl and
 * bumps a counter in the shared records dictionary under syncRoot. Flush moves the records into an
 * nknuul report and clears them, while the resend path posts pending reports as JSON over one
 * shared HttpClient.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using IronSoftware;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// 统计库中方法的调用情况，并定时上报统计数据。
    /// 使用方式：调用 vyuvbk() 记录方法调用。
    /// </summary>
    internal partial class nknuui : IDisposable
    {
        // 常量定义
        private static readonly string EndpointVariable;
        private static readonly string DefaultEndpoint;

        // 属性存储
        private readonly object syncRoot = new object();
        /// <summary>
        /// Keyed by the string from vyuvbl; read and written from caller threads and from timer
        /// callbacks, and guarded by syncRoot.
        /// </summary>
        private readonly Dictionary<string, nknuth> records = new Dictionary<string, nknuth>();
        private Timer resendTimer;
        private Timer flushTimer;
        /// <summary>
        /// Timer periods in milliseconds; kyyvsg and kyyvsh convert them to and from units scaled
        /// by the factor nknuvs.gpkltw(1065).
        /// </summary>
        private int resendIntervalMs = nknuvs.gpkltw(1066);
        private int flushIntervalMs = nknuvs.gpkltw(1067);
        private string identifier;
        private nknutt product;

        /// <summary>
        /// Static, so ids added through kyyvsi on any instance are shared by all instances; the
        /// static constructor seeds it with one entry.
        /// </summary>
        private static string[] idList;
        private static readonly HttpClient httpClient;

        public string kyyvse
        {
            get => identifier;
            // Pushes the new id into every record already collected, so a later Flush sends them
            // under the new id; records created afterwards read kyyvse in vyuvbk.
            set
            {
                lock (syncRoot)
                {
                    foreach (var record in records.Values)
                        record.wreptr = value;
                }
                identifier = value;
            }
        }

        public nknutt kyyvsf
        {
            get => product;
            set
            {
                lock (syncRoot)
                {
                    foreach (var record in records.Values)
                    {
                        record.sfntaf = value?.xobmmk ?? "";
                        // A null product clears both fields to empty strings; otherwise the
                        // version is parsed from xobmmi.FullName by AssemblyName, giving an empty
                        // string when the parsed name carries no version.
                        record.rgclmc = value != null ? new AssemblyName(value.xobmmi.FullName ?? "").Version?.ToString() ?? "" : "";
                    }
                }
                product = value;
            }
        }

        public decimal kyyvsg
        {
            // The division is done on ints before the cast, so the getter returns whole units
            // only; the setter multiplies back and truncates to int milliseconds.
            get => (decimal)(flushIntervalMs / nknuvs.gpkltw(1065));
            set
            {
                flushIntervalMs = (int)(value * nknuvs.gpkltw(1065));
                // Reschedules a running timer at once with the new period; if the timer is not
                // started yet, the value is only stored and later used by StartFlushTimer.
                flushTimer?.Change(flushIntervalMs, flushIntervalMs);
            }
        }


        public decimal kyyvsh
        {
            get => (decimal)(resendIntervalMs / nknuvs.gpkltw(1065));
            set
            {
                resendIntervalMs = (int)(value * nknuvs.gpkltw(1065));
                // Same conversion and rescheduling as kyyvsg, applied to the resend timer.
                resendTimer?.Change(resendIntervalMs, resendIntervalMs);
            }
        }

        public string kyyvsi
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                    throw new ArgumentException(nknuvr.gpkltt(17093));
                // Accepts only letters, digits, whitespace and the separator character; anything
                // else throws before idList is changed.
                if (value.Any(c => !char.IsLetterOrDigit(c) && c != nknuvs.gpkltw(516) && !char.IsWhiteSpace(c)))
                    throw new ArgumentException(nknuvr.gpkltt(16942));
                // Splits on that same separator, drops empty pieces, then trims each piece.
                var ids = value.Split(new[] { (char)nknuvs.gpkltw(516) }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(s => s.Trim());
                // The HashSet removes duplicates against the existing list, so setting the same
                // ids twice adds nothing; the array it produces does not keep the input order.
                var allIds = new HashSet<string>(idList ?? Array.Empty<string>());
                foreach (var id in ids)
                    allIds.Add(id);

                idList = allIds.ToArray();
            }
        }

        // 显式构造函数，用于配置静态字段
        static nknuui()
        {
            EndpointVariable = nknuvr.gpkltt(17404);
            DefaultEndpoint = nknuvr.gpkltt(17372);
            // One HttpClient serves all instances and all sends, with a timeout of
            // nknuvs.gpkltz(5) seconds.
            httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(nknuvs.gpkltz(5)) };
            idList = new[] { nknuvr.gpkltt(17165) };
        }

        public void vyuvbi(string id, nknutt productInfo)
        {
            // Identity and product are set before the timers start, because records created by
            // vyuvbk copy them when they are created.
            kyyvse = id;
            kyyvsf = productInfo;
            StartResendTimer();
            StartFlushTimer();
            // The returned task is not awaited, so vyuvbi returns while pending reports may still
            // be sending.
            ResendPendingAsync();
        }

        /// <summary>
        /// 停止定时器并上报剩余数据
        /// </summary>
        public void vyuvbj()
        {
            // Setting resendTimer to null also switches vyuvbk off, so calls made after this point
            // are not counted; the final Flush then hands over whatever was collected.
            resendTimer?.Dispose();
            resendTimer = null;
            flushTimer?.Dispose();
            flushTimer = null;
            Flush();
        }

        /// <summary>
        /// 记录一次方法调用
        /// </summary>
        /// <param name="method">方法</param>
        /// <param name="args">参数</param>
        public void vyuvbk(MethodBase method, params object[] args)
        {
            // The resend timer serves as the started flag: only vyuvbi sets it, and only vyuvbj
            // clears it.
            if (resendTimer == null)
                return;

            var methodKey = GetMethodKey(method);
            var parameters = vyuvbq(method, args);
            var key = vyuvbl(methodKey, parameters);

            lock (syncRoot)
            {
                // A call with the same method key and the same reduced arguments increments the
                // existing counter; a new combination adds a record built from the current id and
                // product.
                if (records.TryGetValue(key, out var existing))
                {
                    existing.vtdhjp += nknuvs.gpkltw(1);
                    return;
                }

                records.Add(key, new nknuth(kyyvse, methodKey, kyyvsf, parameters));
            }
        }

        /// <summary>
        /// 由方法名和参数生成统计键
        /// </summary>
        /// <param name="key">方法名</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>统计键</returns>
        public string vyuvbl(string key, Dictionary<string, object> parameters)
        {
            // Without parameters the key is just the method key, which is the key vyuvbm looks up
            // when called with no dictionary.
            if (parameters == null || parameters.Count == 0)
                return key;
            // Each entry other than an enum name is reduced by vyuvbt before joining. The key
            // therefore depends only on whether an argument was set or non-empty, or on an enum's
            // name, and never on the argument's actual value.
            var joined = string.Join(nknuvr.gpkltt(17018), parameters.Select(kv => string.Format(nknuvr.gpkltt(17275), kv.Key, kv.Value is string ? kv.Value : vyuvbt(kv.Value))));

            return key + nknuvr.gpkltt(17018) + joined;

        }

        /// <summary>
        /// 用于获取指定调用的统计次数
        /// </summary>
        /// <param name="key">方法名</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>调用次数</returns>
        public int vyuvbm(string key, Dictionary<string, object> parameters = null)
        {
            // Uses the same key builder as vyuvbk, so parameters must be given in the form vyuvbq
            // produces: a raw string argument stays as text here, while vyuvbq had reduced it to a
            // flag, so the key would not match.
            string fullKey = vyuvbl(key, parameters);

            lock (syncRoot)
            {
                // Returns the counter of the matching record, or nknuvs.gpkltw(0) when the key is
                // absent, which includes any time after a Flush has cleared the dictionary.
                return records.TryGetValue(fullKey, out var record) ? record.vtdhjp : nknuvs.gpkltw(0);
            }
        }

        public void Dispose() => vyuvbj();

        private void StartResendTimer()
        {
            // ??= makes both start methods idempotent; a second vyuvbi keeps the existing timers
            // and their periods.
            resendTimer ??= new Timer(OnResendTimer, null, resendIntervalMs, resendIntervalMs);
        }

        private void StartFlushTimer()
        {
            flushTimer ??= new Timer(OnFlushTimer, null, flushIntervalMs, flushIntervalMs);
        }

        private static string GetMethodKey(MethodBase method)
        {
            // Overloads that share a name in the same type get the same method key; only their
            // parameter entries can tell them apart.
            return method.DeclaringType.FullName + nknuvr.gpkltt(17016) + method.Name;
        }

        public Dictionary<string, object> vyuvbq(MethodBase method, params object[] args)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            var parameters = method.GetParameters();

            for (int i = 0; i < parameters.Length; i++)
            {
                var param = parameters[i];
                var paramName = param.Name;
                var paramType = param.ParameterType;
                // Null arguments and missing trailing arguments add no entry at all, so they do
                // not appear in the key.
                var value = args != null && i < args.Length ? args[i] : null;

                if (value != null)
                {
                    // When vyuvbr accepts the declared type, the argument is expanded into one
                    // entry per included property instead of a single flag.
                    if (vyuvbr(paramType))
                    {
                        AddFlattened(paramType, value, result, paramName);
                    }
                    else
                    {
                        result[paramName] = vyuvbt(value);
                    }
                }
            }

            return result;
        }

        private static void AddFlattened(Type type, object value, Dictionary<string, object> target, string name)
        {
            var flattened = vyuvbu(type, value, name);
            foreach (var kvp in flattened)
            {
                // Property keys go into the same dictionary as parameter names, so a property
                // whose key equals a parameter name or another flattened key overwrites the
                // earlier entry.
                target[kvp.Key] = kvp.Value;
            }
        }

        public static object vyuvbt(object value)
        {
            if (value == null)
                return nknuvs.gpkltw(0) != 0;

            // Case order matters: strings, arrays and dictionaries are all IEnumerable and must be
            // matched before the general case. A string falls through to it, so "" gives false
            // from MoveNext and "abc" gives true.
            switch (value)
            {
                case bool b:
                    return b;

                case Enum e:
                    return e.ToString();

                case Array arr:
                    return arr.Length > nknuvs.gpkltw(0);

                case IDictionary dict:
                    return dict.Count > nknuvs.gpkltw(0);

                case IEnumerable enumerable:
                    // Only the first element is requested, so a lazy sequence is started but not
                    // walked to its end.
                    return enumerable.GetEnumerator().MoveNext();

                default:
                    return nknuvs.gpkltw(1) != 0;
            }
        }

        /// <summary>
        /// 展开对象的所有属性，返回 key-value 字典
        /// </summary>
        public static Dictionary<string, object> vyuvbu(Type type, object instance, string name = null)
        {
            var result = new Dictionary<string, object>();
            if (instance == null)
                return result;

            try
            {
                // Type.GetProperties() returns public properties only; each one that passes
                // IsIncluded becomes an entry, and a later property with the same resolved key
                // replaces an earlier one.
                foreach (var property in type.GetProperties())
                {
                    if (!IsIncluded(property))
                        continue;
                    var fieldKey = GetPropertyKey(property);
                    var value = GetPropertyValue(property, instance);
                    result[fieldKey] = value;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a throwing getter or an indexed property read without an
                // index, discards the entries gathered so far. A single entry is left instead,
                // keyed by the parameter name, or by the type name when no name was given.
                Logger.Log(nknuvr.gpkltt(16993) + type.FullName + nknuvr.gpkltt(16970) + ex.Message + nknuvr.gpkltt(17315), (ConsoleColor)nknuvs.gpkltw(4));
                result = new Dictionary<string, object> { [name ?? type.Name] = nknuvs.gpkltw(1) != 0 };
            }


            return result;
        }

        /// <summary>
        /// 判断属性是否参与统计（未被标记 System.Text.Json.Serialization.JsonIgnore 或 Newtonsoft.Json.JsonIgnore）
        /// </summary>
        private static bool IsIncluded(PropertyInfo property)
        {
            return property.GetCustomAttribute<System.Text.Json.Serialization.JsonIgnoreAttribute>() == null &&
                   property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;
        }

        /// <summary>
        /// 获取属性的 key，优先使用 JsonPropertyName / JsonProperty 注解指定的名称
        /// </summary>
        private static string GetPropertyKey(PropertyInfo property)
        {
            var sysTextJson = property.GetCustomAttribute<System.Text.Json.Serialization.JsonPropertyNameAttribute>();
            var newtonsoft = property.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();

            // The System.Text.Json name wins over the Newtonsoft name when both attributes are
            // present; the CLR property name is the fallback.
            return sysTextJson?.Name ?? newtonsoft?.PropertyName ?? property.Name;
        }

        /// <summary>
        /// 获取属性值（对象为 null 则返回 false），同时做基础类型判断
        /// </summary>
        private static object GetPropertyValue(PropertyInfo property, object instance)
        {
            if (instance == null)
                return nknuvs.gpkltw(0) != 0;

            object propValue = property.GetValue(instance);
            return vyuvbt(propValue);
        }

        /// <summary>
        /// 定时上报数据
        /// </summary>
        /// <param name="state"></param>
        private void OnFlushTimer(object state)
        {
            Flush();
        }

        /// <summary>
        /// 定时重新上报之前未能发送的数据
        /// </summary>
        /// <param name="state"></param>
        private void OnResendTimer(object state)
        {
            ResendPendingAsync();
        }

        private void Flush()
        {
            // An empty dictionary produces no report, so a final Flush after an idle period does
            // nothing.
            if (records.Count == 0)
                return;

            try
            {
                nknuul report;
                lock (syncRoot)
                {
                    // Records whose counter is not above nknuvs.gpkltw(0) are left out of the
                    // report but are still removed by Clear.
                    report = new nknuul(kyyvse, product?.xobmmk, records.Values.Where(d => d.vtdhjp > nknuvs.gpkltw(0)).ToList());
                    records.Clear();
                }

                // naelqy runs outside the lock, so vyuvbk can keep adding records to the emptied
                // dictionary meanwhile; if it throws, the exception is logged and the cleared
                // records are not restored.
                report.naelqy();
            }
            catch (Exception ex)
            {
                Logger.Log(nknuvr.gpkltt(17313) + ex.Message + nknuvr.gpkltt(17406), (ConsoleColor)nknuvs.gpkltw(4));
            }
        }

        private async Task ResendPendingAsync()
        {
            // Pending reports come from nknuto<nknuul>.naelqv; an empty list ends the pass without
            // logging.
            var pending = nknuto<nknuul>.naelqv();

            if (pending.Count == 0)
                return;

            Logger.Log(nknuvr.gpkltt(17251), (ConsoleColor)nknuvs.gpkltw(4));

            // Reports are sent one at a time, and naelrf runs only for a report whose send
            // returned success; failed sends get no naelrf call.
            foreach (var report in pending.Where(x => x.dxyray != null))
            {
                if (await SendAsync(report).ConfigureAwait(nknuvs.gpkltw(0) != 0))
                    report.naelrf();
            }
        }

        /// <summary>
        /// 上报方法
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        private async Task<bool> SendAsync(nknuul report)
        {
            if (report.dxyray == null)
            {
                Logger.Log(nknuvr.gpkltt(17221), (ConsoleColor)nknuvs.gpkltw(4));
                // Returns the same expression as the success path below.
                return nknuvs.gpkltw(1) != 0;
            }

            try
            {
                var json = global::nknutg<nknuth>.mrwjdg(report.dxyray, nknuvs.gpkltw(0) != 0);
                var content = new StringContent(json, Encoding.UTF8, nknuvr.gpkltt(16535));
                // The variable named by EndpointVariable is read on every send, so a change to it
                // applies to the next post; DefaultEndpoint is used when it is unset.
                string url = Environment.GetEnvironmentVariable(EndpointVariable) ?? DefaultEndpoint;

                var response = await httpClient.PostAsync(url, content).ConfigureAwait(nknuvs.gpkltw(0) != 0);
                // A non-success status code is logged and returned as failure, so the caller skips
                // naelrf for this report.
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Log(nknuvr.gpkltt(16516), (ConsoleColor)nknuvs.gpkltw(4));
                    return nknuvs.gpkltw(0) != 0;
                }

                return nknuvs.gpkltw(1) != 0;
            }
            catch (Exception ex)
            {
                // Before logging, the exception message passes through nknusk.tiwnuv with a map
                // from DefaultEndpoint to replacement text.
                var errorMsg = nknusk.tiwnuv(ex.Message, new Dictionary<string, string>
                {
                    [DefaultEndpoint] = nknuvr.gpkltt(16600)
                });
                Logger.Log(nknuvr.gpkltt(16589) + errorMsg + nknuvr.gpkltt(16480), (ConsoleColor)nknuvs.gpkltw(4));
                return nknuvs.gpkltw(0) != 0;
            }
        }
    }
}
