/*
 * Collects telemetry events in memory and sends them in batches, keeping per-instance queues,
 * counters and timers plus process-wide object pools, an HTTP client and one background worker. An
 * instance becomes active once payvgs gives it a key and product, which registers it with the
 * worker. payvhe, payvhf and payvhg build events from pooled objects and pass them through
 * Enqueue, which enforces count and size caps. Events leave the queue through Flush, called by the
 * flush timer, by the worker when a queue grows, or on release, while the retry timer posts stored
 * batches as JSON. Calling payvgt or Dispose stops the timers and drains what remains.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections.Concurrent;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    internal class kqbken : IDisposable
    {
        private static readonly string EndpointVariableName;
        private static readonly string DefaultEndpoint;
        private const int MaxBatchSize = 100;
        private const int MaxPooledItems = 25;
        private const int MaxPendingSize = 10000;
        private const int MinimumIntervalSeconds = 1;
        private const int FlushIntervalSeconds = 10;
        private const int RetryIntervalSeconds = 10;
        private readonly string endpoint;
        /// <summary>
        /// Created lazily by GetHttpClient and shared by every instance, so all posts go through
        /// one client.
        /// </summary>
        private static HttpClient sharedHttpClient;
        private readonly object timerLock = new object();
        /// <summary>
        /// Holds queued events until Flush drains them; it is bounded both by event count in
        /// Enqueue and by the summed plmksq sizes tracked in pendingSize.
        /// </summary>
        private readonly ConcurrentQueue<kqbkdo> pendingEvents = new ConcurrentQueue<kqbkdo>();
        private static readonly ConcurrentQueue<kqbkdo> EventPool;
        private static readonly ConcurrentQueue<System.Collections.Generic.Dictionary<string, object>> PropertyPool;
        private static readonly ConcurrentQueue<System.Collections.Generic.List<kqbkdo>> ListPool;
        private static readonly string MetricEventName;
        private static readonly string OperationEventName;
        private static readonly string DefaultSource;
        /// <summary>
        /// Both timer intervals are in milliseconds; the decimal properties itvcgt and itvcgu
        /// expose them in coarser units.
        /// </summary>
        private int retryIntervalMs = kqbkfv.deqiby(1068);
        private int flushIntervalMs = kqbkfv.deqiby(1069);
        private static Thread workerThread;
        private static readonly AutoResetEvent workSignal;
        private static readonly bool stopRequested;
        private static readonly ConcurrentQueue<kqbken> RegisteredInstances;
        private Timer retryTimer;
        private Timer flushTimer;
        private long metricCounter;
        private long failureCounter;
        private long operationCounter;
        /// <summary>
        /// Running total of plmksq over queued events, raised in Enqueue and lowered in Flush, so
        /// it matches what pendingEvents holds.
        /// </summary>
        private int pendingSize;
        private static string cachedDeviceId;
        private string productVersion;
        private string sessionKey;
        private kqbkdw productInfo;

        public string itvcgr { get => sessionKey; set => sessionKey = value; }
        public kqbkdw itvcgs { get => productInfo; set => productInfo = value; }
        /// <summary>
        /// The getter divides the millisecond field by a fixed factor and the setter multiplies
        /// back, truncating toward zero through the int cast; a running flush timer is re-armed at
        /// once with the new period for both due time and interval.
        /// </summary>
        public decimal itvcgt { get => (decimal)flushIntervalMs / kqbkfv.deqiby(1065); set { flushIntervalMs = (int)(value * kqbkfv.deqiby(1065)); if (flushTimer != null) flushTimer.Change(flushIntervalMs, flushIntervalMs); } }
        public decimal itvcgu { get => (decimal)retryIntervalMs / kqbkfv.deqiby(1065); set { retryIntervalMs = (int)(value * kqbkfv.deqiby(1065)); if (retryTimer != null) retryTimer.Change(retryIntervalMs, retryIntervalMs); } }
        /// <summary>
        /// An instance counts as released when either its key or its product is null, which is the
        /// state payvgt leaves it in and the state before payvgs.
        /// </summary>
        private bool IsReleased => itvcgr == null || itvcgs == null;
        private static string DeviceId => cachedDeviceId ??= kqbkcf.qpyowq();
        /// <summary>
        /// Double-checked creation: the unlocked null test keeps later calls lock-free, and the
        /// test inside the lock stops two threads from each building a client. EventPool doubles as
        /// the lock object.
        /// </summary>
        private static HttpClient GetHttpClient()
        {
            if (sharedHttpClient != null) return sharedHttpClient;
            lock(EventPool)
            {
                sharedHttpClient ??= new HttpClient { Timeout = TimeSpan.FromSeconds(kqbkfv.deqicb(5)) };
                return sharedHttpClient;
            }
        }

        /// <summary>
        /// The endpoint is read once per instance from an environment variable, falling back to the
        /// built-in default when the variable is unset.
        /// </summary>
        public kqbken()
        {
            var configuredEndpoint = Environment.GetEnvironmentVariable(EndpointVariableName) ?? DefaultEndpoint;
            endpoint = string.Intern(configuredEndpoint);
        }

        /// <summary>
        /// A null product leaves productVersion empty and also keeps IsReleased true, so the worker
        /// drops the instance on its next pass.
        /// </summary>
        public void payvgs(string key, kqbkdw product)
        {
            itvcgr = key;
            itvcgs = product;
            productVersion = product == null ? "" : product.xsxhmv;
            Register();
        }

        /// <summary>
        /// Key and product are cleared before the timers stop, so the worker sees the instance as
        /// released; the closing Flush then drains whatever is still queued.
        /// </summary>
        public void payvgt()
        {
            itvcgr = null;
            itvcgs = null;
            retryTimer?.Dispose();
            retryTimer = null;
            flushTimer?.Dispose();
            flushTimer = null;
            Flush();
        }

        public void Dispose() => payvgt();

        /// <summary>
        /// Pooled events are reset field by field; the property dictionary reference is nulled
        /// without clearing the dictionary.
        /// </summary>
        private static kqbkdo RentEvent()
        {
            if (EventPool.TryDequeue(out var pooled))
            {
                pooled.plmksm = null;
                pooled.plmksn = null;
                pooled.plmkso = null;
                pooled.plmksp = default;
                return pooled;
            }
            return new kqbkdo();
        }

        /// <summary>
        /// Caps the pool size; events over the cap are left for the garbage collector.
        /// </summary>
        private static void ReturnEvent(kqbkdo telemetryEvent)
        {
            if (EventPool.Count < kqbkfv.deqiby(1016)) EventPool.Enqueue(telemetryEvent);
        }

        /// <summary>
        /// Pooled dictionaries are cleared on rent, unlike event objects, which are reset on rent
        /// but whose dictionaries are not cleared.
        /// </summary>
        private static Dictionary<string, object> RentProperties()
        {
            if (PropertyPool.TryDequeue(out var properties))
            {
                properties.Clear();
                return properties;
            }
            return new Dictionary<string, object>(kqbkfv.deqiby(28));
        }

        private static List<kqbkdo> RentList()
        {
            if (ListPool.TryDequeue(out var list))
            {
                list.Clear();
                return list;
            }
            return new List<kqbkdo>(kqbkfv.deqiby(1033));
        }

        private static void ReturnProperties(Dictionary<string, object> properties)
        {
            if (PropertyPool.Count < kqbkfv.deqiby(43)) PropertyPool.Enqueue(properties);
        }

        /// <summary>
        /// Each call enqueues the instance again and makes sure the worker thread exists.
        /// </summary>
        private void Register()
        {
            RegisteredInstances.Enqueue(this);
            EnsureWorker();
        }

        /// <summary>
        /// Same double-checked pattern as GetHttpClient, so at most one worker thread starts per
        /// process; it runs in the background.
        /// </summary>
        private static void EnsureWorker()
        {
            if (workerThread != null) return;
            lock(EventPool)
            {
                if (workerThread != null) return;
                workerThread = new Thread(WorkerLoop) { Name = kqbkfu.deqibv(45767), IsBackground = kqbkfv.deqiby(1) != 0 };
                workerThread.Start();
            }
        }

        /// <summary>
        /// Wakes either when Enqueue signals or when the wait times out; only a signalled wake runs
        /// ProcessInstances. Any exception is swallowed so the loop keeps running.
        /// </summary>
        private static void WorkerLoop()
        {
            while (!stopRequested)
            {
                try
                {
                    if (workSignal.WaitOne(kqbkfv.deqiby(985))) ProcessInstances();
                }
                catch { }
            }
        }

        /// <summary>
        /// Drains the registry into a local list, skipping released instances, then flushes any
        /// instance whose queue has reached the threshold and puts back those still active. An
        /// instance released mid-flush is not re-queued.
        /// </summary>
        private static void ProcessInstances()
        {
            var activeInstances = new List<kqbken>();
            while (RegisteredInstances.TryDequeue(out var instance)) if (!instance.IsReleased) activeInstances.Add(instance);

            foreach (var active in activeInstances)
            {
                if (active.pendingEvents.Count >= kqbkfv.deqiby(1033)) active.Flush();
                if (!active.IsReleased) RegisteredInstances.Enqueue(active);
            }
        }

        /// <summary>
        /// Empties every pool and the registry, then forces a full collection with finalizers.
        /// Afterwards the worker no longer sees any instance until payvgs registers it again.
        /// </summary>
        internal static void payvhd()
        {
            while (EventPool.TryDequeue(out _)) { }
            while (PropertyPool.TryDequeue(out _)) { }
            while (ListPool.TryDequeue(out _)) { }
            while (RegisteredInstances.TryDequeue(out _)) { }
            GC.Collect(); GC.WaitForPendingFinalizers(); GC.Collect();
        }

        /// <summary>
        /// Samples metrics: every call bumps the counter, but only calls whose sequence number
        /// divides evenly by the sampling divisor produce an event. With a divisor of 10, calls 10,
        /// 20 and 30 are recorded and the rest return early.
        /// </summary>
        public void payvhe(kqbkdw product, int count, string operation, double duration)
        {
            long sequence = Interlocked.Increment(ref metricCounter);
            if ((sequence % kqbkfv.deqiby(41)) != 0) return;

            try
            {
                var telemetryEvent = RentEvent();
                var properties = RentProperties();
                telemetryEvent.plmksm = MetricEventName;
                telemetryEvent.plmksn = string.Intern(product.xsxhmm);
                telemetryEvent.plmkso = properties;
                telemetryEvent.plmksp = DateTime.UtcNow;
                properties[string.Intern(kqbkfu.deqibv(45570))] = count;
                properties[string.Intern(kqbkfu.deqibv(45606))] = string.Intern(operation);
                properties[string.Intern(kqbkfu.deqibv(45599))] = duration;
                properties[string.Intern(kqbkfu.deqibv(45578))] = sequence;
                properties[string.Intern(kqbkfu.deqibv(45810))] = string.Intern(product.xsxhmv);
                Enqueue(telemetryEvent);
            }
            catch { }
        }

        /// <summary>
        /// Successful operations faster than the elapsed threshold are ignored. Failures with a
        /// code at or above a cutoff bump both counters, and every other case bumps only the
        /// operation counter, reading the current failure count.
        /// </summary>
        public void payvhf(kqbkdw product, bool succeeded, int code, long elapsed)
        {
            if (succeeded && elapsed < kqbkfv.deqiby(1070)) return;

            try
            {
                long failures, operations;
                if (!succeeded && code >= kqbkfv.deqiby(6))
                {
                    failures = Interlocked.Increment(ref failureCounter);
                    operations = Interlocked.Increment(ref operationCounter);
                }
                else
                {
                    failures = failureCounter;
                    operations = Interlocked.Increment(ref operationCounter);
                }

                var telemetryEvent = RentEvent();
                var properties = RentProperties();
                telemetryEvent.plmksm = OperationEventName;
                telemetryEvent.plmksn = string.Intern(product.xsxhmm);
                telemetryEvent.plmkso = properties;
                telemetryEvent.plmksp = DateTime.UtcNow;
                properties[string.Intern(kqbkfu.deqibv(45824))] = succeeded;
                properties[string.Intern(kqbkfu.deqibv(45840))] = code;
                properties[string.Intern(kqbkfu.deqibv(46016))] = elapsed;
                properties[string.Intern(kqbkfu.deqibv(46053))] = failures;
                properties[string.Intern(kqbkfu.deqibv(46034))] = operations;
                properties[string.Intern(kqbkfu.deqibv(45855))] = string.Intern(product.xsxhmv);
                Enqueue(telemetryEvent);
            }
            catch { }
        }

        /// <summary>
        /// The caller's dictionary is attached as is, not copied, and Recycle later returns it to
        /// the property pool, where it is cleared on reuse, so the caller should not keep using it
        /// after this call.
        /// </summary>
        public void payvhg(string eventName, Dictionary<string, object> properties)
        {
            try
            {
                var telemetryEvent = RentEvent();
                telemetryEvent.plmksm = string.Intern(eventName);
                telemetryEvent.plmksn = itvcgs?.xsxhmm != null ? string.Intern(itvcgs.xsxhmm) : DefaultSource;
                telemetryEvent.plmksp = DateTime.UtcNow;
                telemetryEvent.plmkso = properties;
                Enqueue(telemetryEvent);
            }
            catch { }
        }

        /// <summary>
        /// Events are dropped, and their objects recycled, when the queue is at its count cap or
        /// when adding this event's size would push pendingSize over its limit; in that case the
        /// size is added and then rolled back. Timers start only once the first event is accepted.
        /// </summary>
        private void Enqueue(kqbkdo telemetryEvent)
        {
            if (pendingEvents.Count >= kqbkfv.deqiby(53)) { Recycle(telemetryEvent); return; }

            int newCount = Interlocked.Add(ref pendingSize, telemetryEvent.plmksq);
            if (newCount > kqbkfv.deqiby(1069))
            {
                Interlocked.Add(ref pendingSize, -telemetryEvent.plmksq);
                Recycle(telemetryEvent);
                return;
            }

            pendingEvents.Enqueue(telemetryEvent);
            EnsureFlushTimer();
            EnsureRetryTimer();
            // Wakes the worker early once the queue is large enough, instead of waiting for the
            // flush timer.
            if (pendingEvents.Count >= kqbkfv.deqiby(1016)) workSignal.Set();
        }

        /// <summary>
        /// Returns the event's property dictionary to its pool before the event itself, so both can
        /// be reused.
        /// </summary>
        private static void Recycle(kqbkdo telemetryEvent)
        {
            if (telemetryEvent.plmkso != null) ReturnProperties(telemetryEvent.plmkso);
            ReturnEvent(telemetryEvent);
        }

        /// <summary>
        /// Lazy, lock-guarded creation so concurrent enqueues start one timer; EnsureFlushTimer
        /// follows the same pattern.
        /// </summary>
        private void EnsureRetryTimer()
        {
            if (retryTimer != null) return;
            lock(timerLock)
            {
                retryTimer ??= new Timer(OnRetryTimer, null, retryIntervalMs, retryIntervalMs);
            }
        }

        private void EnsureFlushTimer()
        {
            if (flushTimer != null) return;
            lock(timerLock)
            {
                flushTimer ??= new Timer(OnFlushTimer, null, flushIntervalMs, flushIntervalMs);
            }
        }

        private void OnFlushTimer(object state) => Flush();
        /// <summary>
        /// The returned task is not awaited; SendStoredBatchesAsync catches its own exceptions.
        /// </summary>
        private void OnRetryTimer(object state) => SendStoredBatchesAsync();

        /// <summary>
        /// Takes everything queued at this moment into a new list and lowers pendingSize as it
        /// goes. The batch is built from those events with the device id and product version,
        /// iyyvih is called on it, and only then are the events recycled. An empty queue returns
        /// with nothing built.
        /// </summary>
        private void Flush()
        {
            try
            {
                var batchEvents = new List<kqbkdo>();
                while (pendingEvents.TryDequeue(out var telemetryEvent))
                {
                    batchEvents.Add(telemetryEvent);
                    Interlocked.Add(ref pendingSize, -telemetryEvent.plmksq);
                }

                if (batchEvents.Count == 0) return;

                var batch = new kqbkeq(batchEvents, DeviceId, productVersion);
                batch.iyyvih();
                foreach (var v in batchEvents) Recycle(v);
            }
            catch { }
        }

        /// <summary>
        /// Serializes the payload with Newtonsoft.Json and posts it, bounded both by the client
        /// timeout and a per-request cancellation token. The result is the response's success
        /// status; any exception, including a timeout, returns the flag from the catch branch.
        /// </summary>
        private static async Task<bool> PostAsync<T>(T payload, string url)
        {
            try
            {
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(payload);
                var content = new StringContent(json, Encoding.UTF8, kqbkfu.deqibv(45062));
                using var request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, url) { Content = content };

                using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(kqbkfv.deqicb(5)));
                var response = await GetHttpClient().SendAsync(request, cts.Token).ConfigureAwait(kqbkfv.deqiby(0) != 0);
                return response.IsSuccessStatusCode;
            }
            catch { return kqbkfv.deqiby(0) != 0; }
        }

        /// <summary>
        /// Loads batches from kqbkeq.pvnavr and posts each non-empty one, filling a missing version
        /// or device id from this instance. A batch is passed to iyyvio only after a successful
        /// post, so failed ones stay for the next retry tick.
        /// </summary>
        private async Task SendStoredBatchesAsync()
        {
            try
            {
                var storedBatches = kqbkeq.pvnavr();
                if (storedBatches.Count == 0) return;

                foreach (var storedBatch in storedBatches)
                {
                    if (storedBatch.ivxpng == null || storedBatch.ivxpng.Count == 0) continue;

                    var payload = new kqbkdp
                    {
                        hqprkm = storedBatch.ivxpng,
                        hqprkn = storedBatch.ivxpni ?? productVersion,
                        hqprko = storedBatch.ivxpnh ?? DeviceId,
                        hqprkp = DateTime.UtcNow
                    };

                    var sent = await PostAsync(payload, endpoint).ConfigureAwait(kqbkfv.deqiby(0) != 0);
                    if (sent) storedBatch.iyyvio();
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets the endpoint settings, event names, pools, registry and worker signal once per
        /// process; stopRequested is readonly, so its value here holds for the whole run of
        /// WorkerLoop.
        /// </summary>
        static kqbken()
        {
            EndpointVariableName = kqbkfu.deqibv(45878);
            DefaultEndpoint = kqbkfu.deqibv(45944);
            MetricEventName = string.Intern(kqbkfu.deqibv(45921));
            OperationEventName = string.Intern(kqbkfu.deqibv(45257));
            DefaultSource = string.Intern(kqbkfu.deqibv(45904));
            workerThread = null;
            workSignal = new AutoResetEvent(kqbkfv.deqiby(0) != 0);
            stopRequested = kqbkfv.deqiby(0) != 0;
            RegisteredInstances = new ConcurrentQueue<kqbken>();
            EventPool = new ConcurrentQueue<kqbkdo>();
            ListPool = new ConcurrentQueue<System.Collections.Generic.List<kqbkdo>>();
            PropertyPool = new ConcurrentQueue<System.Collections.Generic.Dictionary<string, object>>();
        }
    }
}
