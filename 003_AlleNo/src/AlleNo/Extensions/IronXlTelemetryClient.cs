/*
 * Buffers telemetry events in memory and sends them in batches. TrackFunction, TrackRun and
 * TrackEvent build pooled entries and pass them to Enqueue, which caps the buffer by count and by
 * total size and lazily starts two per-instance timers. The flush timer, Stop and a shared static
 * worker thread all call Flush, which drains the buffer into a vnhvcq batch with the cached
 * machine id and version. The retry timer calls SendStoredBatchesAsync, which posts each stored
 * batch as JSON and calls ydlidf on those accepted. Initialize must run first: it sets version,
 * registers the instance with the worker and starts the first send.
 */
using System.Collections.Generic;
using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Instances share the static pools, HttpClient, worker thread and ActiveClients queue. Each
    /// instance owns its own buffer, counters and timers, and counts as stopped once both
    /// ProductName and AppInfo are null.
    /// </summary>
    internal class IronXlTelemetryClient : IDisposable
    {
        // Endpoint configuration
        private static readonly string EndpointVariableName = vnhvdu.yspvfh(48822);
        /// <summary>
        /// Used by the constructor only when the variable named by EndpointVariableName is not set.
        /// </summary>
        private static readonly string DefaultEndpoint = vnhvdu.yspvfh(48853);
        private readonly string endpoint;

        // Static resources - shared across all instances
        private static HttpClient httpClient;
        // Object pools for reusing objects
        private static readonly ConcurrentQueue<vnhvbl> EventPool = new ConcurrentQueue<vnhvbl>();
        /// <summary>
        /// Entries leave these pools through RentEvent and RentDictionary, which reset them. They
        /// come back through Recycle after a flush or a rejected enqueue.
        /// </summary>
        private static readonly ConcurrentQueue<Dictionary<string, object>> DictionaryPool = new ConcurrentQueue<Dictionary<string, object>>();
        private static readonly ConcurrentQueue<List<vnhvbl>> ListPool = new ConcurrentQueue<List<vnhvbl>>();

        // Intern event names to reduce string allocations
        private static readonly string FunctionEventName = string.Intern(vnhvdu.yspvfh(48961));
        private static readonly string RunEventName = string.Intern(vnhvdu.yspvfh(48887));
        private static readonly string DefaultProductName = string.Intern(vnhvdu.yspvfh(48832));

        /// <summary>
        /// Created at most once by StartWorker, under the EventPool lock.
        /// </summary>
        private static Thread workerThread;
        /// <summary>
        /// Set by Enqueue when a buffer grows past a threshold. Because it auto-resets, each Set
        /// wakes the worker for one pass over ActiveClients.
        /// </summary>
        private static readonly AutoResetEvent FlushSignal = new AutoResetEvent(false);
        /// <summary>
        /// This is readonly and initialized false, so WorkerLoop's condition stays true for as long
        /// as the thread runs.
        /// </summary>
        private static readonly bool WorkerStopped = false;

        // Static queue of active instances checked by the worker thread
        private static readonly ConcurrentQueue<IronXlTelemetryClient> ActiveClients = new ConcurrentQueue<IronXlTelemetryClient>();

        // Instance fields
        private readonly object syncRoot = new object();
        /// <summary>
        /// Per-instance buffer. Enqueue adds to it, and only Flush removes from it.
        /// </summary>
        private readonly ConcurrentQueue<vnhvbl> queue = new ConcurrentQueue<vnhvbl>();
        private System.Threading.Timer retryTimer;
        private System.Threading.Timer flushTimer;
        private int retryIntervalMilliseconds = vnhvdv.yspvfk(1072);
        private int flushIntervalMilliseconds = vnhvdv.yspvfk(1073);
        /// <summary>
        /// functionCallCount counts every TrackFunction call, sampled or not. failedRunCount and
        /// runCount change only for runs that pass the TrackRun filter.
        /// </summary>
        private long functionCallCount;
        private long failedRunCount;
        private long runCount;
        /// <summary>
        /// Running sum of pxlpvy over buffered entries. Enqueue adds each accepted entry's size and
        /// Flush subtracts it on dequeue, so the sum is back to zero when the buffer is empty.
        /// </summary>
        private int queuedSize;

        // Cached hashed machine ID per process (lazily initialized)
        private static string machineId;
        /// <summary>
        /// Set by Initialize from info.wxipcc, or to an empty string when info is null. It is used
        /// for new batches and as the fallback for stored ones.
        /// </summary>
        private string version;
        private string productName;
        private vnhvbw appInfo;

        public string ProductName
        {
            get
            {
                return productName;
            }
            set
            {
                productName = value;
            }
        }

        public vnhvbw AppInfo
        {
            get
            {
                return appInfo;
            }
            set
            {
                appInfo = value;
            }
        }

        public decimal FlushIntervalSeconds
        {
            get
            {
                // Divides by the same factor the setter multiplies by, as a decimal so that
                // fractional seconds survive.
                return flushIntervalMilliseconds / (decimal)vnhvdv.yspvfk(1069);
            }
            set
            {
                // The int cast truncates any fraction of a millisecond. A running timer is
                // rescheduled with the new value as both due time and period; otherwise
                // StartFlushTimer picks the value up when it first creates the timer.
                flushIntervalMilliseconds = (int)(value * vnhvdv.yspvfk(1069));
                if (flushTimer != null)
                {
                    flushTimer.Change(flushIntervalMilliseconds, flushIntervalMilliseconds);
                }
            }
        }

        public decimal RetryIntervalSeconds
        {
            get
            {
                return retryIntervalMilliseconds / (decimal)vnhvdv.yspvfk(1069);
            }
            set
            {
                // Same conversion and truncation as FlushIntervalSeconds. This timer resends
                // stored batches, not the in-memory buffer.
                retryIntervalMilliseconds = (int)(value * vnhvdv.yspvfk(1069));
                if (retryTimer != null)
                {
                    retryTimer.Change(retryIntervalMilliseconds, retryIntervalMilliseconds);
                }
            }
        }

        private static string MachineId
        {
            // Computed by vnhuzw.iatncj on first read and then cached for the rest of the process.
            get { return machineId ?? (machineId = vnhuzw.iatncj()); }
        }

        // Lazy HttpClient creation with double-checked locking
        private static HttpClient GetHttpClient()
        {
            if (httpClient != null) return httpClient;

            // The second null check inside the lock stops two racing callers from each creating a
            // client. EventPool doubles as the lock object, and StartWorker uses the same lock.
            lock (EventPool)
            {
                // The client timeout and the per-request cancellation in PostAsync both come from
                // vnhvdv.yspvfn(5).
                return httpClient ?? (httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(vnhvdv.yspvfn(5)) });
            }
        }

        public IronXlTelemetryClient()
        {
            // Read the endpoint once at startup
            string configuredEndpoint = Environment.GetEnvironmentVariable(EndpointVariableName);
            // Only a missing variable falls back to the default. The value is read once here, so
            // later changes to the environment do not reach this instance.
            if (configuredEndpoint == null)
            {
                configuredEndpoint = DefaultEndpoint;
            }
            endpoint = string.Intern(configuredEndpoint);
        }

        /// <summary>
        /// Sets the application info and starts sending stored batches.
        /// </summary>
        public void Initialize(string product, vnhvbw info)
        {
            // Each call enqueues this instance in ActiveClients once more. The send of stored
            // batches is not awaited; it catches its own failures.
            ProductName = product;
            AppInfo = info;
            version = info == null ? "" : info.wxipcc;
            RegisterForFlushing();
            _ = SendStoredBatchesAsync();
        }

        /// <summary>
        /// Immediately stops telemetry and cleans up resources.
        /// </summary>
        public void Stop()
        {
            // Set application info to null to stop all telemetry
            ProductName = null;
            // Clearing both properties makes IsStopped true, which drops this instance from
            // ActiveClients on the worker's next pass.
            AppInfo = null;

            // Dispose timers immediately
            retryTimer?.Dispose();
            // Timers are disposed before the final Flush so that no further tick starts a flush. A
            // later Track call still reaches Enqueue, which can create new timers.
            retryTimer = null;

            flushTimer?.Dispose();
            flushTimer = null;

            // Flush any remaining queued telemetry
            Flush();
        }

        /// <summary>
        /// Dispose method for clean shutdown
        /// </summary>
        public void Dispose()
        {
            // Delegates to Stop, so a second Dispose only flushes an already drained buffer.
            Stop();
        }

        private static vnhvbl RentEvent()
        {
            if (EventPool.TryDequeue(out var item))
            {
                // Resets the four fields the Track methods assign, so a reused entry carries
                // nothing from its last use.
                item.pxlpvu = null;
                item.pxlpvv = null;
                item.pxlpvw = null;
                item.pxlpvx = default(DateTime);
                return item;
            }
            return new vnhvbl();
        }

        private static void ReturnEvent(vnhvbl item)
        {
            // Limit pool size to prevent memory bloat
            if (EventPool.Count < vnhvdv.yspvfk(1018))
            {
                // An item returned while the pool is at its cap is not kept and is left to the
                // garbage collector.
                EventPool.Enqueue(item);
            }
        }

        private static Dictionary<string, object> RentDictionary()
        {
            if (DictionaryPool.TryDequeue(out var dict))
            {
                // Cleared on rent, not on return, so a dictionary keeps its contents until it is
                // handed out again.
                dict.Clear();
                return dict;
            }
            return new Dictionary<string, object>(vnhvdv.yspvfk(32));
        }

        private static void ReturnDictionary(Dictionary<string, object> dict)
        {
            // Limit pool size to prevent memory bloat
            if (DictionaryPool.Count < vnhvdv.yspvfk(50))
            {
                DictionaryPool.Enqueue(dict);
            }
        }

        /// <summary>
        /// Called from Initialize. It adds this instance to ActiveClients and makes sure the one
        /// shared worker thread exists.
        /// </summary>
        private void RegisterForFlushing()
        {
            // Add to static queue for periodic flushing
            ActiveClients.Enqueue(this);
            StartWorker();
        }

        private static void StartWorker()
        {
            // Same double-checked pattern as GetHttpClient, under the same EventPool lock.
            if (workerThread != null) return; // Already started

            lock (EventPool)
            {
                if (workerThread != null) return; // Double-check
                workerThread = new Thread(WorkerLoop)
                {
                    Name = vnhvdu.yspvfh(41138),
                    IsBackground = vnhvdv.yspvfk(1) != 0
                };
                workerThread.Start();
            }
        }

        private static void WorkerLoop()
        {
            while (!WorkerStopped)
            {
                try
                {
                    // WaitOne returns false on timeout, so a flush pass runs only after Enqueue
                    // sets FlushSignal. Exceptions are swallowed so that one failing pass cannot
                    // end the thread.
                    if (FlushSignal.WaitOne(vnhvdv.yspvfk(988)))
                    {
                        FlushActiveClients();
                    }
                }
                catch
                {
                    // Silent failure
                }
            }
        }

        private static void FlushActiveClients()
        {
            // Draining into a local list first means clients re-enqueued below are not visited
            // again in this pass.
            List<IronXlTelemetryClient> clients = new List<IronXlTelemetryClient>();
            // Drain queue to avoid concurrent enumeration while we modify
            while (ActiveClients.TryDequeue(out var pending))
            {
                // Stopped clients are dropped here and never go back into ActiveClients.
                if (!pending.IsStopped) clients.Add(pending);
            }
            foreach (var client in clients)
            {
                // Only clients whose buffer reached this threshold are flushed. The others wait
                // for their own flush timer.
                if (client.queue.Count >= vnhvdv.yspvfk(1035))
                {
                    client.Flush();
                }
                if (!client.IsStopped) ActiveClients.Enqueue(client);
            }
        }

        /// <summary>
        /// Empties the static pools and ActiveClients, then forces a full collection. The worker
        /// thread, the HttpClient, the machine id and each instance's timers and buffer are left in
        /// place.
        /// </summary>
        internal static void Reset()
        {
            // Clear pools
            while (EventPool.TryDequeue(out _)) { }
            while (DictionaryPool.TryDequeue(out _)) { }
            while (ListPool.TryDequeue(out _)) { }

            // Clear instance queue
            while (ActiveClients.TryDequeue(out _)) { }

            // Collect, wait for finalizers, then collect again, so that objects released by
            // finalizers are reclaimed in the second pass.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// True only when both are null, as Stop sets them. Clearing just one does not count as
        /// stopped.
        /// </summary>
        private bool IsStopped => ProductName == null && AppInfo == null;

        /// <summary>
        /// Records a sampled function call.
        /// </summary>
        public void TrackFunction(vnhvbw info, int count, string functionName, double duration)
        {
            // Sampling - only every n-th call is recorded
            long callNumber = Interlocked.Increment(ref functionCallCount);
            // The counter moves on every call, so callNumber records which call out of all calls
            // was sampled.
            if (callNumber % vnhvdv.yspvfk(49) != 0) return;

            // Any exception, such as from a null info, is swallowed so that tracking never throws
            // to the caller.
            try
            {
                var entry = RentEvent();
                var data = RentDictionary();

                data[string.Intern(vnhvdu.yspvfh(41189))] = duration;
                entry.pxlpvw = data;

                entry.pxlpvu = FunctionEventName;
                entry.pxlpvv = string.Intern(info.wxipbt);
                entry.pxlpvx = DateTime.UtcNow;
                // This is the same info field that Initialize stores as version.
                data[string.Intern(vnhvdu.yspvfh(41212))] = string.Intern(info.wxipcc);
                data[string.Intern(vnhvdu.yspvfh(41164))] = string.Intern(functionName);
                data[string.Intern(vnhvdu.yspvfh(41154))] = callNumber;
                data[string.Intern(vnhvdu.yspvfh(41263))] = count;

                // Enqueue may still drop the entry when the buffer is full by count or by size.
                Enqueue(entry);
            }
            catch { /* Silent failure */ }
        }

        /// <summary>
        /// Records a slow or failed run.
        /// </summary>
        public void TrackRun(vnhvbw info, bool success, int count, long elapsedMilliseconds)
        {
            // Filter: Only collect slow runs OR error runs
            if (success && elapsedMilliseconds < vnhvdv.yspvfk(1074)) return; // Skip fast successful runs

            // Fast successful runs return before any counter changes, so runCount counts only slow
            // or failed runs.
            try
            {
                long failedRuns, totalRuns;
                // failedRunCount grows only for failed runs whose count meets this threshold. A
                // failed run below it still increments runCount and reports the current failed
                // total.
                if (!success && count >= vnhvdv.yspvfk(6))
                {
                    failedRuns = Interlocked.Increment(ref failedRunCount);
                    totalRuns = Interlocked.Increment(ref runCount);
                }
                else
                {
                    failedRuns = failedRunCount;
                    totalRuns = Interlocked.Increment(ref runCount);
                }

                var entry = RentEvent();
                var data = RentDictionary();

                data[string.Intern(vnhvdu.yspvfh(41293))] = success;
                data[string.Intern(vnhvdu.yspvfh(41285))] = count;
                data[string.Intern(vnhvdu.yspvfh(41303))] = elapsedMilliseconds;
                data[string.Intern(vnhvdu.yspvfh(41460))] = string.Intern(info.wxipcc);

                entry.pxlpvu = RunEventName;
                entry.pxlpvv = string.Intern(info.wxipbt);
                entry.pxlpvw = data;
                entry.pxlpvx = DateTime.UtcNow;
                data[string.Intern(vnhvdu.yspvfh(48688))] = failedRuns;
                data[string.Intern(vnhvdu.yspvfh(48663))] = totalRuns;
                Enqueue(entry);
            }
            catch { /* Silent failure */ }
        }

        /// <summary>
        /// This method does no sampling or filtering. The properties dictionary becomes owned by
        /// the entry: Recycle returns it to DictionaryPool, where it is later cleared and reused,
        /// so callers must not keep using it.
        /// </summary>
        public void TrackEvent(string eventName, Dictionary<string, object> properties)
        {
            try
            {
                var entry = RentEvent();
                entry.pxlpvu = string.Intern(eventName);
                // After Stop, AppInfo is null, so DefaultProductName is used.
                entry.pxlpvv = AppInfo?.wxipbt != null ? string.Intern(AppInfo.wxipbt) : DefaultProductName;
                entry.pxlpvw = properties;
                entry.pxlpvx = DateTime.UtcNow;
                Enqueue(entry);
            }
            catch { /* Silent failure */ }
        }

        /// <summary>
        /// Adds an entry to the buffer and starts the timers.
        /// </summary>
        private void Enqueue(vnhvbl entry)
        {
            // The first cap is on entry count. A dropped entry goes straight back to the pools.
            if (queue.Count >= vnhvdv.yspvfk(58))
            {
                // Buffer is full - drop the entry
                Recycle(entry);
                return;
            }

            int size = entry.pxlpvy;
            // The size is added first and rolled back if the total passes the limit. For example,
            // with 40 queued and an entry of size 15, the total briefly reads 55 and returns to 40
            // if 55 is over the limit.
            if (Interlocked.Add(ref queuedSize, size) > vnhvdv.yspvfk(1073))
            {
                Interlocked.Add(ref queuedSize, -size);
                Recycle(entry);
                return;
            }

            // Timers are created on the first accepted entry, not in Initialize.
            queue.Enqueue(entry);
            StartRetryTimer();
            StartFlushTimer();

            // Past this count the worker is woken. It flushes only if the buffer has reached the
            // worker's own threshold when it checks.
            if (queue.Count >= vnhvdv.yspvfk(1018))
            {
                FlushSignal.Set();
            }
        }

        /// <summary>
        /// Returns the entry's dictionary, skipping a null one, and then the entry itself.
        /// </summary>
        private static void Recycle(vnhvbl entry)
        {
            if (entry.pxlpvw != null)
            {
                ReturnDictionary(entry.pxlpvw);
            }
            ReturnEvent(entry);
        }

        /// <summary>
        /// Double-checked under syncRoot, so concurrent Enqueue calls create only one timer.
        /// </summary>
        private void StartRetryTimer()
        {
            if (retryTimer != null) return; // Already started

            lock (syncRoot)
            {
                if (retryTimer == null)
                {
                    retryTimer = new System.Threading.Timer(RetryTimerCallback, null, retryIntervalMilliseconds, retryIntervalMilliseconds);
                }
            }
        }

        private void StartFlushTimer()
        {
            if (flushTimer != null) return; // Already started

            lock (syncRoot)
            {
                if (flushTimer == null)
                {
                    flushTimer = new System.Threading.Timer(FlushTimerCallback, null, flushIntervalMilliseconds, flushIntervalMilliseconds);
                }
            }
        }

        /// <summary>
        /// Timer callbacks run on thread-pool threads and can overlap a Flush from the worker or
        /// Stop. Each dequeue takes an entry from the concurrent queue once, so no entry lands in
        /// two batches.
        /// </summary>
        private void FlushTimerCallback(object state) { Flush(); }

        private void RetryTimerCallback(object state) { _ = SendStoredBatchesAsync(); }

        private void Flush()
        {
            try
            {
                // Dequeues until the buffer is empty, subtracting each entry's size from
                // queuedSize as it leaves.
                List<vnhvbl> entries = new List<vnhvbl>();

                // Drain entire buffer on each flush
                while (queue.TryDequeue(out var dequeued))
                {
                    entries.Add(dequeued);
                    Interlocked.Add(ref queuedSize, -dequeued.pxlpvy);
                }

                // An empty buffer produces no batch and no ydlicy call.
                if (entries.Count == 0) return;

                var batch = new vnhvcq(entries, MachineId, version);
                batch.ydlicy();

                // Clean up entries for reuse
                foreach (var entry in entries)
                {
                    // After this, the entry objects and their dictionaries can be handed out again
                    // by the next Track call.
                    Recycle(entry);
                }
            }
            catch
            {
                // Silent failure
            }
        }

        /// <summary>
        /// Sends every stored batch and removes those that were accepted.
        /// </summary>
        private async Task SendStoredBatchesAsync()
        {
            try
            {
                // Batches come from tdtder and are posted one at a time, each awaited before the
                // next.
                List<vnhvcq> batches = vnhvcq.tdtder();
                if (batches.Count == 0) return;

                foreach (var batch in batches)
                {
                    // Batches without entries are skipped and are not removed.
                    if (batch.jirvod == null || batch.jirvod.Count == 0) continue;

                    // A batch's own version and machine id win when present; otherwise the current
                    // ones fill in.
                    var payload = new vnhvbm
                    {
                        mrcgmk = batch.jirvod,
                        mrcgml = batch.jirvof ?? version,
                        mrcgmm = batch.jirvoe ?? MachineId,
                        mrcgmn = DateTime.UtcNow
                    };

                    bool sent = await PostAsync(payload, endpoint).ConfigureAwait(false);
                    // Only accepted batches get ydlidf. A failed post leaves its batch for the
                    // next retry tick, while an exception from tdtder or ydlidf ends the pass.
                    if (sent)
                    {
                        batch.ydlidf();
                    }
                }
            }
            catch
            {
                // Silent failure
            }
        }

        /// <summary>
        /// Posts the payload as JSON and reports whether it was accepted.
        /// </summary>
        private static async Task<bool> PostAsync<TPayload>(TPayload payload, string url)
        {
            try
            {
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(payload);
                var content = new StringContent(json, Encoding.UTF8, vnhvdu.yspvfh(49080));

                using var request = new HttpRequestMessage(HttpMethod.Post, url);
                request.Content = content;

                // Per-request token of the same length as the client timeout. Whichever fires
                // first throws, which the catch turns into false.
                using var cancellation = new CancellationTokenSource(TimeSpan.FromSeconds(vnhvdv.yspvfn(5)));
                var response = await GetHttpClient().SendAsync(request, cancellation.Token).ConfigureAwait(false);
                // Any 2xx status counts as accepted. Other statuses and all exceptions return
                // false.
                return response.IsSuccessStatusCode;
            }
            catch
            {
                return false;
            }
        }
    }
}
