using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace AlleNo.Extensions;

/// <summary>
/// Collects anonymous usage events, groups pending events into stored batches
/// and sends the stored batches to a telemetry endpoint.
/// Events and metadata dictionaries are pooled to limit allocations, and a shared
/// background thread flushes registered instances whose queues have grown large.
/// </summary>
internal class fhawpv : IDisposable
{
    private static readonly string EndpointVariableName;
    private static readonly string DefaultEndpoint;
    private static readonly string OperationEventName;
    private static readonly string MemoryEventName;
    private static readonly string DefaultLicenseType;
    private static readonly ConcurrentQueue<fhawow> EventPool;
    private static readonly ConcurrentQueue<Dictionary<string, object>> MetadataPool;
    private static readonly ConcurrentQueue<List<fhawow>> BatchPool;
    private static readonly AutoResetEvent FlushSignal;
    private static readonly bool StopRequested;
    private static readonly ConcurrentQueue<fhawpv> RegisteredInstances;

    // Static state
    private static HttpClient httpClient;
    private static Thread backgroundThread;
    private static string applicationName;

    // Instance state
    private readonly string endpoint;
    private readonly object timerLock = new object();
    private readonly ConcurrentQueue<fhawow> pendingEvents = new ConcurrentQueue<fhawow>();
    private int sendIntervalMs = fhawrd.mftaav(1068);
    private int flushIntervalMs = fhawrd.mftaav(1069);
    private Timer sendTimer;
    private Timer flushTimer;
    private long operationCount;
    private long heavyOperationCount;
    private long memoryEventCount;
    private int pendingSize;
    private string productVersion;
    private string licenseKey;
    private fhawpe license;

    static fhawpv()
    {
        EndpointVariableName = fhawrc.mftaas(47847);
        DefaultEndpoint = fhawrc.mftaas(47658);
        OperationEventName = string.Intern(fhawrc.mftaas(47677));
        MemoryEventName = string.Intern(fhawrc.mftaas(47811));
        DefaultLicenseType = string.Intern(fhawrc.mftaas(47835));
        EventPool = new ConcurrentQueue<fhawow>();
        MetadataPool = new ConcurrentQueue<Dictionary<string, object>>();
        BatchPool = new ConcurrentQueue<List<fhawow>>();
        FlushSignal = new AutoResetEvent(false);
        StopRequested = false;
        RegisteredInstances = new ConcurrentQueue<fhawpv>();
    }

    public string gkesjb
    {
        get
        {
            return this.licenseKey;
        }
        set
        {
            this.licenseKey = value;
        }
    }

    public fhawpe gkesjc
    {
        get
        {
            return this.license;
        }
        set
        {
            this.license = value;
        }
    }

    /// <summary>
    /// Gets or sets the interval in seconds at which pending events are grouped into a stored batch.
    /// </summary>
    public decimal gkesjd
    {
        // Converts the stored milliseconds back to seconds, so a value set with finer precision
        // than the stored milliseconds allow reads back rounded.
        get => (decimal)flushIntervalMs / fhawrd.mftaav(1065);
        set
        {
            // The int cast truncates toward zero, so fractions smaller than one stored unit are
            // lost.
            flushIntervalMs = (int)(value * fhawrd.mftaav(1065));
            // Restarts the period at once if the timer is running; otherwise the new value is used
            // when StartFlushTimer first creates it.
            flushTimer?.Change(flushIntervalMs, flushIntervalMs);
        }
    }

    /// <summary>
    /// Gets or sets the interval in seconds at which stored batches are sent.
    /// </summary>
    public decimal gkesje
    {
        get => (decimal)sendIntervalMs / fhawrd.mftaav(1065);
        set
        {
            sendIntervalMs = (int)(value * fhawrd.mftaav(1065));
            // Same as the flush interval: a running timer restarts with the new period, and a
            // timer not yet created will pick it up.
            sendTimer?.Change(sendIntervalMs, sendIntervalMs);
        }
    }

