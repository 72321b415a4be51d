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
    /// Non-blocking telemetry client for IronXL metrics aggregation
    /// Uses a shared HttpClient, object pooling, and background processing
    /// </summary>
    internal class TelemetryClient : IDisposable
    {
        #region Static Configuration

        private static readonly string EnvVarName = "IRONXL_TELEMETRY"; 
        private static readonly string DefaultEndpoint = "https://telemetry.example/api/frameworktelemetry/Store"; 

        private const int QueueSoftLimit = 100;
        private const int QueueHardLimit = 25;
        private const int GlobalQueueLimit = 10000;
        private const int BatchRetryCount = 1;
        private const int BatchRetryDelaySeconds = 10;
        private const int SampleRate = 10;

        #endregion

        #region Object Pooling

        // Message object pool to reduce GC pressure - STATIC to share across all client instances
        private static readonly ConcurrentQueue<Message> _messagePool = new ConcurrentQueue<Message>();

        // Dictionary pool for metrics reuse - STATIC to share across all client instances
        private static readonly ConcurrentQueue<Dictionary<string, object>> _dictionaryPool = new ConcurrentQueue<Dictionary<string, object>>();

        // List pool for batch collections - STATIC to share across all client instances
        private static readonly ConcurrentQueue<List<Message>> _listPool = new ConcurrentQueue<List<Message>>();

        // Shared HttpClient - created lazily on first use
        private static HttpClient? _httpClient;

        // Static constants computed once - shared across all client instances
        private static readonly string _usageAssemblyName = string.Intern("UsageEvents");
        private static readonly string _validationAssemblyName = string.Intern("ValidationEvents");
        private static readonly string _unknownAssembly = string.Intern("Unknown");
        private static string _machineFingerprint;

        /// <summary>
        /// Gets the machine fingerprint, computing it once on first use
        /// </summary>
        private static string MachineFingerprint => _machineFingerprint ??= DeviceId.IDevice.GetMachineFingerprint();

        /// <summary>
        /// Gets or creates the shared HttpClient instance
        /// </summary>
        private static HttpClient GetHttpClient()
        {
            if (_httpClient != null)
                return _httpClient;
            
            // _messagePool doubles as the static lock object. The null check is repeated inside
            // the lock so two racing threads never create two HttpClients.
            lock (_messagePool)
            {
                // The field is re-read under the lock because another thread may have set it after
                // the unlocked check above.
                HttpClient client = _httpClient;
                if (client == null)
                {
                    client = new HttpClient();
                    client.Timeout = System.TimeSpan.FromSeconds(5);
                    _httpClient = client;
                }
                return client;
            }
        }

        #endregion

        #region Instance Fields

        private readonly object _lock = new();
        private readonly ConcurrentQueue<Message> _postEventsQueue = new ConcurrentQueue<Message>();
        private readonly string _telemetryEndpoint;

        private int _delayDispatch = 10000;

        private int _throttle = 1000;
        private int _totalQueueSize;
        private Timer? _timer, _timerThrottle;

        // Counters for sampling and validation events
        private long _sampleCounter;
        private long _failedValidationCount;
        private long _validationCount;

        private string _licenseKey;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the API key for authenticating telemetry requests
        /// </summary>
        public string APIKey { get; set; }

        /// <summary>
        /// Gets or sets the license data used for activation and authentication
        /// </summary>
        public LicensingData LicenseData { get; set; }

        /// <summary>
        /// Gets or sets the delay in seconds between batch dispatches
        /// </summary>
        public decimal Delay
        {
            // Milliseconds are converted to seconds, so the default 10000 reads as 10.
            get => (decimal)(_delayDispatch / 1000.0);
            set
            {
                // Seconds are converted to milliseconds, and fractions below a millisecond are
                // truncated, so 2.5 becomes 2500. A running timer picks up the new period at once.
                _delayDispatch = (int)(value * 1000);
                if (_timer != null)
                    _timer.Change(_delayDispatch, _delayDispatch);
            }
        }

        /// <summary>
        /// Gets or sets the timespan in seconds between queue flushes
        /// </summary>
        public decimal TimeSpan
        {
            get => (decimal)(_throttle / 1000.0);
            set
            {
                // Same conversion as Delay. The default 1000 ms reads as 1 second.
                _throttle = (int)(value * 1000);
                if (_timerThrottle != null)
                    _timerThrottle.Change(_throttle, _throttle);
            }
        }

        #endregion

        #region Lifecycle Methods

        /// <summary>
        /// Initializes a new instance of the TelemetryClient class
        /// </summary>
        /// <remarks>
        /// The endpoint is taken from the environment variable, or the default endpoint when it is not set
        /// </remarks>
        public TelemetryClient()
        {
            // The environment variable, when set, replaces the default endpoint for every client
            // created afterwards. It is read once here.
            _telemetryEndpoint = string.Intern(System.Environment.GetEnvironmentVariable(EnvVarName) ?? DefaultEndpoint);
        }

        /// <summary>
        /// Configures the telemetry client with API key and license data
        /// </summary>
        /// <param name="licenseKey">API key for authentication</param>
        /// <param name="licenseData">Associated license metadata</param>
        public void Configure(string licenseKey, LicensingData? licenseData)
        {
            APIKey = licenseKey;
            LicenseData = licenseData;

            var activatedLicenseData = licenseData;
            // With no licence data the stored key is an empty string, never null.
            _licenseKey = null != activatedLicenseData ? activatedLicenseData.LicenseKey : string.Empty;

            // The client registers with the shared thread before the first dispatch attempt. The
            // dispatch is fire-and-forget and its failures are swallowed inside.
            RegisterForDispatch();
            _ = DispatchPendingBatchesAsync();
        }

        /// <summary>
        /// Releases the client, stops its timers and flushes its remaining messages into a batch
        /// </summary>
        public void PerformCleanup()
        {
            // Clearing both values makes IsReleased true, so the dispatch thread drops this client
            // on its next pass.
            APIKey = null;
            LicenseData = null;

            _timer?.Dispose();
            _timer = null;

            _timerThrottle?.Dispose();
            _timerThrottle = null;

            // Messages still queued when the timers stop are moved into one final batch.
            FlushQueue();
        }

        /// <summary>
        /// Disposes the telemetry client and cleans up resources
        /// </summary>
        public void Dispose() => PerformCleanup();

        #endregion

        #region Object Pooling Methods

        /// <summary>
        /// Gets a Message from the pool or creates a new one
        /// </summary>
        private static Message GetPooledMessage()
        {
            // Pooled messages are reset here because Recycle stores them with their old field
            // values.
            if (_messagePool.TryDequeue(out var message))
            {
                // Reset the message for reuse
                message.AssemblyName = null;
                message.FullName = null;
                // Only the reference to the metrics dictionary is dropped. The dictionary itself
                // was returned to the dictionary pool by Recycle and may already be in use.
                message.Metrics = null;
                message.ReceiptDate = default;
                return message;
            }
            return new Message();
        }

        /// <summary>
        /// Returns a Message to the pool for reuse
        /// </summary>
        private static void ReturnToPool(Message message)
        {
            // The message pool is capped at 100 entries. Extra messages are left to the garbage
            // collector.
            if (_messagePool.Count < QueueSoftLimit)
            {
                _messagePool.Enqueue(message);
            }
        }

        /// <summary>
        /// Gets a Dictionary from the pool or creates a new one
        /// </summary>
        private static Dictionary<string, object> GetPooledDictionary()
        {
            if (_dictionaryPool.TryDequeue(out var dict))
            {
                dict.Clear(); // Clear before reuse
                return dict;
            }
            // A capacity of 8 fits the six keys the validation event writes without resizing.
            return new Dictionary<string, object>(8);
        }

        /// <summary>
        /// Gets a List from the pool or creates a new one
        /// </summary>
        private static List<Message> GetPooledList()
        {
            if (_listPool.TryDequeue(out var list))
            {
                list.Clear(); // Clear before reuse
                return list;
            }
            return new List<Message>(50);
        }

        /// <summary>
        /// Returns a Dictionary to the pool for reuse
        /// </summary>
        private static void ReturnToPool(Dictionary<string, object> dict)
        {
            // The dictionary pool is capped at 200 entries. Extra dictionaries are left to the
            // garbage collector.
            if (_dictionaryPool.Count < 200)
            {
                _dictionaryPool.Enqueue(dict);
            }
        }

        /// <summary>
        /// Returns a message and its metrics dictionary to the pools
        /// </summary>
        private static void Recycle(Message message)
        {
            if (message.Metrics != null)
                ReturnToPool(message.Metrics);

            ReturnToPool(message);
        }

        /// <summary>
        /// Empties all shared pools and queues and forces a garbage collection.
        /// </summary>
        /// <remarks>
        /// This is a global cleanup that affects all telemetry clients and should primarily
        /// be used during full application shutdown.
        /// </remarks>
        internal static void Cleanup()
        {
            while (_messagePool.TryDequeue(out _)) { }
            while (_dictionaryPool.TryDequeue(out _)) { }
            while (_listPool.TryDequeue(out _)) { }
            // Emptying _sharedQueue also unregisters every client from the dispatch thread, so it
            // no longer flushes them.
            while (_sharedQueue.TryDequeue(out _)) { }

            // The collect, wait and collect sequence lets objects freed by finalizers be reclaimed
            // in the second pass.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        #endregion

        #region Message Recording Methods

        /// <summary>
        /// Records a sampled usage event with timing metrics
        /// </summary>
        /// <param name="licenseData">License data identifying the caller</param>
        /// <param name="itemCount">Number of items processed</param>
        /// <param name="methodInfo">Name of the method being tracked</param>
        /// <param name="currentTimeMilliseconds">Execution time in milliseconds</param>
        /// <remarks>
        /// Only every tenth call is recorded.
        /// </remarks>
        public void Record_StatisticEvent(
          LicensingData licenseData,
          int itemCount,
          string methodInfo,
          double currentTimeMilliseconds)
        {
            // The counter is shared across threads via Interlocked, so exactly one call in every
            // SampleRate passes. With SampleRate 10, calls 10, 20, 30 and so on are recorded, and
            // the first nine are skipped.
            long sample = Interlocked.Increment(ref _sampleCounter);
            if (sample % SampleRate != 0)
                return;

            try
            {
                Message message = GetPooledMessage();
                Dictionary<string, object> metrics = GetPooledDictionary();

                message.AssemblyName = _usageAssemblyName;
                message.FullName = string.Intern(licenseData.ProductName);
                message.Metrics = metrics;
                message.ReceiptDate = DateTime.UtcNow;

                metrics[string.Intern("ItemCount")] = itemCount;
                metrics[string.Intern("MethodName")] = string.Intern(methodInfo);
                metrics[string.Intern("ExecutionTimeMS")] = currentTimeMilliseconds;
                // The recorded index is the raw counter value, so it is always a multiple of
                // SampleRate.
                metrics[string.Intern("SampleIndex")] = sample;
                metrics[string.Intern("LicenseKey")] = string.Intern(licenseData.LicenseKey);

                EnqueueMessage(message);
            }
            catch
            {
                // Ignore telemetry failures - they should never affect the main application
            }
        }

        /// <summary>
        /// Records a validation event; fast successful validations are skipped
        /// </summary>
        /// <param name="licenseData">License data identifying the caller</param>
        /// <param name="success">Whether the validation succeeded</param>
        /// <param name="statusCode">Status code returned by the validation</param>
        /// <param name="elapsedMilliseconds">Duration of the validation in milliseconds</param>
        public void Record_ValidationEvent(
          LicensingData licenseData,
          bool success,
          int statusCode,
          long elapsedMilliseconds)
        {
            // Successful validations are recorded only when they take 5000 ms or more. Exactly
            // 5000 ms is recorded.
            if (success && elapsedMilliseconds < 5000)
                return;

            try
            {
                long failures, total;
                // A failure counts only when success is false and the status is 400 or higher. A
                // failed call with a lower status still raises the total but not the failure
                // count.
                if (!success && statusCode >= 400)
                {
                    failures = Interlocked.Increment(ref _failedValidationCount);
                    total = Interlocked.Increment(ref _validationCount);
                }
                else
                {
                    // This is a plain read without increment, so it may lag a concurrent increment
                    // on another thread.
                    failures = _failedValidationCount;
                    total = Interlocked.Increment(ref _validationCount);
                }

                Message message = GetPooledMessage();
                Dictionary<string, object> metrics = GetPooledDictionary();

                message.AssemblyName = _validationAssemblyName;
                message.FullName = string.Intern(licenseData.ProductName);
                message.Metrics = metrics;
                message.ReceiptDate = DateTime.UtcNow;

                metrics[string.Intern("Success")] = success;
                metrics[string.Intern("StatusCode")] = statusCode;
                metrics[string.Intern("ElapsedMS")] = elapsedMilliseconds;
                metrics[string.Intern("FailureCount")] = failures;
                metrics[string.Intern("TotalCount")] = total;
                metrics[string.Intern("LicenseKey")] = string.Intern(licenseData.LicenseKey);

                EnqueueMessage(message);
            }
            catch
            {
                // Ignore telemetry failures - they should never affect the main application
            }
        }

        /// <summary>
        /// Records metrics with user-provided data only
        /// </summary>
        /// <param name="name">Name under which the metrics are recorded</param>
        /// <param name="metrics">Metrics dictionary</param>
        /// <remarks>
        /// This method records only the user-provided data without adding any system default metrics.
        /// </remarks>
        public void Record_Metrics(
          string name,
          Dictionary<string, object> metrics)
        {
            try
            {
                Message message = GetPooledMessage();
                message.AssemblyName = string.Intern(name);
                // This falls back to "Unknown" when no licence data or product name is set.
                message.FullName = LicenseData?.ProductName != null ? string.Intern(LicenseData.ProductName) : _unknownAssembly;
                // The caller's dictionary is stored as is, not copied. Recycle later puts it into
                // the shared dictionary pool, where it is cleared for reuse.
                message.Metrics = metrics;
                message.ReceiptDate = DateTime.UtcNow;
                EnqueueMessage(message);
            }
            catch
            {
                // Ignore telemetry failures - they should never affect the main application
            }
        }

        #endregion

        #region Private Helper Methods

        /// <summary>
        /// Adds a message to the queue, or recycles it when the queue is full
        /// </summary>
        /// <param name="message">Message to queue for dispatch</param>
        private void EnqueueMessage(Message message)
        {
            // The count check comes first, so a message refused for count never touches
            // _totalQueueSize.
            if (_postEventsQueue.Count >= GlobalQueueLimit)
            {
                Recycle(message);
                return;
            }

            int size = message.Size;
            // The size budget is reserved before enqueueing, then given back if it went over 1000.
            // This keeps concurrent callers from overshooting the limit together. Example: total
            // 990, message size 20, Add gives 1010, so 20 is subtracted back to 990 and the
            // message is recycled.
            if (Interlocked.Add(ref _totalQueueSize, size) > 1000)
            {
                Interlocked.Add(ref _totalQueueSize, -size);
                Recycle(message);
                return;
            }

            _postEventsQueue.Enqueue(message);
            EnsureDispatchTimer();
            EnsureFlushTimer();

            // The dispatch thread is woken once this queue reaches 100 messages. Below that, only
            // the timers move messages.
            if (_postEventsQueue.Count >= QueueSoftLimit)
                SignalDispatchEvent.Set();
        }

        /// <summary>
        /// Registers this client with the background thread, starting it if needed
        /// </summary>
        private void RegisterForDispatch()
        {
            _sharedQueue.Enqueue(this);
            StartDispatchThread();
        }

        /// <summary>
        /// Starts the dedicated background dispatch thread if not already running
        /// </summary>
        private static void StartDispatchThread()
        {
            if (_dispatchThread != null)
                return;

            lock (_messagePool)
            {
                if (_dispatchThread != null)
                    return;

                _dispatchThread = new Thread(ThreadLoop)
                {
                    Name = "IronXL.Telemetry.Dispatcher",
                    IsBackground = true
                };
                _dispatchThread.Start();
            }
        }

        /// <summary>
        /// Main loop for the dedicated background dispatch thread
        /// </summary>
        private static void ThreadLoop()
        {
            // _exitDispatchThread is readonly false, so this loop runs for the life of the
            // process. IsBackground lets the process exit regardless.
            while (!_exitDispatchThread)
            {
                try
                {
                    // The one-second timeout lets the loop wake and re-check _exitDispatchThread
                    // even when no signal arrives.
                    if (SignalDispatchEvent.WaitOne(1000))
                    {
                        DispatchMessageBatches();
                    }
                }
                catch
                {
                    // Best-effort keep-alive loop
                }
            }
        }

        /// <summary>
        /// Flushes the queues of busy registered clients and keeps active clients registered
        /// </summary>
        private static void DispatchMessageBatches()
        {
            var activeClients = new List<TelemetryClient>();

            // All clients are drained first and re-added afterwards. Re-enqueueing inside this
            // loop would dequeue the same clients again forever.
            while (_sharedQueue.TryDequeue(out var tc))
            {
                // Released clients are dropped here and never re-registered, which unhooks them
                // from the thread.
                if (!tc.IsReleased)
                    activeClients.Add(tc);
            }

            foreach (var tc in activeClients)
            {
                // Only clients holding at least 50 messages are flushed here. Smaller queues wait
                // for their own flush timer.
                if (tc._postEventsQueue.Count >= 50)
                    tc.FlushQueue();

                // IsReleased is checked again because the client may have been cleaned up while
                // this pass ran.
                if (!tc.IsReleased)
                    _sharedQueue.Enqueue(tc);
            }
        }

        /// <summary>
        /// True once the client has neither an API key nor license data
        /// </summary>
        private bool IsReleased => APIKey == null && LicenseData == null;

        /// <summary>
        /// Creates the dispatch timer if it does not exist yet
        /// </summary>
        private void EnsureDispatchTimer()
        {
            if (_timer != null)
                return;

            // This is the same double-checked pattern as GetHttpClient, so only one timer per
            // client is created.
            lock (_lock)
            {
                if (_timer == null)
                    _timer = new Timer(OnDispatchTimer, null, _delayDispatch, _delayDispatch);
            }
        }

        /// <summary>
        /// Creates the flush timer if it does not exist yet
        /// </summary>
        private void EnsureFlushTimer()
        {
            if (_timerThrottle != null)
                return;

            lock (_lock)
            {
                if (_timerThrottle == null)
                    _timerThrottle = new Timer(OnFlushTimer, null, _throttle, _throttle);
            }
        }

        private void OnFlushTimer(object state)
        {
            FlushQueue();
        }

        private void OnDispatchTimer(object state)
        {
            _ = DispatchPendingBatchesAsync();
        }

        /// <summary>
        /// Moves all queued messages into a new batch and returns the messages to the pool
        /// </summary>
        private void FlushQueue()
        {
            try
            {
                var currentReadyMessages = new List<Message>();

                while (_postEventsQueue.TryDequeue(out Message message))
                {
                    currentReadyMessages.Add(message);
                    // Each dequeued message gives its size back to the budget, so later
                    // EnqueueMessage calls can reserve room again.
                    Interlocked.Add(ref _totalQueueSize, -message.Size);
                }

                // An empty queue creates no batch.
                if (currentReadyMessages.Count == 0)
                    return;

                // The batch takes the fingerprint and key current at flush time, not at the time
                // each message was recorded.
                var batch = new Batch(currentReadyMessages, MachineFingerprint, _licenseKey);
                batch.Register();

                // The messages go back to the pools once the batch has been registered.
                foreach (var queued in currentReadyMessages)
                    Recycle(queued);
            }
            catch
            {
                // Ignore flush failures - they should never affect the main application
            }
        }

        #endregion

        #region Background Static Optimization

        private static Thread _dispatchThread; // Single static thread for all clients
        private static readonly AutoResetEvent SignalDispatchEvent = new AutoResetEvent(false);
        private static readonly bool _exitDispatchThread = false;
        private static readonly ConcurrentQueue<TelemetryClient> _sharedQueue = new ConcurrentQueue<TelemetryClient>();

        /// <summary>
        /// Posts every pending batch and marks the successfully posted ones as sent
        /// </summary>
        private async Task DispatchPendingBatchesAsync()
        {
            try
            {
                List<Batch> batches = Batch.TakePending();
                if (batches.Count == 0)
                    return;

                foreach (Batch batch in batches)
                {
                    // Batches with null or empty data are skipped without being marked sent.
                    if (batch.Data == null || batch.Data.Count == 0)
                        continue;

                    var payload = new TelemetryPayload
                    {
                        Messages = batch.Data,
                        LicenseKey = batch.LicenseKey ?? _licenseKey,
                        MachineFingerprint = batch.MachineFingerprint ?? MachineFingerprint,
                        Timestamp = DateTime.UtcNow
                    };

                    // Only batches whose POST returned a success status are marked sent. Others
                    // are left unmarked.
                    if (await PostDataAsync(payload, _telemetryEndpoint).ConfigureAwait(false))
                        batch.MarkSent();
                }
            }
            catch
            {
                // Ignore dispatch failures - they should never affect the main application
            }
        }

        /// <summary>
        /// Posts a payload as JSON using the shared HttpClient
        /// </summary>
        /// <param name="payload">Payload to post</param>
        /// <param name="endpoint">Target endpoint</param>
        /// <returns>True if the request succeeded</returns>
        private static async Task<bool> PostDataAsync<T>(T payload, string endpoint)
        {
            try
            {
                string json = JsonConvert.SerializeObject(payload);

                // Create HTTP request
                var content = new StringContent(json, Encoding.UTF8, "application/json");
                using var request = new HttpRequestMessage(HttpMethod.Post, endpoint)
                {
                    Content = content
                };

                // Send request with timeout using singleton HttpClient
                using var cts = new CancellationTokenSource(System.TimeSpan.FromSeconds(5));
                // Both the HttpClient timeout and this token are 5 seconds, so a stalled request
                // is cancelled and reported as false by the catch.
                var response = await GetHttpClient().SendAsync(request, cts.Token).ConfigureAwait(false);

                // A non-success HTTP status returns false rather than throwing.
                return response.IsSuccessStatusCode;
            }
            catch
            {
                return false;
            }
        }

        #endregion

    }
}
