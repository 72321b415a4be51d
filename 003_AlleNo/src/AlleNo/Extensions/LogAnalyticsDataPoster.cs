/*
 * Queues analytics events per instance, stores them on disk as batches, and posts those batches in
 * the background. The Record, Result and Log methods build pooled event objects and pass them to
 * EnqueueEvent, which applies count and size limits and starts this instance's timers. Flushing
 * (by the flush timer, by the shared flush thread, or on cleanup) drains the queue into a saved
 * PendingBatch and recycles the events. Sending (on initialization and on each send tick) loads
 * every stored batch, posts it as JSON, and deletes only the batches whose post succeeded. The
 * pools, the HttpClient, the flush thread and the registry of live instances are static and shared
 * by all instances.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Non-blocking analytics logger.
    /// Events are queued per instance, grouped into stored batches and posted in the background.
    /// </summary>
    internal class LogAnalyticsDataPoster : IDisposable
    {
        // Environment variable name (public so users can set it)
        private static readonly string EnvironmentVariableName;
        /// <summary>
        /// Used as the target address only when the environment variable is not set.
        /// </summary>
        private static readonly string DefaultSasKey;

        // Configuration
        private const int MaxQueueSize = 100;
        private const int BatchSize = 25;
        private const int FlushIntervalMs = 10000;
        private const int MinimumBatchCount = 1;
        private const int SampleRate = 10;
        private const int RequestTimeoutSeconds = 10;

        /// <summary>
        /// Passed to PostAsync as the request URL, so it holds the environment variable's value or
        /// the default.
        /// </summary>
        private readonly string _cachedKey;

        // Shared static HttpClient (reused across all instances)
        private static HttpClient? _httpClient;

        /// <summary>
        /// Creates the client lazily with double-checked locking, so concurrent first calls still
        /// end up sharing one instance.
        /// </summary>
        private static HttpClient GetHttpClient()
        {
            if (_httpClient != null) return _httpClient;
            // Shares its lock object with EnsureFlushThreadRunning, so lazy creation of the client
            // and of the flush thread never runs at the same time.
            lock (_eventPool)
            {
                _httpClient ??= new HttpClient
                {
                    Timeout = TimeSpan.FromSeconds(NumberTable.GetDouble(5))
                };
                return _httpClient;
            }
        }

        // Object pools to reduce GC pressure
        private static readonly ConcurrentQueue<AnalyticsEvent> _eventPool;
        /// <summary>
        /// Each pool is filled only by its Return method and is capped by a NumberTable count, so
        /// it cannot grow without limit.
        /// </summary>
        private static readonly ConcurrentQueue<Dictionary<string, object>> _dictionaryPool;
        private static readonly ConcurrentQueue<List<AnalyticsEvent>> _listPool;

        private static readonly string RecordEventName;
        private static readonly string ResultEventName;
        private static readonly string DefaultEnvironment;

        // Static single background flush thread (shared across all instances)
        private static Thread? _flushThread;
        /// <summary>
        /// Set by EnqueueEvent when an instance's queue is large; the flush thread only flushes
        /// after this signal and otherwise loops on its wait timeout.
        /// </summary>
        private static readonly AutoResetEvent _flushSignal;
        /// <summary>
        /// Stays false after the static constructor, so the flush loop keeps running for the life
        /// of the process.
        /// </summary>
        private static readonly bool _stopFlushThread;
        /// <summary>
        /// Holds the instances the flush thread checks on each pass; an entry is added each time
        /// InitializeInstance runs.
        /// </summary>
        private static readonly ConcurrentQueue<LogAnalyticsDataPoster> _instancesWithPendingEvents;

        private readonly object _lock = new();
        /// <summary>
        /// Multiple producers may enqueue at once, while flushing drains the queue from timer or
        /// flush-thread callbacks.
        /// </summary>
        private readonly ConcurrentQueue<AnalyticsEvent> _queue = new();

        /// <summary>
        /// Both timers are created on the first enqueued event, not at construction.
        /// </summary>
        private Timer? _sendTimer;
        private Timer? _flushTimer;
        private int _sendIntervalMilliseconds = NumberTable.Get(1068);
        private int _flushIntervalMilliseconds = NumberTable.Get(1069);
        private long _recordCount;
        private long _largeResultCount;
        private long _resultCount;
        /// <summary>
        /// Running total of EstimatedSize over queued events; it is raised when an event is
        /// enqueued and lowered when the event is drained.
        /// </summary>
        private int _queuedSize;

        /// <summary>
        /// Static, so every instance reports the same machine identifier.
        /// </summary>
        private static string? _clientId;
        private string? _platformVersion;
        private string? _platformName;
        private ProjectInfo? _project;

        public string? PlatformName
        {
            get => _platformName;
            set => _platformName = value;
        }

        public ProjectInfo? Project
        {
            get => _project;
            set => _project = value;
        }

        public decimal FlushIntervalSeconds
        {
            get => (decimal)_flushIntervalMilliseconds / NumberTable.Get(1065);
            set
            {
                // The seconds value is scaled by the NumberTable factor and truncated to an int;
                // if the timer does not exist yet, the value is only stored and is used when the
                // timer is created.
                _flushIntervalMilliseconds = (int)(value * NumberTable.Get(1065));
                if (_flushTimer != null)
                    _flushTimer.Change(_flushIntervalMilliseconds, _flushIntervalMilliseconds);
            }
        }

        public decimal SendIntervalSeconds
        {
            get => (decimal)_sendIntervalMilliseconds / NumberTable.Get(1065);
            set
            {
                _sendIntervalMilliseconds = (int)(value * NumberTable.Get(1065));
                if (_sendTimer != null)
                    _sendTimer.Change(_sendIntervalMilliseconds, _sendIntervalMilliseconds);
            }
        }

        /// <summary>
        /// Lazily reads the machine id without locking, so concurrent first reads may each call
        /// GetId, and the last write is kept.
        /// </summary>
        private static string ClientId
        {
            get
            {
                string? id = _clientId;
                if (id == null)
                {
                    id = MachineIdentity.GetId();
                    _clientId = id;
                }
                return id;
            }
        }

        static LogAnalyticsDataPoster()
        {
            EnvironmentVariableName = "ALLENO_LOG_URL";
            DefaultSasKey = StringTable.Get(52968);
            _eventPool = new ConcurrentQueue<AnalyticsEvent>();
            _dictionaryPool = new ConcurrentQueue<Dictionary<string, object>>();
            _listPool = new ConcurrentQueue<List<AnalyticsEvent>>();
            RecordEventName = string.Intern(StringTable.Get(52979));
            ResultEventName = string.Intern(StringTable.Get(52889));
            DefaultEnvironment = string.Intern("prod");
            _flushSignal = new AutoResetEvent(false);
            _stopFlushThread = false;
            _instancesWithPendingEvents = new ConcurrentQueue<LogAnalyticsDataPoster>();
        }

        /// <summary>
        /// Reads the environment variable once, so changing it later has no effect on an existing
        /// instance.
        /// </summary>
        public LogAnalyticsDataPoster()
        {
            string? azureLogKey = Environment.GetEnvironmentVariable(EnvironmentVariableName);
            if (azureLogKey == null)
                azureLogKey = DefaultSasKey;
            _cachedKey = string.Intern(azureLogKey);
        }

        /// <summary>
        /// Setting PlatformName and Project makes IsCleanedUp false, which the flush thread needs
        /// to keep this instance registered.
        /// </summary>
        public void InitializeInstance(string platformName, ProjectInfo project)
        {
            PlatformName = platformName;
            Project = project;
            _platformVersion = project == null ? "" : project.AppVersion;
            RegisterForFlushing();
            // Started without being awaited, so batches stored by earlier runs are sent in the
            // background while the caller continues.
            _ = SendPendingBatchesAsync();
        }

        public void CleanUpThisDataPoster()
        {
            // Clearing both properties first makes IsCleanedUp true, so the flush thread drops
            // this instance on its next pass.
            PlatformName = null;
            Project = null;
            var sendTimer = _sendTimer;
            sendTimer?.Dispose();
            _sendTimer = null;
            var flushTimer = _flushTimer;
            flushTimer?.Dispose();
            _flushTimer = null;
            // The final flush saves any remaining events to disk but does not send them; a later
            // SendPendingBatchesAsync posts them.
            FlushBody();
        }

        public void Dispose()
        {
            CleanUpThisDataPoster();
        }

        // --- Pool management ---

        private static AnalyticsEvent BorrowEvent()
        {
            // A pooled event keeps the previous event's fields, so they are reset before reuse.
            if (_eventPool.TryDequeue(out var evt))
            {
                evt.EventName = null;
                evt.Environment = null;
                evt.Data = null;
                evt.Timestamp = default;
                return evt;
            }
            return new AnalyticsEvent();
        }

        private static void ReturnEvent(AnalyticsEvent evt)
        {
            if (_eventPool.Count < NumberTable.Get(1016))
                _eventPool.Enqueue(evt);
        }

        private static Dictionary<string, object> BorrowDictionary()
        {
            if (_dictionaryPool.TryDequeue(out var dict))
            {
                // Pooled dictionaries are cleared on borrow, not on return, so a returned
                // dictionary keeps its entries until the next borrow.
                dict.Clear();
                return dict;
            }
            return new Dictionary<string, object>(8);
        }

        private static List<AnalyticsEvent> BorrowList()
        {
            if (_listPool.TryDequeue(out var list))
            {
                list.Clear();
                return list;
            }
            return new List<AnalyticsEvent>(NumberTable.Get(1033));
        }

        private static void ReturnDictionary(Dictionary<string, object> dict)
        {
            if (_dictionaryPool.Count < NumberTable.Get(45))
                _dictionaryPool.Enqueue(dict);
        }

        // --- Private instance methods ---

        private void RegisterForFlushing()
        {
            _instancesWithPendingEvents.Enqueue(this);
            EnsureFlushThreadRunning();
        }

        private static void EnsureFlushThreadRunning()
        {
            if (_flushThread != null) return;

            // The check is repeated inside the lock so that two racing callers start only one
            // thread.
            lock (_eventPool)
            {
                if (_flushThread != null) return;
                // Runs as a background thread, so it does not keep the process alive at exit.
                _flushThread = new Thread(StaticFlushLoopBodyAndFlushImmediate)
                {
                    Name = "LogAnalyticsFlushThread",
                    IsBackground = true
                };
                _flushThread.Start();
            }
        }

        private static void StaticFlushLoopBodyAndFlushImmediate()
        {
            while (!_stopFlushThread)
            {
                try
                {
                    // WaitOne returns false on timeout, and in that case the loop waits again
                    // without flushing.
                    if (_flushSignal.WaitOne(NumberTable.Get(986)))
                    {
                        StaticFlushAllPendingInstances();
                    }
                }
                catch
                {
                    // Silent fail
                }
            }
        }

        private static void StaticFlushAllPendingInstances()
        {
            // Collect all instances that are still in use
            List<LogAnalyticsDataPoster> instances = new List<LogAnalyticsDataPoster>();
            // Drains the whole registry first; cleaned-up instances are simply not re-added, which
            // removes them.
            while (_instancesWithPendingEvents.TryDequeue(out var instance))
            {
                if (!instance.IsCleanedUp)
                {
                    instances.Add(instance);
                }
            }

            foreach (LogAnalyticsDataPoster instance in instances)
            {
                // Only instances whose queue has reached the threshold are flushed here; smaller
                // queues wait for their own flush timer.
                if (instance._queue.Count >= NumberTable.Get(1033))
                {
                    instance.FlushBody();
                }

                // Checked again after flushing, because cleanup may have run on another thread in
                // the meantime.
                if (!instance.IsCleanedUp)
                {
                    // Still in use, requeue it
                    _instancesWithPendingEvents.Enqueue(instance);
                }
            }
        }

        /// <summary>
        /// Clears all statically-shared state.
        /// </summary>
        internal static void StaticResetShared()
        {
            // Drops pooled objects and registered instances only; the flush thread, the HttpClient
            // and the cached client id stay in place.
            while (_eventPool.TryDequeue(out _)) { }
            while (_dictionaryPool.TryDequeue(out _)) { }
            while (_listPool.TryDequeue(out _)) { }
            while (_instancesWithPendingEvents.TryDequeue(out _)) { }
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// True only when both PlatformName and Project are null, the state left by
        /// CleanUpThisDataPoster or before initialization.
        /// </summary>
        private bool IsCleanedUp
        {
            get
            {
                if (PlatformName == null)
                    return Project == null;
                return false;
            }
        }

        public void RecordEvent(ProjectInfo project, int count, string name, double value)
        {
            long recordNumber = Interlocked.Increment(ref _recordCount);
            // Keeps one call in ten: calls numbered 10, 20, 30 are recorded, and calls 1 to 9
            // return here.
            if (recordNumber % SampleRate != 0)
                return;

            try
            {
                var evt = BorrowEvent();
                var data = BorrowDictionary();
                evt.EventName = RecordEventName;
                // project is dereferenced without a null check; a null project throws, and the
                // catch below drops the event.
                evt.Environment = string.Intern(project.Environment);
                evt.Data = data;
                evt.Timestamp = DateTime.UtcNow;
                data[string.Intern(StringTable.Get(52380))] = count;
                data[string.Intern(StringTable.Get(52394))] = string.Intern(name);
                data[string.Intern(StringTable.Get(52593))] = value;
                data[string.Intern(StringTable.Get(52356))] = recordNumber;
                data[string.Intern(StringTable.Get(52410))] = string.Intern(project.AppVersion);
                EnqueueEvent(evt);
            }
            catch
            {
                // Silent fail
            }
        }

        public void RecordResult(ProjectInfo project, bool flag, int count, long amount)
        {
            // When flag is true, results with an amount below the NumberTable threshold are
            // skipped; non-flag results are always recorded.
            if (flag && amount < NumberTable.Get(1070))
                return;

            try
            {
                long largeResultCount;
                long resultCount;
                // Example: a call with flag false and count 3 raises both counters, while flag
                // false with count 2 raises only the result counter.
                if (!flag && count >= 3)
                {
                    largeResultCount = Interlocked.Increment(ref _largeResultCount);
                    resultCount = Interlocked.Increment(ref _resultCount);
                }
                else
                {
                    // Read without Interlocked, so a value written at the same time by another
                    // thread may not be seen yet.
                    largeResultCount = _largeResultCount;
                    resultCount = Interlocked.Increment(ref _resultCount);
                }

                var evt = BorrowEvent();
                var data = BorrowDictionary();
                evt.EventName = ResultEventName;
                evt.Environment = string.Intern(project.Environment);
                evt.Data = data;
                evt.Timestamp = DateTime.UtcNow;
                data[string.Intern(StringTable.Get(52828))] = flag;
                data[string.Intern(StringTable.Get(52485))] = count;
                data[string.Intern(StringTable.Get(52640))] = amount;
                data[string.Intern(StringTable.Get(52711))] = largeResultCount;
                data[string.Intern(StringTable.Get(52686))] = resultCount;
                data[string.Intern(StringTable.Get(52639))] = string.Intern(project.AppVersion);
                EnqueueEvent(evt);
            }
            catch
            {
                // Silent fail
            }
        }

        public void LogEvent(string eventName, Dictionary<string, object> data)
        {
            try
            {
                var evt = BorrowEvent();
                evt.EventName = string.Intern(eventName);
                evt.Environment = Project?.Environment != null ? string.Intern(Project.Environment) : DefaultEnvironment;
                // The caller's dictionary is stored without copying; after flushing it goes back
                // to the shared pool and may be cleared and reused, so the caller must not keep
                // using it.
                evt.Data = data;
                evt.Timestamp = DateTime.UtcNow;
                EnqueueEvent(evt);
            }
            catch
            {
                // Silent fail
            }
        }

        private void EnqueueEvent(AnalyticsEvent evt)
        {
            // When the queue is over the count limit, the event is recycled straight away and is
            // lost.
            if (_queue.Count >= NumberTable.Get(54))
            {
                RecycleEvent(evt);
                return;
            }

            int size = evt.EstimatedSize;
            // Reserves the size first and releases it if the total goes over the limit, so
            // concurrent callers cannot together go over it.
            if (Interlocked.Add(ref _queuedSize, size) > NumberTable.Get(1069))
            {
                Interlocked.Add(ref _queuedSize, -size);
                RecycleEvent(evt);
                return;
            }

            // The timers are ensured after every enqueue, but their null checks make each one be
            // created only once.
            _queue.Enqueue(evt);
            EnsureFlushTimer();
            EnsureSendTimer();
            if (_queue.Count < NumberTable.Get(1016))
                return;
            // Wakes the shared flush thread only once the queue reaches the NumberTable count.
            _flushSignal.Set();
        }

        /// <summary>
        /// Returns the event's dictionary and the event to their pools; each pool ignores the
        /// object if it is full.
        /// </summary>
        private static void RecycleEvent(AnalyticsEvent evt)
        {
            if (evt.Data != null)
                ReturnDictionary(evt.Data);
            ReturnEvent(evt);
        }

        private void EnsureSendTimer()
        {
            if (_sendTimer != null) return;
            lock (_lock)
            {
                if (_sendTimer == null)
                    _sendTimer = new Timer(OnSendTimerElapsed, null, _sendIntervalMilliseconds, _sendIntervalMilliseconds);
            }
        }

        private void EnsureFlushTimer()
        {
            if (_flushTimer != null) return;
            lock (_lock)
            {
                if (_flushTimer == null)
                    _flushTimer = new Timer(OnFlushTimerElapsed, null, _flushIntervalMilliseconds, _flushIntervalMilliseconds);
            }
        }

        /// <summary>
        /// Timer callbacks for the same instance can overlap with each other and with the flush
        /// thread, and the concurrent queue lets them each drain part of it.
        /// </summary>
        private void OnFlushTimerElapsed(object? state)
        {
            FlushBody();
        }

        private void OnSendTimerElapsed(object? state)
        {
            _ = SendPendingBatchesAsync();
        }

        private void FlushBody()
        {
            try
            {
                List<AnalyticsEvent> events = new List<AnalyticsEvent>();
                // Lowers the queued size for each drained event so that EnqueueEvent accepts new
                // events again.
                while (_queue.TryDequeue(out var evt))
                {
                    events.Add(evt);
                    Interlocked.Add(ref _queuedSize, -evt.EstimatedSize);
                }

                if (events.Count == 0)
                    return;

                // Persists the drained events together with the client id and platform version, so
                // they survive until a successful send deletes them.
                var batch = new PendingBatch(events, ClientId, _platformVersion);
                batch.Save();

                // Events are recycled only after Save returns, since recycling puts their data
                // dictionaries back into the pool.
                foreach (var sent in events)
                {
                    RecycleEvent(sent);
                }
            }
            catch (Exception)
            {
                // Silent fail
            }
        }

        private async Task SendPendingBatchesAsync()
        {
            try
            {
                // Loads every stored batch, including batches saved before this instance was
                // created.
                List<PendingBatch> batches = PendingBatch.LoadAll();
                if (batches.Count == 0)
                    return;

                foreach (var batch in batches)
                {
                    if (batch.Events == null || batch.Events.Count == 0)
                        continue;

                    // Falls back to this instance's version and client id when the stored batch
                    // has none.
                    var payload = new BatchPayload
                    {
                        Events = batch.Events,
                        Version = batch.Version ?? _platformVersion,
                        ClientId = batch.ClientId ?? ClientId,
                        SentAt = DateTime.UtcNow
                    };

                    // Batches are posted one after another; a failed post leaves the batch stored,
                    // so it is retried on the next send tick.
                    if (await PostAsync(payload, _cachedKey).ConfigureAwait(false))
                    {
                        batch.Delete();
                    }
                }
            }
            catch
            {
                // Silent fail - telemetry must never break the caller's code
            }
        }

        private static async Task<bool> PostAsync<T>(T payload, string url)
        {
            try
            {
                // Serialized with Newtonsoft.Json's default settings, so pooled event objects are
                // written as they are at this moment.
                string json = JsonConvert.SerializeObject(payload);
                var content = new StringContent(json, Encoding.UTF8, StringTable.Get(53004));
                using var request = new HttpRequestMessage(HttpMethod.Post, url) { Content = content };
                // The token timeout and the client's own Timeout both use the same NumberTable
                // value, so whichever expires first cancels the request.
                using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(NumberTable.GetDouble(5)));
                HttpResponseMessage response = await GetHttpClient().SendAsync(request, cts.Token).ConfigureAwait(false);
                return response.IsSuccessStatusCode;
            }
            catch
            {
                // Any failure, including a timeout or cancellation, is reported as false, which
                // keeps the batch stored.
                return false;
            }
        }
    }
}