    private static string ApplicationName
    {
        get
        {
            // Reads the cached field once; two threads may both compute the name, and either
            // result may end up stored.
            var name = applicationName;
            if (name == null)
            {
                name = fhawnm.lsyjkg();
                applicationName = name;
            }
            return name;
        }
    }

    private static HttpClient GetHttpClient()
    {
        if (httpClient != null)
        {
            return httpClient;
        }
        // EventPool doubles as the shared lock for lazy static setup, so the client is created
        // only once.
        lock (EventPool)
        {
            var client = httpClient;
            if (client == null)
            {
                client = new HttpClient();
                // This timeout applies alongside the per-request cancellation in PostAsync;
                // whichever is shorter ends the request.
                client.Timeout = TimeSpan.FromSeconds(fhawrd.mftaay(5));
                httpClient = client;
            }
            return client;
        }
    }

    public fhawpv()
    {
        // The endpoint is read once per instance, so changing the variable later affects only
        // instances created afterwards.
        var url = Environment.GetEnvironmentVariable(EndpointVariableName);
        if (url == null)
        {
            url = DefaultEndpoint;
        }

        // Falls back to DefaultEndpoint only when the variable is absent; an empty value is used
        // as it stands.
        endpoint = string.Intern(url);
    }

    /// <summary>
    /// Enables telemetry collection for a product session until disabled using qwbfhm.
    /// </summary>
    /// <param name="licenseKey">License key for the product session</param>
    /// <param name="license">License information for the product session</param>
    public void qwbfhl(string licenseKey, fhawpe license)
    {
        gkesjb = licenseKey;
        gkesjc = license;
        // Uses an empty version when no license is given, so later batches never carry a null
        // version from this field.
        productVersion = license != null ? license.xwlbfz : "";
        Register();
        // Runs without being awaited, so batches stored by earlier sessions are sent in the
        // background.
        SendStoredBatchesAsync();
    }

    /// <summary>
    /// Disables telemetry collection, stops the timers and stores any pending events.
    /// </summary>
    public void qwbfhm()
    {
        // Clearing both values makes IsDisabled true, so the background thread drops this instance
        // on its next pass.
        gkesjb = null;
        gkesjc = null;
        sendTimer?.Dispose();
        sendTimer = null;
        flushTimer?.Dispose();
        flushTimer = null;
        // Runs after the timers are disposed, so the pending events are stored rather than left in
        // memory.
        Flush();
    }

    /// <summary>
    /// Disposes the telemetry service and stores any pending events.
    /// </summary>
    public void Dispose()
    {
        qwbfhm();
    }

    /// <summary>
    /// Gets a recycled event object from the pool or creates a new one if the pool is empty.
    /// </summary>
    private static fhawow RentEvent()
    {
        // Pooled events keep their old values, so every field is reset before reuse.
        if (EventPool.TryDequeue(out var item))
        {
            item.rdewuk = null;
            item.rdewul = null;
            item.rdewum = null;
            item.rdewun = default;
            return item;
        }

        return new fhawow();
    }

    /// <summary>
    /// Returns an event object to the pool; the pool size is limited.
    /// </summary>
    private static void ReturnEvent(fhawow item)
    {
        // The count check and the enqueue are not atomic, so under concurrent returns the pool can
        // slightly exceed its limit.
        if (EventPool.Count < fhawrd.mftaav(1016))
        {
            EventPool.Enqueue(item);
        }
    }

    /// <summary>
    /// Gets a recycled metadata dictionary from the pool or creates a new one if the pool is empty.
    /// </summary>
    private static Dictionary<string, object> RentMetadata()
    {
        if (MetadataPool.TryDequeue(out var metadata))
        {
            metadata.Clear();
            return metadata;
        }
        return new Dictionary<string, object>(fhawrd.mftaav(28));
    }

    /// <summary>
    /// Returns a metadata dictionary to the pool; the pool size is limited.
    /// </summary>
    private static void ReturnMetadata(Dictionary<string, object> metadata)
    {
        if (MetadataPool.Count < fhawrd.mftaav(43))
        {
            MetadataPool.Enqueue(metadata);
        }
    }

