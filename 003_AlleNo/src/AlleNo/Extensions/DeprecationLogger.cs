/*
 * Counts calls to deprecated methods per method key, and periodically reports those counts to an
 * HTTP endpoint. Record adds to an in-memory dictionary under a shared lock; a save timer moves
 * the non-zero counts into a dxrdpn batch and clears the dictionary, and a send timer posts every
 * queued batch that has keys. Configure must be called first: it stamps company and assembly
 * details on existing records, sends anything already queued, and starts both timers. Record
 * ignores calls until the send timer exists. Stop and Dispose stop the timers and flush the
 * remaining counts into the queue without sending them.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Every read or write of _callCounts and its records goes through _lock, because timer
    /// callbacks run on thread-pool threads while callers record concurrently.
    /// </summary>
    internal class DeprecationLogger : IDisposable
    {
        /// <summary>
        /// Name of the environment variable that may override the API endpoint
        /// </summary>
        private static readonly string ApiEndpointVariable = "IronApiSettings__APIEndpoint";

        /// <summary>
        /// Development (local) API endpoint for posting all logged deprecations to
        /// </summary>
        private static readonly string DefaultApiEndpoint = "https://localhost:7161/Recordings/CreateUsedDeprecatedFeature";

        /// <summary>
        /// Object used to lock concurrent operations
        /// </summary>
        private readonly object _lock = new();

        /// <summary>
        /// Tracks how frequently a method is called
        /// with the key being a unique method and value being the number of times called
        /// </summary>
        private readonly Dictionary<string, dxrdpi> _callCounts = [];

        /// <summary>
        /// Timer used every X milliseconds (_sendInterval) to send the queued deprecation counts to the API
        /// </summary>
        private Timer? _sendTimer;

        /// <summary>
        /// Interval in milliseconds to POST the queued deprecation counts to the API
        /// </summary>
        private int _sendInterval = dxrdqs.kfvkos(1066);

        /// <summary>
        /// Timer used every X milliseconds (_saveInterval) to add the current deprecation count to the save queue.
        /// If zero calls made in this interval it is ignored
        /// </summary>
        private Timer? _saveTimer;

        /// <summary>
        /// Interval in milliseconds to store the current deprecation count in the save queue
        /// </summary>
        private int _saveInterval = dxrdqs.kfvkos(1067);

        /// <summary>
        /// Timespan before the HttpClient times out
        /// </summary>
        private TimeSpan _timeout = TimeSpan.FromSeconds(dxrdqs.kfvkov(4));

        private string? _companyName;

        private dxrdos? _assemblyInfo;

        /// <summary>
        /// Assembly Company Name
        /// </summary>
        public string? CompanyName
        {
            get
            {
                return _companyName;
            }
            // Records already in the dictionary are patched under the lock, so their company value
            // matches later records, which Record builds from the current CompanyName.
            set
            {
                lock (_lock)
                {
                    foreach (dxrdpi record in _callCounts.Values)
                    {
                        record.halxxc = value;
                    }
                }
                _companyName = value;
            }
        }

        /// <summary>
        /// Assembly Version Number
        /// </summary>
        public dxrdos? AssemblyInfo
        {
            get
            {
                return _assemblyInfo;
            }
            // Each existing record gets the assembly name and a version string taken from the
            // parsed full name. A null value clears both to empty strings.
            set
            {
                lock (_lock)
                {
                    foreach (dxrdpi record in _callCounts.Values)
                    {
                        string? assemblyName = ((value == null) ? null : value.yecyys);
                        if (assemblyName == null)
                        {
                            assemblyName = "";
                        }

                        record.gwxrcl = assemblyName;
                        string versionText;
                        if (value != null)
                        {
                            string fullName = value.yecyyq.FullName;
                            if (fullName == null)
                            {
                                fullName = "";
                            }

                            Version? version = new AssemblyName(fullName).Version;
                            string? versionString;
                            if (version == null)
                            {
                                versionString = null;
                            }
                            else
                            {
                                versionString = version.ToString();
                            }

                            if (versionString == null)
                            {
                                versionString = "";
                            }

                            versionText = versionString;
                        }
                        else
                        {
                            versionText = "";
                        }

                        record.gwxrcm = versionText;
                    }
                }
                _assemblyInfo = value;
            }
        }

        /// <summary>
        /// Interval Timespan when the HttpClient times out
        /// </summary>
        public TimeSpan Timeout
        {
            get
            {
                return _timeout;
            }
            set
            {
                IronSoftware.Logger.Log("DeprecationLogger timeout number of seconds value set to" + $" {value.Seconds}", ConsoleColor.DarkGray);
                _timeout = value;
            }
        }

        /// <summary>
        /// Interval in seconds when the number of method calls per distinct method is logged
        /// </summary>
        public decimal SecondsPerLog
        {
            get
            {
                return (decimal)_saveInterval / dxrdqs.kfvkos(1065);
            }
            // The seconds value is scaled by the same factor the getter divides by, then truncated
            // to an int. Any fraction below one unit is dropped. A running timer is rescheduled at
            // once, with the new interval as both due time and period.
            set
            {
                IronSoftware.Logger.Log($"DeprecationLogger seconds per log {value}", ConsoleColor.DarkGray);
                _saveInterval = (int)(value * new decimal(dxrdqs.kfvkos(1065)));
                if (_saveTimer != null)
                {
                    _saveTimer.Change(_saveInterval, _saveInterval);
                }
            }
        }

        /// <summary>
        /// Interval in seconds when a POST request is made to store the existing deprecation count in the API data storage
        /// </summary>
        public decimal SecondsPerPost
        {
            get
            {
                return (decimal)_sendInterval / dxrdqs.kfvkos(1065);
            }
            // Works like SecondsPerLog, but reschedules the send timer.
            set
            {
                IronSoftware.Logger.Log($"DeprecationLogger seconds per POST to API {value}", ConsoleColor.DarkGray);
                _sendInterval = (int)(value * new decimal(dxrdqs.kfvkos(1065)));
                if (_sendTimer != null)
                {
                    _sendTimer.Change(_sendInterval, _sendInterval);
                }
            }
        }

        /// <summary>
        /// The properties are set before anything else so that records already counted carry the
        /// new details. The queue is sent fire-and-forget, so leftovers from earlier runs go out
        /// without waiting for the first send tick. The Start methods create a timer only when none
        /// exists, so calling Configure again does not duplicate timers.
        /// </summary>
        public void Configure(string? companyName, dxrdos? assemblyInfo)
        {
            CompanyName = companyName;
            AssemblyInfo = assemblyInfo;
            IronSoftware.Logger.Log($"{"DeprecationLogger settings assembly "}{(assemblyInfo == null ? (string?)null : assemblyInfo.yecyys)} {"seconds per log:"}{SecondsPerLog} {"seconds per POST to API:"}{SecondsPerPost} {"timeout number of seconds:"}{Timeout.Seconds}", ConsoleColor.DarkGray);
            _ = SendQueuedAsync();
            StartSaveTimer();
            StartSendTimer();
        }

        /// <summary>
        /// Ensures the api log is updated.
        /// Disposes timers so no more event calls are made from this instance
        /// </summary>
        public void Stop()
        {
            // Each timer is set to null after disposal. This stops Record from counting, and it
            // makes a second Stop, such as one from Dispose, skip the disposal.
            if (_sendTimer != null)
            {
                _sendTimer.Dispose();
                _sendTimer = null;
            }

            if (_saveTimer != null)
            {
                _saveTimer.Dispose();
                _saveTimer = null;
            }

            // Counts gathered since the last save tick are moved into the queue. They are only
            // posted by a later SendQueuedAsync.
            SaveToQueue();
        }

        /// <summary>
        /// The key is the declaring type's full name, the method name and the suffix. The suffix
        /// lets a single method be counted under separate keys. A key seen before has its count
        /// incremented; a new key gets a fresh record built with the current company and assembly
        /// details.
        /// </summary>
        public void Record(MethodBase method, string suffix = "")
        {
            if (_sendTimer == null)
            {
                return;
            }

            string key = GetMethodKey(method) + suffix;
            lock (_lock)
            {
                if (_callCounts.TryGetValue(key, out var value))
                {
                    value.pqkdnn++;
                    return;
                }

                _callCounts.Add(key, new dxrdpi(CompanyName, key, AssemblyInfo));
            }
        }

        /// <summary>
        /// Returns 0 for keys never recorded, or for keys cleared by the last save.
        /// </summary>
        public int GetCount(string key)
        {
            lock (_lock)
            {
                if (_callCounts.TryGetValue(key, out var value))
                {
                    return value.pqkdnn;
                }

                return 0;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void StartSendTimer()
        {
            if (_sendTimer == null)
            {
                _sendTimer = new Timer(OnSendTimerElapsed, null, _sendInterval, _sendInterval);
            }
        }

        private void StartSaveTimer()
        {
            if (_saveTimer == null)
            {
                _saveTimer = new Timer(OnSaveTimerElapsed, null, _saveInterval, _saveInterval);
            }
        }

        /// <summary>
        /// For a method Foo declared on type A.B, the key is "A.B.Foo". With suffix "x", Record
        /// uses "A.B.Foox".
        /// </summary>
        private static string GetMethodKey(MethodBase method)
        {
            return method.DeclaringType.FullName + "." + method.Name;
        }

        private void OnSaveTimerElapsed(object? state)
        {
            IronSoftware.Logger.Log("DeprecationLogger saving POST request timer elapsed", ConsoleColor.DarkGray);
            SaveToQueue();
        }

        private void OnSendTimerElapsed(object? state)
        {
            _ = SendQueuedAsync();
        }

        /// <summary>
        /// Returns early when the dictionary is empty, which means a repeated Stop adds no empty
        /// batch.
        /// </summary>
        private void SaveToQueue()
        {
            IronSoftware.Logger.Log("DeprecationLogger saving to server requested", ConsoleColor.DarkGray);
            if (_callCounts.Count == 0)
            {
                return;
            }

            try
            {
                dxrdpn batch;
                lock (_lock)
                {
                    // Only records with a positive count are copied into the batch. The dictionary
                    // is then cleared inside the same lock, so a call recorded at the same moment
                    // lands in either this batch or the next one, never both.
                    batch = new dxrdpn(CompanyName, (_assemblyInfo == null) ? null : _assemblyInfo.yecyys, _callCounts.Values.Where((dxrdpi record) => record.pqkdnn > 0).ToList());
                    _callCounts.Clear();
                }

                // swrcam is called outside the lock, and any exception it throws is logged and
                // swallowed. The counts were already cleared before this call, so they are not put
                // back.
                batch.swrcam();
                IronSoftware.Logger.Log("DeprecationLogger added " + batch.hjkqin + " key(s) to save queue", ConsoleColor.DarkGray);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("DeprecationLogger saving to server exception " + ex.Message + "", ConsoleColor.DarkGray);
            }
        }

        /// <summary>
        /// Batches are posted one after another, and only those whose yjlldf is non-null are sent.
        /// swrcat is called on a batch only when its POST reports success.
        /// </summary>
        private async Task SendQueuedAsync()
        {
            IronSoftware.Logger.Log("DeprecationLogger saving sending calls to method api", ConsoleColor.DarkGray);
            List<dxrdpn> queued = dxrdon<dxrdpn>.swrcaj();
            if (queued.Count == 0)
            {
                return;
            }

            foreach (dxrdpn batch in queued.Where((dxrdpn item) => item.yjlldf != null))
            {
                if (await PostAsync(batch).ConfigureAwait(continueOnCapturedContext: false))
                {
                    batch.swrcat();
                }
            }
        }

        /// <summary>
        /// Returns true to mean the batch needs no retry, and false when the request failed or
        /// threw. The caller uses this result to decide whether to call swrcat.
        /// </summary>
        private async Task<bool> PostAsync(dxrdpn batch)
        {
            IronSoftware.Logger.Log("DeprecationLogger exporting " + batch.hjkqin + " deprecation keys", ConsoleColor.DarkGray);
            if (batch.yjlldf == null)
            {
                IronSoftware.Logger.Log("DeprecationLogger error as the keys count is null", ConsoleColor.DarkGray);
                return true;
            }

            try
            {
                // Each call serializes the batch's records to JSON and uses a new HttpClient with
                // the configured Timeout. A request that runs past the timeout throws and ends in
                // the catch block.
                string json = dxrdph<dxrdpi>.vmnvyl(batch.yjlldf, false);
                using (HttpClient httpClient = new HttpClient())
                {
                    httpClient.Timeout = Timeout;
                    StringContent content = new StringContent(json, Encoding.UTF8, "application/json");
                    // The environment variable, when set, replaces the default endpoint for every
                    // POST.
                    string? environmentVariable = Environment.GetEnvironmentVariable(ApiEndpointVariable);
                    if (environmentVariable == null)
                    {
                        environmentVariable = DefaultApiEndpoint;
                    }

                    string requestUri = environmentVariable;
                    HttpResponseMessage response = await httpClient.PostAsync(requestUri, content).ConfigureAwait(continueOnCapturedContext: false);
                    IronSoftware.Logger.Log("DeprecationLogger API request failed: " + $"{response.StatusCode}", ConsoleColor.DarkGray);
                    if (!response.IsSuccessStatusCode)
                    {
                        IronSoftware.Logger.Log("DeprecationLogger log API request failed", ConsoleColor.DarkGray);
                        return false;
                    }

                    IronSoftware.Logger.Log("DeprecationLogger log API request success", ConsoleColor.DarkGray);
                    return true;
                }
            }
            catch (Exception exception)
            {
                // Before logging, the exception message and a map from the default endpoint to its
                // base address are passed through dxrdom.xdfymp.
                string message = dxrdom.xdfymp(exception.Message, new Dictionary<string, string>
                {
                    { DefaultApiEndpoint, "https://localhost:7161" }
                });
                IronSoftware.Logger.Log("DeprecationLogger request to API error, endpoint unreachable (" + message + ")", ConsoleColor.DarkGray);
                return false;
            }
        }
    }
}
