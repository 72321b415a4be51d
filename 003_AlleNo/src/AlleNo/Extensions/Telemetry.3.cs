/*
 * Collects usage, completion and custom events into pooled TelemetryData records, queues them per
 * instance, saves them as stored TelemetryBatch objects, and later posts those stored batches as
 * JSON to a metrics endpoint. Each event goes through a Track method and then EnqueueData, which
 * applies a count cap and a size budget and lazily starts two per-instance timers. The completion
 * timer moves the queue into a saved batch, and the flush timer sends pending batches and deletes
 * the ones accepted. A single static background thread, started by the first Initialize, wakes
 * when EnqueueData signals it and saves the queue of any registered instance that has grown past a
 * threshold. The object pools, the HttpClient, the cached device fingerprint and the instance
 * registry are static and shared by all instances, and every failure is swallowed so callers never
 * see an exception.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;
using System.Net.Http.Headers;
#nullable disable

namespace AlleNo.Extensions
{
    /// <summary>
    /// Low-impact telemetry that samples, batches and sends usage and completion events
    /// </summary>
    internal class Telemetry : IDisposable
    {
        /// <summary>
        /// Name of the environment variable the constructor reads; when it is unset, the endpoint
        /// falls back to GlobalMetricsEndpoint.
        /// </summary>
        private static readonly string MetricsEndpointEnvVar = FleskyBacksideCornrack.jgtsmr(21405);
        private static readonly string GlobalMetricsEndpoint = FleskyBacksideCornrack.jgtsmr(44122);
        private const int MaxBatchSize = 100;
        private const int SampleRate = 25;
        private const int MaxQueueSize = 10000;
        private const int MaxRetries = 1;
        private const int HttpTimeoutSeconds = 10;
        private const int MaxPoolSize = 10;
        /// <summary>
        /// Fixed once in the constructor and used for every send from this instance.
        /// </summary>
        private readonly string _metricsEndpoint;
        /// <summary>
        /// Created lazily by the _httpClient property and then shared by all instances.
        /// </summary>
        private static HttpClient _sharedHttpClient;
        /// <summary>
        /// Pool of recycled event records, shared by all instances; RentData takes from it and
        /// Recycle/ReturnData put records back.
        /// </summary>
        private static readonly ConcurrentQueue<TelemetryData> _dataPool;
        private static readonly ConcurrentQueue<Dictionary<string, object>> _customPropsPool;
        private static readonly ConcurrentQueue<List<TelemetryData>> _listPool;
        private static readonly string _usageType;
        private static readonly string _completionType;
        private static readonly string _defaultSource;
        private static Thread _backgroundThread;
        /// <summary>
        /// Auto-reset, so each Set releases one wait in the background loop and then resets itself.
        /// </summary>
        private static readonly AutoResetEvent _flushEvent;
        /// <summary>
        /// Readonly and assigned only in the static constructor, so the background loop tests the
        /// same value on every pass.
        /// </summary>
        private static readonly bool _shouldStop;
        /// <summary>
        /// Registry of initialized instances; the background thread drains it on each pass and
        /// re-enqueues the ones still active.
        /// </summary>
        private static readonly ConcurrentQueue<Telemetry> _completionQueue;
        private Timer _flushTimer;
        private Timer _completionFlushTimer;
        private readonly object _lockObject = new object();
        /// <summary>
        /// Per-instance queue of records waiting to be saved; its length and _currentBatchSize
        /// together limit how much can wait.
        /// </summary>
        private readonly ConcurrentQueue<TelemetryData> _batchQueue = new ConcurrentQueue<TelemetryData>();
        /// <summary>
        /// Both intervals are in milliseconds, start from looked-up values and can be changed
        /// through the FlushInterval and CompletionFlushInterval properties.
        /// </summary>
        private int _flushIntervalMs = FleskyBacksideCornrack.jgtsmo(1068);
        private int _completionFlushIntervalMs = FleskyBacksideCornrack.jgtsmo(1069);
        private long _usageCounter;
        private long _completionCounter;
        private long _totalCounter;
        /// <summary>
        /// Running total of item.Size for queued records, raised in EnqueueData and lowered in
        /// FlushCompletions, always through Interlocked.
        /// </summary>
        private int _currentBatchSize = 0;
        private static string _cachedDeviceFingerprint;
        private string _source;
        private string _product;
        private IPackage _package;

        /// <summary>
        /// Product that is sending telemetry
        /// </summary>
        public string Product
        {
            get => _product;
            set => _product = value;
        }

        /// <summary>
        /// Package that is sending telemetry
        /// </summary>
        public IPackage Package
        {
            get => _package;
            set => _package = value;
        }

        /// <summary>
        /// Flush interval in seconds
        /// </summary>
        public decimal FlushInterval
        {
            // Both operands are int, so the division truncates before the result becomes decimal
            // and any fractional part is lost on read.
            get => _flushIntervalMs / FleskyBacksideCornrack.jgtsmo(1065);
            set
            {
                // The cast to int drops any fraction left after scaling; Change restarts a running
                // timer with the new due time and period, and if no timer exists yet the new value
                // is used when StartFlushTimer creates it.
                _flushIntervalMs = (int)(value * FleskyBacksideCornrack.jgtsmo(1065));
                _flushTimer?.Change(_flushIntervalMs, _flushIntervalMs);
            }
        }

        /// <summary>
        /// Completion flush interval in seconds
        /// </summary>
        public decimal CompletionFlushInterval
        {
            get => _completionFlushIntervalMs / FleskyBacksideCornrack.jgtsmo(1065);
            set
            {
                _completionFlushIntervalMs = (int)(value * FleskyBacksideCornrack.jgtsmo(1065));
                _completionFlushTimer?.Change(_completionFlushIntervalMs, _completionFlushIntervalMs);
            }
        }

        /// <summary>
        /// GetFingerprint is called on the first read, and later reads return the cached value.
        /// </summary>
        private static string _deviceFingerprint
        {
            get
            {
                if (_cachedDeviceFingerprint == null)
                {
                    _cachedDeviceFingerprint = DeviceIdentity.GetFingerprint();
                }
                return _cachedDeviceFingerprint;
            }
        }

        /// <summary>
        /// Double-checked locking on _dataPool: the unlocked null test keeps the common path
        /// lock-free, and the second test inside the lock stops two threads from both creating a
        /// client.
        /// </summary>
        private static HttpClient _httpClient
        {
            get
            {
                if (_sharedHttpClient != null)
                    return _sharedHttpClient;
                
                lock (_dataPool)
                {
                    if (_sharedHttpClient == null)
                    {
                        _sharedHttpClient = new HttpClient();
                        _sharedHttpClient.Timeout = TimeSpan.FromSeconds(FleskyBacksideCornrack.jgtsmo(5));
                    }
                    return _sharedHttpClient;
                }
            }
        }

        /// <summary>
        /// Initialize a new Telemetry instance.
        /// The endpoint comes from the environment variable, then the default.
        /// </summary>
        public Telemetry()
        {
            // A set variable overrides GlobalMetricsEndpoint; only an unset one, which returns
            // null, falls back to it.
            string envEndpoint = Environment.GetEnvironmentVariable(MetricsEndpointEnvVar);
            _metricsEndpoint = string.Intern(envEndpoint ?? GlobalMetricsEndpoint);
        }

        /// <summary>
        /// Initialize background processing for telemetry
        /// </summary>
        public void Initialize(string product, IPackage package)
        {
            Product = product;
            Package = package;
            // _source is stamped on batches this instance saves and fills in for loaded batches
            // that carry no source of their own.
            _source = package == null ? "" : package.Name;
            RegisterInstance();
            // Fire-and-forget: batches stored earlier are sent without blocking the caller, and
            // errors are swallowed inside SendPendingBatchesAsync.
            _ = SendPendingBatchesAsync();
        }

        /// <summary>
        /// Stop the timers and flush the queued telemetry data
        /// </summary>
        public void Cleanup()
        {
            // Clearing both Product and Package makes IsInactive true, so the background thread
            // drops this instance from _completionQueue on its next pass.
            Product = null;
            Package = null;
            _flushTimer?.Dispose();
            _flushTimer = null;
            _completionFlushTimer?.Dispose();
            _completionFlushTimer = null;
            // Whatever is still queued is saved as a batch so a later SendPendingBatchesAsync call
            // can send it.
            FlushCompletions();
        }

        /// <summary>
        /// Dispose of telemetry resources
        /// </summary>
        public void Dispose()
        {
            Cleanup();
        }

        /// <summary>
        /// A pooled record still holds the values of its last event, so each field is reset before
        /// reuse.
        /// </summary>
        private static TelemetryData RentData()
        {
            if (_dataPool.TryDequeue(out var item))
            {
                // Clear the reused object
                item.Source = null;
                item.Method = null;
                item.Customproperties = null;
                item.Timestamp = default;
                return item;
            }
            
            return new TelemetryData();
        }

        /// <summary>
        /// The pool is capped at the jgtsmo(1016) count; records beyond it are not kept and are
        /// left to the garbage collector.
        /// </summary>
        private static void ReturnData(TelemetryData item)
        {
            // Return to pool for reuse
            if (_dataPool.Count < FleskyBacksideCornrack.jgtsmo(1016))
                _dataPool.Enqueue(item);
        }

        /// <summary>
        /// Pooled dictionaries are cleared before reuse; new ones get their initial capacity from
        /// jgtsmo(28).
        /// </summary>
        private static Dictionary<string, object> RentCustomProperties()
        {
            if (_customPropsPool.TryDequeue(out var props))
            {
                props.Clear();
                return props;
            }
            return new Dictionary<string, object>(FleskyBacksideCornrack.jgtsmo(28));
        }

        /// <summary>
        /// Same rent pattern as RentCustomProperties, for lists of records.
        /// </summary>
        private static List<TelemetryData> RentList()
        {
            if (_listPool.TryDequeue(out var list))
            {
                list.Clear();
                return list;
            }
            return new List<TelemetryData>(FleskyBacksideCornrack.jgtsmo(1033));
        }

        /// <summary>
        /// Capped like ReturnData, at the jgtsmo(45) count.
        /// </summary>
        private static void ReturnCustomProperties(Dictionary<string, object> props)
        {
            if (_customPropsPool.Count < FleskyBacksideCornrack.jgtsmo(45))
                _customPropsPool.Enqueue(props);
        }

        /// <summary>
        /// Each Initialize call enqueues this instance again, so an instance initialized twice is
        /// registered twice.
        /// </summary>
        private void RegisterInstance()
        {
            // Add telemetry instance to completion queue
            _completionQueue.Enqueue(this);
            
            // Start background thread if needed
            EnsureBackgroundThreadStarted();
        }

        /// <summary>
        /// Same double-checked locking on _dataPool as _httpClient, so at most one background
        /// thread is created; IsBackground decides whether the thread keeps the process alive.
        /// </summary>
        private static void EnsureBackgroundThreadStarted()
        {
            if (_backgroundThread != null)
                return;
                
            lock (_dataPool)
            {
                if (_backgroundThread != null)
                    return;
                
                _backgroundThread = new Thread(ProcessCompletionQueue)
                {
                    Name = FleskyBacksideCornrack.jgtsmr(21033),
                    IsBackground = FleskyBacksideCornrack.jgtsmo(1) != 0
                };
                _backgroundThread.Start();
            }
        }

        /// <summary>
        /// WaitOne returns false on timeout, so a pass runs only after EnqueueData has called Set;
        /// any exception from a pass is swallowed and the loop goes on.
        /// </summary>
        private static void ProcessCompletionQueue()
        {
            while (!_shouldStop)
            {
                try
                {
                    // Wait for signal or timeout
                    if (_flushEvent.WaitOne(FleskyBacksideCornrack.jgtsmo(986)))
                    {
                        ProcessCompletionsInBatch();
                    }
                }
                catch
                {
                    // Ignore errors in background processing
                }
            }
        }

        /// <summary>
        /// Instances are first moved into a local list so that re-enqueueing them in the foreach
        /// does not feed the same while loop that is draining the queue; inactive ones are dropped
        /// and not re-queued.
        /// </summary>
        private static void ProcessCompletionsInBatch()
        {
            var activeTelemetryInstances = new List<Telemetry>();
            
            // Collect telemetry instances from completion queue
            while (_completionQueue.TryDequeue(out var telemetry))
            {
                if (!telemetry.IsInactive)
                    activeTelemetryInstances.Add(telemetry);
            }
            
            foreach (var telemetry in activeTelemetryInstances)
            {
                // Flush the batch queue of this telemetry instance
                if (telemetry._batchQueue.Count >= FleskyBacksideCornrack.jgtsmo(1033))
                    telemetry.FlushCompletions();
                    
                // Put telemetry instance back if it should continue processing
                if (!telemetry.IsInactive)
                    _completionQueue.Enqueue(telemetry);
            }
        }

        /// <summary>
        /// Empties the pools and the registry, then forces a full collection; the background
        /// thread, the shared HttpClient and the cached fingerprint are left as they are.
        /// </summary>
        internal static void Reset()
        {
            // Clear pools for testing
            while (_dataPool.TryDequeue(out _)) { }
            while (_customPropsPool.TryDequeue(out _)) { }
            while (_listPool.TryDequeue(out _)) { }
            while (_completionQueue.TryDequeue(out _)) { }
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// True whenever both Product and Package are null, as before Initialize sets them or after
        /// Cleanup clears them.
        /// </summary>
        private bool IsInactive => _product == null && _package == null;

        /// <summary>
        /// Track a usage/function call event
        /// </summary>
        /// <param name="package">Package that is used</param>
        /// <param name="resultCode">Numeric result code</param>
        /// <param name="method">Name of the called method</param>
        /// <param name="executionTime">Execution time in milliseconds</param>
        public void TrackUsage(IPackage package, int resultCode, string method, double executionTime)
        {
            Dictionary<string, object> customProperties = null;
            // Use counter for statistical sampling to avoid expensive Random operations
            var count = Interlocked.Increment(ref _usageCounter);
            if (count % FleskyBacksideCornrack.jgtsmo(43) != 0)
                return; // Skip events that are not sampled
            
            // Failures such as a null package, whose Name is read, are caught below and the event
            // is dropped.
            try
            {
                var telemetryData = RentData();
                customProperties = RentCustomProperties();
                customProperties[string.Intern(FleskyBacksideCornrack.jgtsmr(21319))] = resultCode;
                customProperties[string.Intern(FleskyBacksideCornrack.jgtsmr(21292))] = count;
                customProperties[string.Intern(FleskyBacksideCornrack.jgtsmr(21013))] = string.Intern(method);
                customProperties[string.Intern(FleskyBacksideCornrack.jgtsmr(20998))] = string.Intern(package.Name);
                customProperties[string.Intern(FleskyBacksideCornrack.jgtsmr(21216))] = executionTime;
                telemetryData.Method = _usageType;
                telemetryData.Source = string.Intern(package.ShortName);
                telemetryData.Timestamp = DateTime.UtcNow;
                telemetryData.Customproperties = customProperties;
                // Add to batch queue
                EnqueueData(telemetryData);
            }
            catch
            {
                // Silently ignore all telemetry errors to prevent any impact on main application
            }
        }

        /// <summary>
        /// Track a completion event
        /// </summary>
        /// <param name="package">Package that completed the operation</param>
        /// <param name="success">Whether the operation succeeded</param>
        /// <param name="resultCode">Numeric result code</param>
        /// <param name="executionTime">Execution time in milliseconds</param>
        public void TrackCompletion(IPackage package, bool success, int resultCode, long executionTime)
        {
            Dictionary<string, object> customProperties = null;
            // Skip fast successful operations
            if (success && executionTime < FleskyBacksideCornrack.jgtsmo(1070))
                return;
            try
            {
                long completionCount;
                long totalCount;
                // Only failures whose resultCode is at least jgtsmo(6) advance _completionCounter;
                // every other event reads its current value unchanged, while _totalCounter
                // advances for every event that passes the duration filter.
                if (!success && resultCode >= FleskyBacksideCornrack.jgtsmo(6))
                {
                    completionCount = Interlocked.Increment(ref _completionCounter);
                    totalCount = Interlocked.Increment(ref _totalCounter);
                }
                else
                {
                    completionCount = _completionCounter;
                    totalCount = Interlocked.Increment(ref _totalCounter);
                }
                var completionData = RentData();
                customProperties = RentCustomProperties();
                customProperties[string.Intern(FleskyBacksideCornrack.jgtsmr(21265))] = string.Intern(package.Name);
                customProperties[string.Intern(FleskyBacksideCornrack.jgtsmr(21249))] = totalCount;
                customProperties[string.Intern(FleskyBacksideCornrack.jgtsmr(21488))] = resultCode;
                customProperties[string.Intern(FleskyBacksideCornrack.jgtsmr(21483))] = success;
                customProperties[string.Intern(FleskyBacksideCornrack.jgtsmr(21475))] = completionCount;
                customProperties[string.Intern(FleskyBacksideCornrack.jgtsmr(21459))] = executionTime;
                completionData.Method = _completionType;
                completionData.Source = string.Intern(package.ShortName);
                completionData.Timestamp = DateTime.UtcNow;
                completionData.Customproperties = customProperties;
                // Add to batch queue
                EnqueueData(completionData);
            }
            catch
            {
                // Silently ignore all telemetry errors to prevent any impact on main application
            }
        }

        /// <summary>
        /// Track a custom event
        /// </summary>
        /// <param name="method">Name of the event</param>
        /// <param name="customProperties">Custom event data</param>
        public void TrackCustomEvent(string method, Dictionary<string, object> customProperties)
        {
            // The caller's dictionary is stored as is, not copied; when the record is recycled it
            // enters the shared dictionary pool, where it is cleared and rented out again, so the
            // caller should not keep using it.
            try
            {
                var customData = RentData();
                customData.Method = string.Intern(method);
                // Without a package short name the event falls back to the static default source.
                customData.Source = Package?.ShortName != null ? string.Intern(Package.ShortName) : _defaultSource;
                customData.Timestamp = DateTime.UtcNow;
                customData.Customproperties = customProperties;
                
                EnqueueData(customData);
            }
            catch
            {
                // Silently ignore all telemetry errors to prevent any impact on main application
            }
        }

        /// <summary>
        /// The count cap is checked first; a record over it goes straight back to the pools.
        /// </summary>
        private void EnqueueData(TelemetryData item)
        {
            if (_batchQueue.Count >= FleskyBacksideCornrack.jgtsmo(54))
            {
                Recycle(item);
                return;
            }

            int size = item.Size;
            // The size is reserved with Interlocked.Add before the check, so concurrent callers
            // cannot all pass the budget on a stale total; an over-budget record has its size
            // taken back and is recycled.
            if (Interlocked.Add(ref _currentBatchSize, size) > FleskyBacksideCornrack.jgtsmo(1069))
            {
                Interlocked.Add(ref _currentBatchSize, -size);
                Recycle(item);
                return;
            }

            // Both timers start lazily on the first accepted record and keep running until Cleanup
            // disposes them.
            _batchQueue.Enqueue(item);
            StartFlushTimer();
            StartCompletionFlushTimer();

            // Signal the background thread when the batch is large enough
            if (_batchQueue.Count >= FleskyBacksideCornrack.jgtsmo(1016))
                _flushEvent.Set();
        }

        /// <summary>
        /// Returns the record's dictionary to its pool, then the record itself.
        /// </summary>
        private static void Recycle(TelemetryData item)
        {
            if (item.Customproperties != null)
                ReturnCustomProperties(item.Customproperties);
            ReturnData(item);
        }

        /// <summary>
        /// Double-checked on _lockObject so concurrent enqueues create only one timer; it first
        /// fires after one interval and then repeats at that interval.
        /// </summary>
        private void StartFlushTimer()
        {
            if (_flushTimer != null)
                return;

            lock (_lockObject)
            {
                if (_flushTimer == null)
                    _flushTimer = new Timer(OnFlushTimer, null, _flushIntervalMs, _flushIntervalMs);
            }
        }

        /// <summary>
        /// Same pattern as StartFlushTimer, for the completion interval.
        /// </summary>
        private void StartCompletionFlushTimer()
        {
            if (_completionFlushTimer != null)
                return;

            lock (_lockObject)
            {
                if (_completionFlushTimer == null)
                    _completionFlushTimer = new Timer(OnCompletionFlushTimer, null, _completionFlushIntervalMs, _completionFlushIntervalMs);
            }
        }

        private void OnCompletionFlushTimer(object state)
        {
            FlushCompletions();
        }

        private void OnFlushTimer(object state)
        {
            _ = SendPendingBatchesAsync();
        }

        /// <summary>
        /// Move all queued items into a stored batch
        /// </summary>
        private void FlushCompletions()
        {
            try
            {
                // Each dequeued record lowers _currentBatchSize by its size, which frees room in
                // the budget EnqueueData checks.
                var items = new List<TelemetryData>();
                while (_batchQueue.TryDequeue(out var item))
                {
                    items.Add(item);
                    Interlocked.Add(ref _currentBatchSize, -item.Size);
                }

                // An empty queue returns here, so no empty batch is saved.
                if (items.Count == 0)
                    return;

                var batch = new TelemetryBatch(items, _deviceFingerprint, _source);
                batch.Save();

                // Records go back to the pools only after Save returns.
                foreach (var item in items)
                    Recycle(item);
            }
            catch
            {
                // Silently ignore all telemetry errors to prevent any impact on main application
            }
        }

        /// <summary>
        /// Send stored batches and delete the ones that were accepted
        /// </summary>
        private async Task SendPendingBatchesAsync()
        {
            try
            {
                // Each stored batch is sent on its own, and only accepted ones are deleted, so a
                // failed send leaves that batch for the next call.
                var batches = TelemetryBatch.LoadPending();
                if (batches.Count == 0)
                    return;

                foreach (var batch in batches)
                {
                    if (batch.Items == null || batch.Items.Count == 0)
                        continue;

                    var payload = new MetricsPayload
                    {
                        Records = batch.Items,
                        Source = batch.Source ?? _source,
                        DeviceId = batch.DeviceId ?? _deviceFingerprint,
                        Timestamp = DateTime.UtcNow
                    };

                    if (await SendPayloadAsync(payload, _metricsEndpoint).ConfigureAwait(FleskyBacksideCornrack.jgtsmo(0) != 0))
                        batch.Delete();
                }
            }
            catch
            {
                // Silently ignore all telemetry errors to prevent any impact on main application
            }
        }

        private static async Task<bool> SendPayloadAsync<T>(T data, string endpoint)
        {
            try
            {
                // Serialized with Newtonsoft.Json, and the body is UTF-8 with the media type from
                // jgtsmr(44343).
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(data);
                var content = new StringContent(json, System.Text.Encoding.UTF8, FleskyBacksideCornrack.jgtsmr(44343));
                
                using var request = new HttpRequestMessage(HttpMethod.Post, endpoint);
                request.Content = content;
                
                // The token cancels the request after jgtsmo(5) seconds, the same value used for
                // the client's Timeout.
                using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(FleskyBacksideCornrack.jgtsmo(5)));
                var response = await _httpClient.SendAsync(request, cts.Token).ConfigureAwait(FleskyBacksideCornrack.jgtsmo(0) != 0);
                
                return response.IsSuccessStatusCode;
            }
            catch
            {
                // Any exception, including a cancelled request, returns the same boolean as a
                // rejected send, so the caller keeps the batch.
                return FleskyBacksideCornrack.jgtsmo(0) != 0; // Fail silently
            }
        }

        /// <summary>
        /// Runs before the first use of the type, so the pools, the event and the registry exist
        /// before any instance method touches them; _dataPool also serves as the lock object for
        /// the lazy static members.
        /// </summary>
        static Telemetry()
        {
            _dataPool = new ConcurrentQueue<TelemetryData>();
            _customPropsPool = new ConcurrentQueue<Dictionary<string, object>>();
            _listPool = new ConcurrentQueue<List<TelemetryData>>();
            _defaultSource = string.Intern(FleskyBacksideCornrack.jgtsmr(44204));
            _usageType = string.Intern(FleskyBacksideCornrack.jgtsmr(44045));
            _completionType = string.Intern(FleskyBacksideCornrack.jgtsmr(44234));
            _flushEvent = new AutoResetEvent(FleskyBacksideCornrack.jgtsmo(0) != 0);
            _shouldStop = FleskyBacksideCornrack.jgtsmo(0) != 0;
            _completionQueue = new ConcurrentQueue<Telemetry>();
        }
    }
}