    /// <summary>
    /// Registers this instance with the background thread, starting the thread if needed.
    /// </summary>
    private void Register()
    {
        // Each call enqueues the instance again; the background thread removes an instance only
        // once it is disabled.
        RegisteredInstances.Enqueue(this);
        EnsureBackgroundThread();
    }

    #region Background queue management

    /// <summary>
    /// Starts the background thread that serves all registered instances, unless it is already running.
    /// </summary>
    private static void EnsureBackgroundThread()
    {
        if (backgroundThread != null)
        {
            return;
        }
        // Double-checked under the shared lock, so only one background thread is ever started.
        lock (EventPool)
        {
            if (backgroundThread != null)
            {
                return;
            }

            backgroundThread = new Thread(BackgroundLoop)
            {
                Name = fhawrc.mftaas(17754),
                IsBackground = true
            };

            backgroundThread.Start();
        }
    }

    /// <summary>
    /// Waits for flush signals and then processes the registered instances.
    /// </summary>
    private static void BackgroundLoop()
    {
        while (!StopRequested)
        {
            try
            {
                // The wait has a timeout, so the loop checks StopRequested again even when no
                // signal arrives.
                if (FlushSignal.WaitOne(fhawrd.mftaav(985)))
                {
                    // Any exception is swallowed so that one failed pass does not end the shared
                    // thread.
                    ProcessRegisteredInstances();
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Flushes registered instances with many pending events.
    /// Disabled instances are dropped and not re-added to the queue.
    /// </summary>
    private static void ProcessRegisteredInstances()
    {
        var instances = new List<fhawpv>();
        // The queue is drained first so each instance is visited once per pass, even though it is
        // re-enqueued below.
        while (RegisteredInstances.TryDequeue(out var instance))
        {
            if (!instance.IsDisabled)
            {
                instances.Add(instance);
            }
        }
        foreach (var instance in instances)
        {
            if (instance.pendingEvents.Count >= fhawrd.mftaav(1033))
            {
                // Only instances over the threshold are flushed here; the others are left to their
                // own flush timers.
                instance.Flush();
            }
            // Checked again because the instance may have been disabled while the flush ran.
            if (!instance.IsDisabled)
            {
                RegisteredInstances.Enqueue(instance);
            }
        }
    }

    #endregion
    #region Diagnostics/Cleanup
    /// <summary>
    /// Empties all pools and the registration queue, then forces a garbage collection.
    /// </summary>
    internal static void qwbfhw()
    {
        while (EventPool.TryDequeue(out _))
        {
        }
        while (MetadataPool.TryDequeue(out _))
        {
        }
        while (BatchPool.TryDequeue(out _))
        {
        }
        while (RegisteredInstances.TryDequeue(out _))
        {
        }
        // The second collection reclaims objects whose finalizers ran during
        // WaitForPendingFinalizers.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
    }
    #endregion

    /// <summary>
    /// Indicates whether telemetry is disabled for this instance.
    /// </summary>
    private bool IsDisabled => gkesjb == null && gkesjc == null;

    /// <summary>
    /// Records a sampled operation event; only every n-th call is recorded.
    /// </summary>
    /// <param name="license">License information for the session</param>
    /// <param name="packageId">Package identifier</param>
    /// <param name="operationName">Operation name</param>
    /// <param name="duration">Operation duration</param>
    public void qwbfhx(fhawpe license, int packageId, string operationName, double duration)
    {
        // Interlocked because operations may be reported from several threads at once.
        long count = Interlocked.Increment(ref this.operationCount);
        // Only calls whose count is a multiple of the sample rate are recorded; the count is
        // stored in the metadata so the sampling position can be recovered.
        if (count % fhawrd.mftaav(41) != 0L)
        {
            return;
        }
        try
        {
            var item = RentEvent();
            var metadata = RentMetadata();
            item.rdewuk = OperationEventName;
            item.rdewul = string.Intern(license.xwlbfq);
            item.rdewum = metadata;
            item.rdewun = DateTime.UtcNow;
            metadata[string.Intern(fhawrc.mftaas(17432))] = packageId;
            metadata[string.Intern(fhawrc.mftaas(17509))] = string.Intern(operationName);
            metadata[string.Intern(fhawrc.mftaas(17419))] = duration;
            metadata[string.Intern(fhawrc.mftaas(48060))] = count;
            metadata[string.Intern(fhawrc.mftaas(17457))] = string.Intern(license.xwlbfz);
            Enqueue(item);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Records an event about memory-intensive work.
    /// </summary>
    /// <param name="license">License information for the session</param>
    /// <param name="persisted">Whether the state was persisted; such events are only recorded above a size threshold</param>
    /// <param name="operations">Count of operations; large counts are tallied as heavy operations</param>
    /// <param name="memoryUsage">Memory usage of the work</param>
    public void qwbfhy(fhawpe license, bool persisted, int operations, long memoryUsage)
    {
        // Persisted work below the memory threshold is ignored entirely and does not advance any
        // counter.
        if (persisted && memoryUsage < fhawrd.mftaav(1070))
        {
            return;
        }
        try
        {
            long heavyCount, eventCount;
            // Only non-persisted work with many operations counts as heavy; every recorded event
            // advances memoryEventCount.
            if (!persisted && operations >= fhawrd.mftaav(6))
            {
                heavyCount = Interlocked.Increment(ref this.heavyOperationCount);
                eventCount = Interlocked.Increment(ref this.memoryEventCount);
            }
            else
            {
                // Read without increment, so the event reports the current heavy total.
                heavyCount = this.heavyOperationCount;
                eventCount = Interlocked.Increment(ref this.memoryEventCount);
            }
            var item = RentEvent();
            var metadata = RentMetadata();
            item.rdewuk = MemoryEventName;
            item.rdewul = string.Intern(license.xwlbfq);
            item.rdewum = metadata;
            item.rdewun = DateTime.UtcNow;
            metadata[string.Intern(fhawrc.mftaas(48102))] = persisted;
            metadata[string.Intern(fhawrc.mftaas(48076))] = operations;
            metadata[string.Intern(fhawrc.mftaas(48088))] = memoryUsage;
            metadata[string.Intern(fhawrc.mftaas(47927))] = heavyCount;
            metadata[string.Intern(fhawrc.mftaas(47911))] = eventCount;
            metadata[string.Intern(fhawrc.mftaas(48104))] = string.Intern(license.xwlbfz);
            Enqueue(item);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Records a named event with the given metadata.
    /// </summary>
    /// <param name="eventName">Name of the event</param>
    /// <param name="metadata">Metadata of the event</param>
    public void qwbfhz(string eventName, Dictionary<string, object> metadata)
    {
        try
        {
            var item = RentEvent();
            item.rdewuk = string.Intern(eventName);
            // Falls back to DefaultLicenseType when no license is set or it has no type.
            item.rdewul = gkesjc?.xwlbfq != null ? string.Intern(gkesjc.xwlbfq) : DefaultLicenseType;
            // The caller's dictionary is stored as it is; when the event is released, it goes into
            // MetadataPool and is cleared on reuse, so callers must not keep using it.
            item.rdewum = metadata;
            item.rdewun = DateTime.UtcNow;
            Enqueue(item);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Adds an event to the pending queue. Events beyond the queue or size limits are discarded.
    /// Starts the timers and wakes the background thread when the queue has grown large.
    /// </summary>
    private void Enqueue(fhawow item)
    {
        // A full queue drops the event and returns it to the pools instead of blocking.
        if (pendingEvents.Count >= fhawrd.mftaav(53))
        {
            Release(item);
            return;
        }
        int size = item.rdewuo;
        // Reserves the size first and rolls it back if the total exceeds the limit, keeping
        // pendingSize bounded without a lock.
        if (Interlocked.Add(ref this.pendingSize, size) > fhawrd.mftaav(1069))
        {
            Interlocked.Add(ref this.pendingSize, -size);
            Release(item);
            return;
        }
        pendingEvents.Enqueue(item);
        // Timers start on the first accepted event, not at construction.
        StartFlushTimer();
        StartSendTimer();
        // The background thread is woken only once the queue reaches this size; smaller queues
        // wait for the flush timer.
        if (pendingEvents.Count < fhawrd.mftaav(1016))
        {
            return;
        }
        FlushSignal.Set();
    }

    /// <summary>
    /// Returns an event and its metadata dictionary to their pools.
    /// </summary>
    private static void Release(fhawow item)
    {
        if (item.rdewum != null)
        {
            ReturnMetadata(item.rdewum);
        }
        ReturnEvent(item);
    }

    /// <summary>
    /// Starts the send timer if it is not already running.
    /// </summary>
    private void StartSendTimer()
    {
        if (sendTimer != null)
        {
            return;
        }
        lock (timerLock)
        {
            if (sendTimer == null)
            {
                sendTimer = new Timer(OnSendTimer, null, sendIntervalMs, sendIntervalMs);
            }
        }
    }

    /// <summary>
    /// Starts the flush timer if it is not already running.
    /// </summary>
    private void StartFlushTimer()
    {
        if (flushTimer != null)
        {
            return;
        }
        lock (timerLock)
        {
            if (flushTimer == null)
            {
                flushTimer = new Timer(OnFlushTimer, null, flushIntervalMs, flushIntervalMs);
            }
        }
    }

    private void OnFlushTimer(object state)
    {
        Flush();
    }

    private void OnSendTimer(object state)
    {
        SendStoredBatchesAsync();
    }

    /// <summary>
    /// Moves all pending events into a stored batch and returns the events to the pool.
    /// </summary>
    private void Flush()
    {
        try
        {
            var events = new List<fhawow>();
            while (pendingEvents.TryDequeue(out var pending))
            {
                // Subtracts each event's size as it leaves the queue, so Enqueue can accept new
                // events at once.
                Interlocked.Add(ref this.pendingSize, -pending.rdewuo);
                events.Add(pending);
            }
            if (events.Count == 0)
            {
                return;
            }
            var batch = new fhawpy(events, ApplicationName, productVersion);
            // The batch is stored before the events go back to the pool.
            batch.kvaiew();
            foreach (var item in events)
            {
                Release(item);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Sends every stored batch and removes the batches that were accepted.
    /// </summary>
    private async Task SendStoredBatchesAsync()
    {
        try
        {
            List<fhawpy> batches = fhawpy.tyqarc();
            if (batches.Count == 0)
            {
                return;
            }
            foreach (var batch in batches)
            {
                // Empty batches are skipped and never deleted.
                if (batch.itppav == null || batch.itppav.Count == 0)
                {
                    continue;
                }
                var payload = new fhawox
                {
                    bauxrc = batch.itppav,
                    bauxrd = batch.itppax ?? this.productVersion,
                    bauxre = batch.itppaw ?? ApplicationName,
                    bauxrf = DateTime.UtcNow
                };
                // Only accepted batches are deleted; failed ones stay stored for the next send.
                if (await PostAsync(payload, this.endpoint).ConfigureAwait(false))
                {
                    batch.kvaifd();
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Posts the data as JSON to the given URL.
    /// </summary>
    /// <returns>True if the request succeeded, false otherwise</returns>
    private static async Task<bool> PostAsync<T>(T data, string url)
    {
        try
        {
            // Serialized before the request is built, so serialization errors are also reported as
            // false.
            var content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, fhawrc.mftaas(47707));
            using (var request = new HttpRequestMessage(HttpMethod.Post, url) { Content = content })
            using (var cancellation = new CancellationTokenSource(TimeSpan.FromSeconds(fhawrd.mftaay(5))))
            {
                var response = await GetHttpClient().SendAsync(request, cancellation.Token).ConfigureAwait(false);
                // A non-success status returns false without throwing.
                return response.IsSuccessStatusCode;
            }
        }
        catch
        {
            return false;
        }
    }
}
