/*
 * Collects telemetry events per instance, turns them into batches and posts stored batches as JSON
 * to an HTTP endpoint. The endpoint comes from an environment variable, with a built-in default.
 * Events come in through the usage, operation and custom-event recorders and go into an instance
 * queue, which has limits on count and total size. A flush timer, or the shared background worker
 * when the queue grows long, drains that queue into an nknuun batch. A separate send timer, plus
 * one send from lwxhrn, pulls whatever batches nknuun.evsjoa returns and posts them over one
 * shared HttpClient. Event objects and property dictionaries are pooled in static queues and
 * reused once each batch is built.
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
    internal class nknuuk : IDisposable
    {
        private static readonly string endpointVariable;
        private static readonly string defaultEndpoint;
        private const int MaxPooledItems = 100;
        private const int BatchThreshold = 25;
        private const int MaxPendingSize = 10000;
        private const int MinimumInterval = 1;
        private const int SendIntervalSeconds = 10;
        private const int FlushIntervalSeconds = 10;
        /// <summary>
        /// Read once per instance in the constructor, so changing the environment variable later
        /// does not affect existing instances.
        /// </summary>
        private readonly string endpoint;
        /// <summary>
        /// Created lazily by GetHttpClient and shared by every instance for the life of the
        /// process.
        /// </summary>
        private static System.Net.Http.HttpClient sharedClient;
        private static readonly System.Collections.Concurrent.ConcurrentQueue<AlleNo.Extensions.nknutl> eventPool;
        private static readonly System.Collections.Concurrent.ConcurrentQueue<System.Collections.Generic.Dictionary<string, object>> dictionaryPool;
        private static readonly System.Collections.Concurrent.ConcurrentQueue<System.Collections.Generic.List<AlleNo.Extensions.nknutl>> listPool;
        private static readonly string usageEventName;
        private static readonly string operationEventName;
        private static readonly string defaultSource;
        /// <summary>
        /// Started at most once by EnsureWorkerStarted; it serves every instance queued in
        /// activeInstances.
        /// </summary>
        private static System.Threading.Thread workerThread;
        private static readonly System.Threading.AutoResetEvent workerSignal;
        private static readonly bool workerStopped;
        /// <summary>
        /// Instances that lwxhrn has registered. Each lwxhrn call enqueues the instance again, so
        /// attaching twice leaves two entries that are both processed.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentQueue<AlleNo.Extensions.nknuuk> activeInstances;
        private readonly object timerLock = new object();
        /// <summary>
        /// Each instance buffers its events here until Flush drains them; pendingSize tracks the
        /// sum of their eqdhhl values.
        /// </summary>
        private readonly System.Collections.Concurrent.ConcurrentQueue<AlleNo.Extensions.nknutl> pendingEvents = new System.Collections.Concurrent.ConcurrentQueue<AlleNo.Extensions.nknutl>();
        private System.Threading.Timer sendTimer;
        private System.Threading.Timer flushTimer;
        private int sendIntervalMs = AlleNo.Extensions.nknuvs.gpkltw(1068);
        private int flushIntervalMs = AlleNo.Extensions.nknuvs.gpkltw(1069);
        private long usageCount;
        private long failureCount;
        private long operationCount;
        private int pendingSize;
        private static string cachedClientId;
        private string productTag;
        private string currentName;
        private AlleNo.Extensions.nknutt currentProduct;
        /// <summary>
        /// Together with uinsuh this decides IsDetached: clearing both marks the instance for
        /// removal from the worker's list.
        /// </summary>
        public string uinsug
        {
            get
            {
                return currentName;
            }
            set
            {
                currentName = value;
            }
        }
        public AlleNo.Extensions.nknutt uinsuh
        {
            get
            {
                return currentProduct;
            }
            set
            {
                currentProduct = value;
            }
        }
        public decimal uinsui
        {
            get
            {
                // The division is in int arithmetic before the cast, so the result is the whole
                // number of units, with any remainder dropped.
                return (decimal)(flushIntervalMs / AlleNo.Extensions.nknuvs.gpkltw(1065));
            }
            set
            {
                // The new interval is applied at once to a running flush timer; if none exists
                // yet, EnsureFlushTimer picks it up when it creates one.
                flushIntervalMs = (int)(value * new decimal(AlleNo.Extensions.nknuvs.gpkltw(1065)));
                if (flushTimer != null)
                {
                    flushTimer.Change(flushIntervalMs, flushIntervalMs);
                }
            }
        }
        public decimal uinsuj
        {
            get
            {
                return (decimal)(sendIntervalMs / AlleNo.Extensions.nknuvs.gpkltw(1065));
            }
            set
            {
                // Like the flush interval setter, this retimes a live send timer at once or waits
                // for EnsureSendTimer to use the value.
                sendIntervalMs = (int)(value * new decimal(AlleNo.Extensions.nknuvs.gpkltw(1065)));
                if (sendTimer != null)
                {
                    sendTimer.Change(sendIntervalMs, sendIntervalMs);
                }
            }
        }
        private static string ClientId
        {
            get
            {
                // Lazily cached without a lock, so two threads racing on the first read can each
                // call oxjwds; the last write is the one kept.
                string id = cachedClientId;
                if (id == null)
                {
                    id = AlleNo.Extensions.nknusb.oxjwds();
                    cachedClientId = id;
                }
                return id;
            }
        }
        private static System.Net.Http.HttpClient GetHttpClient()
        {
            if (sharedClient != null)
            {
                return sharedClient;
            }
            // Double-checked creation uses eventPool as the lock object, which EnsureWorkerStarted
            // also locks on, so these two never create at the same time.
            lock (eventPool)
            {
                if (sharedClient == null)
                {
                    sharedClient = new System.Net.Http.HttpClient();
                    // This client timeout uses the same seconds value as the per-request
                    // cancellation in PostAsync.
                    sharedClient.Timeout = System.TimeSpan.FromSeconds(AlleNo.Extensions.nknuvs.gpkltz(5));
                }
                return sharedClient;
            }
        }
        public nknuuk()
        {
            string value;
            value = (System.Environment.GetEnvironmentVariable(endpointVariable) ?? defaultEndpoint);
            endpoint = string.Intern(value);
        }
        /// <summary>
        /// Attaching sets the name and product so IsDetached turns false, registers with the
        /// worker, then starts a send without awaiting it; SendPendingAsync catches its own
        /// exceptions.
        /// </summary>
        public void lwxhrn(string name, AlleNo.Extensions.nknutt product)
        {
            uinsug = name;
            uinsuh = product;
            // productTag is kept separately and is not cleared by lwxhro, so later batches still
            // carry the last attached product's tag.
            productTag = ((product == null) ? "" : product.xobmmt);
            RegisterWithWorker();
            SendPendingAsync();
        }
        /// <summary>
        /// Clearing both name and product makes IsDetached true, so the worker drops this instance
        /// on its next pass; the timers are disposed before a last Flush so no timer callback runs
        /// concurrently with it.
        /// </summary>
        public void lwxhro()
        {
            uinsug = null;
            uinsuh = null;
            if (sendTimer == null)
            {
            }
            else
            {
                sendTimer.Dispose();
            }
            sendTimer = null;
            if (flushTimer == null)
            {
            }
            else
            {
                flushTimer.Dispose();
            }
            flushTimer = null;
            Flush();
        }
        public void Dispose()
        {
            lwxhro();
        }
        private static AlleNo.Extensions.nknutl RentEvent()
        {
            // Pooled events are reset field by field rather than replaced; eqdhhl is not reset
            // here.
            if (eventPool.TryDequeue(out var pooled))
            {
                pooled.eqdhhh = null;
                pooled.eqdhhi = null;
                // The previous dictionary already went back to its pool, so only the reference is
                // dropped. All three recording methods assign eqdhhj right after renting.
                pooled.eqdhhj = null;
                pooled.eqdhhk = default(System.DateTime);
                return pooled;
            }
            return new AlleNo.Extensions.nknutl();
        }
        private static void ReturnEvent(AlleNo.Extensions.nknutl item)
        {
            // Returns beyond the pool limit are simply dropped for the garbage collector.
            if (eventPool.Count < AlleNo.Extensions.nknuvs.gpkltw(1016))
            {
                eventPool.Enqueue(item);
            }
        }
        private static System.Collections.Generic.Dictionary<string, object> RentDictionary()
        {
            if (dictionaryPool.TryDequeue(out var pooled))
            {
                // Clear runs on rent, not on return, so a dictionary sitting in the pool still
                // holds its old entries.
                pooled.Clear();
                return pooled;
            }
            return new System.Collections.Generic.Dictionary<string, object>(AlleNo.Extensions.nknuvs.gpkltw(28));
        }
        private static System.Collections.Generic.List<AlleNo.Extensions.nknutl> RentList()
        {
            if (listPool.TryDequeue(out var pooled))
            {
                pooled.Clear();
                return pooled;
            }
            return new System.Collections.Generic.List<AlleNo.Extensions.nknutl>(AlleNo.Extensions.nknuvs.gpkltw(1033));
        }
        private static void ReturnDictionary(System.Collections.Generic.Dictionary<string, object> dictionary)
        {
            if (dictionaryPool.Count < AlleNo.Extensions.nknuvs.gpkltw(43))
            {
                dictionaryPool.Enqueue(dictionary);
            }
        }
        private void RegisterWithWorker()
        {
            // Registers first, then starts the thread, so the worker's first pass already sees
            // this instance.
            activeInstances.Enqueue(this);
            EnsureWorkerStarted();
        }
        private static void EnsureWorkerStarted()
        {
            if (workerThread != null)
            {
                return;
            }
            // Double-checked so concurrent first calls start only one thread.
            lock (eventPool)
            {
                if (workerThread != null)
                {
                    return;
                }
                workerThread = new System.Threading.Thread(WorkerLoop)
                {
                    Name = AlleNo.Extensions.nknuvr.gpkltt(23723),
                    IsBackground = (AlleNo.Extensions.nknuvs.gpkltw(1) != 0)
                };
                workerThread.Start();
            }
        }
        private static void WorkerLoop()
        {
            while (!workerStopped)
            {
                try
                {
                    // The wait has a timeout; when it expires the loop just goes round again, so
                    // work happens only after Enqueue signals.
                    if (workerSignal.WaitOne(AlleNo.Extensions.nknuvs.gpkltw(985)))
                    {
                        ProcessActiveInstances();
                    }
                }
                catch
                {
                }
            }
        }
        private static void ProcessActiveInstances()
        {
            System.Collections.Generic.List<AlleNo.Extensions.nknuuk> list = new System.Collections.Generic.List<AlleNo.Extensions.nknuuk>();
            // The queue is drained into a local list first, so instances registered during this
            // pass wait for the next signal.
            while (activeInstances.TryDequeue(out var instance))
            {
                if (!instance.IsDetached)
                {
                    list.Add(instance);
                }
            }
            foreach (AlleNo.Extensions.nknuuk item in list)
            {
                // Only instances whose queue has reached this threshold are flushed here; smaller
                // queues wait for their own flush timer.
                if (item.pendingEvents.Count >= AlleNo.Extensions.nknuvs.gpkltw(1033))
                {
                    item.Flush();
                }
                // Checked again after Flush, because lwxhro may have detached the instance
                // meanwhile.
                if (!item.IsDetached)
                {
                    activeInstances.Enqueue(item);
                }
            }
        }
        /// <summary>
        /// Empties every pool and the worker's instance list, then forces a full collection.
        /// Registered instances are no longer flushed by the worker until lwxhrn registers them
        /// again.
        /// </summary>
        internal static void lwxhry()
        {
            while (eventPool.TryDequeue(out _))
            {
            }
            while (dictionaryPool.TryDequeue(out _))
            {
            }
            while (listPool.TryDequeue(out _))
            {
            }
            while (activeInstances.TryDequeue(out _))
            {
            }
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();
        }
        private bool IsDetached
        {
            get
            {
                // With no name, the instance is detached only if the product is also null. With a
                // name, the result comes from the gpkltw(0) != 0 expression.
                if (uinsug == null)
                {
                    return uinsuh == null;
                }
                return AlleNo.Extensions.nknuvs.gpkltw(0) != 0;
            }
        }
        public void lwxhrz(AlleNo.Extensions.nknutt product, int count, string operationName, double duration)
        {
            // Interlocked.Increment gives each call a unique sequence number, and only numbers
            // divisible by the gpkltw(41) value are recorded. Calls in between only advance the
            // counter, and the sequence is stored in the event so gaps can be seen.
            long sequence = System.Threading.Interlocked.Increment(ref usageCount);
            if (sequence % AlleNo.Extensions.nknuvs.gpkltw(41) != 0)
            {
                return;
            }
            try
            {
                AlleNo.Extensions.nknutl item = RentEvent();
                System.Collections.Generic.Dictionary<string, object> dictionary = RentDictionary();
                item.eqdhhh = usageEventName;
                // product is dereferenced without a null check; a null product throws and is
                // swallowed by the catch below, so nothing is recorded.
                item.eqdhhi = string.Intern(product.xobmmk);
                item.eqdhhj = dictionary;
                item.eqdhhk = System.DateTime.UtcNow;
                dictionary[string.Intern(AlleNo.Extensions.nknuvr.gpkltt(23786))] = count;
                dictionary[string.Intern(AlleNo.Extensions.nknuvr.gpkltt(23804))] = string.Intern(operationName);
                dictionary[string.Intern(AlleNo.Extensions.nknuvr.gpkltt(23799))] = duration;
                dictionary[string.Intern(AlleNo.Extensions.nknuvr.gpkltt(23680))] = sequence;
                dictionary[string.Intern(AlleNo.Extensions.nknuvr.gpkltt(23762))] = string.Intern(product.xobmmt);
                Enqueue(item);
            }
            catch
            {
            }
        }
        public void lwxhsa(AlleNo.Extensions.nknutt product, bool success, int retryCount, long duration)
        {
            // Successful operations faster than the gpkltw(1070) threshold are not recorded and do
            // not advance operationCount.
            if (success && duration < AlleNo.Extensions.nknuvs.gpkltw(1070))
            {
                return;
            }
            try
            {
                long failures;
                long total;
                // Only failures with enough retries count toward failureCount. If it stood at 3 of
                // 10 operations, such a failure records 4 and 11, while any other recorded case
                // records 3 and 11.
                if (!success && retryCount >= AlleNo.Extensions.nknuvs.gpkltw(6))
                {
                    failures = System.Threading.Interlocked.Increment(ref failureCount);
                    total = System.Threading.Interlocked.Increment(ref operationCount);
                }
                else
                {
                    // Read without Interlocked, so it may lag a concurrent increment on another
                    // thread.
                    failures = failureCount;
                    total = System.Threading.Interlocked.Increment(ref operationCount);
                }
                AlleNo.Extensions.nknutl item = RentEvent();
                System.Collections.Generic.Dictionary<string, object> dictionary = RentDictionary();
                item.eqdhhh = operationEventName;
                item.eqdhhi = string.Intern(product.xobmmk);
                item.eqdhhj = dictionary;
                item.eqdhhk = System.DateTime.UtcNow;
                dictionary[string.Intern(AlleNo.Extensions.nknuvr.gpkltt(23758))] = success;
                dictionary[string.Intern(AlleNo.Extensions.nknuvr.gpkltt(23590))] = retryCount;
                dictionary[string.Intern(AlleNo.Extensions.nknuvr.gpkltt(23746))] = duration;
                dictionary[string.Intern(AlleNo.Extensions.nknuvr.gpkltt(23580))] = failures;
                dictionary[string.Intern(AlleNo.Extensions.nknuvr.gpkltt(23599))] = total;
                dictionary[string.Intern(AlleNo.Extensions.nknuvr.gpkltt(23606))] = string.Intern(product.xobmmt);
                Enqueue(item);
            }
            catch
            {
            }
        }
        /// <summary>
        /// The caller's dictionary is stored as is. When the event is recycled after a flush or a
        /// drop, that dictionary goes into the shared pool and is cleared when next rented, so
        /// callers must not keep using it.
        /// </summary>
        public void lwxhsb(string eventName, System.Collections.Generic.Dictionary<string, object> properties)
        {
            try
            {
                AlleNo.Extensions.nknutl item = RentEvent();
                item.eqdhhh = string.Intern(eventName);
                // Events are attributed to the attached product's xobmmk when there is one,
                // otherwise to the fixed default source.
                item.eqdhhi = ((uinsuh?.xobmmk != null) ? string.Intern(uinsuh.xobmmk) : defaultSource);
                item.eqdhhj = properties;
                item.eqdhhk = System.DateTime.UtcNow;
                Enqueue(item);
            }
            catch
            {
            }
        }
        private void Enqueue(AlleNo.Extensions.nknutl item)
        {
            // Over the count limit the event is discarded at once and its objects go back to the
            // pools.
            if (pendingEvents.Count >= AlleNo.Extensions.nknuvs.gpkltw(53))
            {
                Recycle(item);
                return;
            }
            int size = item.eqdhhl;
            // The size is added first and then checked, so concurrent callers cannot jointly
            // overshoot. If the total is 90 and the item is 20, Add returns 110; if 110 is over
            // the limit, the 20 is subtracted again and the item dropped.
            if (System.Threading.Interlocked.Add(ref pendingSize, size) > AlleNo.Extensions.nknuvs.gpkltw(1069))
            {
                System.Threading.Interlocked.Add(ref pendingSize, -size);
                Recycle(item);
                return;
            }
            pendingEvents.Enqueue(item);
            // Timers are created lazily on the first accepted event, so an instance that never
            // records never starts timers.
            EnsureFlushTimer();
            EnsureSendTimer();
            if (pendingEvents.Count >= AlleNo.Extensions.nknuvs.gpkltw(1016))
            {
                // Wakes the worker once the queue reaches this size, so it can flush before the
                // flush timer fires.
                workerSignal.Set();
            }
        }
        private static void Recycle(AlleNo.Extensions.nknutl item)
        {
            // eqdhhj can be null only for a custom event recorded with null properties.
            if (item.eqdhhj != null)
            {
                ReturnDictionary(item.eqdhhj);
            }
            ReturnEvent(item);
        }
        private void EnsureSendTimer()
        {
            // Same double-checked pattern as EnsureFlushTimer, both sharing timerLock.
            if (sendTimer != null)
            {
                return;
            }
            lock (timerLock)
            {
                if (sendTimer == null)
                {
                    sendTimer = new System.Threading.Timer(OnSendTimer, null, sendIntervalMs, sendIntervalMs);
                }
            }
        }
        private void EnsureFlushTimer()
        {
            if (flushTimer != null)
            {
                return;
            }
            lock (timerLock)
            {
                if (flushTimer == null)
                {
                    flushTimer = new System.Threading.Timer(OnFlushTimer, null, flushIntervalMs, flushIntervalMs);
                }
            }
        }
        private void OnFlushTimer(object state)
        {
            Flush();
        }
        private void OnSendTimer(object state)
        {
            SendPendingAsync();
        }
        /// <summary>
        /// Drains everything queued, builds one batch, calls naelqy on it, then recycles the
        /// drained events. All exceptions are swallowed, so a failure here loses the drained events
        /// without surfacing an error.
        /// </summary>
        private void Flush()
        {
            try
            {
                System.Collections.Generic.List<AlleNo.Extensions.nknutl> list = new System.Collections.Generic.List<AlleNo.Extensions.nknutl>();
                while (pendingEvents.TryDequeue(out var result))
                {
                    list.Add(result);
                    // The size total is reduced per dequeued item, keeping pendingSize equal to
                    // the sum of eqdhhl values still queued.
                    System.Threading.Interlocked.Add(ref pendingSize, -result.eqdhhl);
                }
                if (list.Count == 0)
                {
                    // An empty queue produces no batch and no call to naelqy.
                    return;
                }
                AlleNo.Extensions.nknuun batch = new AlleNo.Extensions.nknuun(list, ClientId, productTag);
                batch.naelqy();
                // Recycling happens only after naelqy returns; an exception before this loop skips
                // it, so those events are not returned to the pools.
                foreach (AlleNo.Extensions.nknutl item in list)
                {
                    Recycle(item);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Batches come from nknuun.evsjoa, not from pendingEvents, so sending is independent of
        /// this instance's queue.
        /// </summary>
        private async System.Threading.Tasks.Task SendPendingAsync()
        {
            try
            {
                System.Collections.Generic.List<AlleNo.Extensions.nknuun> batches = AlleNo.Extensions.nknuun.evsjoa();
                if (batches.Count == 0)
                {
                    return;
                }
                foreach (AlleNo.Extensions.nknuun batch in batches)
                {
                    // Batches with no fqatgt entries are skipped.
                    if (batch.fqatgt == null || batch.fqatgt.Count == 0)
                    {
                        continue;
                    }
                    AlleNo.Extensions.nknutm payload = new AlleNo.Extensions.nknutm
                    {
                        gxlrjo = batch.fqatgt,
                        gxlrjp = batch.fqatgv ?? productTag,
                        gxlrjq = batch.fqatgu ?? ClientId,
                        gxlrjr = System.DateTime.UtcNow
                    };
                    bool sent = await PostAsync(payload, endpoint).ConfigureAwait(AlleNo.Extensions.nknuvs.gpkltw(0) != 0);
                    // naelrf runs only after a success status; failed batches are left alone, so a
                    // later send may retry them if evsjoa returns them again.
                    if (sent)
                    {
                        batch.naelrf();
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Serializes the payload with Newtonsoft.Json and posts it with a per-request
        /// cancellation. The result is IsSuccessStatusCode, or the value in the catch when
        /// serialization, network failure or cancellation throws.
        /// </summary>
        private static async System.Threading.Tasks.Task<bool> PostAsync<T>(T payload, string url)
        {
            try
            {
                string content = Newtonsoft.Json.JsonConvert.SerializeObject(payload);
                System.Net.Http.StringContent stringContent = new System.Net.Http.StringContent(content, System.Text.Encoding.UTF8, AlleNo.Extensions.nknuvr.gpkltt(24040));
                using (System.Net.Http.HttpRequestMessage request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, url))
                {
                    request.Content = stringContent;
                    using (System.Threading.CancellationTokenSource cancellation = new System.Threading.CancellationTokenSource(System.TimeSpan.FromSeconds(AlleNo.Extensions.nknuvs.gpkltz(5))))
                    {
                        System.Net.Http.HttpResponseMessage response = await GetHttpClient().SendAsync(request, cancellation.Token).ConfigureAwait(AlleNo.Extensions.nknuvs.gpkltw(0) != 0);
                        return response.IsSuccessStatusCode;
                    }
                }
            }
            catch
            {
                return AlleNo.Extensions.nknuvs.gpkltw(0) != 0;
            }
        }
        /// <summary>
        /// Initializes the shared names, pools, signal and worker flag before any instance exists;
        /// the instance constructor depends on endpointVariable and defaultEndpoint being set here.
        /// </summary>
        static nknuuk()
        {
            endpointVariable = AlleNo.Extensions.nknuvr.gpkltt(23564);
            defaultEndpoint = AlleNo.Extensions.nknuvr.gpkltt(23656);
            eventPool = new System.Collections.Concurrent.ConcurrentQueue<AlleNo.Extensions.nknutl>();
            dictionaryPool = new System.Collections.Concurrent.ConcurrentQueue<System.Collections.Generic.Dictionary<string, object>>();
            listPool = new System.Collections.Concurrent.ConcurrentQueue<System.Collections.Generic.List<AlleNo.Extensions.nknutl>>();
            usageEventName = string.Intern(AlleNo.Extensions.nknuvr.gpkltt(23939));
            operationEventName = string.Intern(AlleNo.Extensions.nknuvr.gpkltt(24058));
            defaultSource = string.Intern(AlleNo.Extensions.nknuvr.gpkltt(23963));
            // The worker signal's initial state and workerStopped both come from the gpkltw(0) !=
            // 0 expression. workerStopped is readonly, so WorkerLoop's exit condition is fixed
            // here.
            workerSignal = new System.Threading.AutoResetEvent(AlleNo.Extensions.nknuvs.gpkltw(0) != 0);
            workerStopped = (AlleNo.Extensions.nknuvs.gpkltw(0) != 0);
            activeInstances = new System.Collections.Concurrent.ConcurrentQueue<AlleNo.Extensions.nknuuk>();
        }
    }
}
