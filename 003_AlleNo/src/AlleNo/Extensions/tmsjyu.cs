/*
 * Collects usage, operation and custom events into a per-instance queue and sends them in batches,
 * holding them until a timer, the shared background thread or detachment flushes them. Attaching a
 * tracker registers it in a static list that one background thread walks when signalled. Event
 * objects and property dictionaries come from static pools and go back to them after each flush or
 * drop. A second timer periodically re-posts stored batches as JSON over a shared HttpClient,
 * handing back each batch whose post fails. The static pools, the client, the device id and the
 * flush thread are shared by every instance.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// This is for internal use only
    /// </summary>
    internal class tmsjyu : IDisposable
    {
        /// <summary>
        /// Both strings are resolved once when the type loads; the constructor uses the first as an
        /// environment variable name and falls back to the second.
        /// </summary>
        private static readonly string EndpointVariableName = tmskab.vsvfkf(54277);
        private static readonly string DefaultEndpoint = tmskab.vsvfkf(54495);
        private const int MaxBatchCount = 100;
        private const int MaxPoolSize = 25;
        private const int MaxPayloadBytes = 10000;
        private const int MinFlushSeconds = 1;
        private const int MaxFlushSeconds = 10;
        private const int MaxRetrySeconds = 10;
        /// <summary>
        /// Fixed at construction and used as the target URL of every resend post.
        /// </summary>
        private readonly string endpoint;
        /// <summary>
        /// Created lazily by GetHttpClient and shared by every instance.
        /// </summary>
        private static System.Net.Http.HttpClient httpClient;
        /// <summary>
        /// eventPool also serves as the lock object for lazy creation of the HttpClient and the
        /// flush thread.
        /// </summary>
        private static readonly ConcurrentQueue<tmsjxv> eventPool;
        private static readonly ConcurrentQueue<Dictionary<string, object>> dictionaryPool;
        private static readonly ConcurrentQueue<List<tmsjxv>> listPool;
        private static readonly string usageEventName;
        private static readonly string operationEventName;
        private static readonly string defaultCategory;
        /// <summary>
        /// At most one thread is started per process, by EnsureFlushThread.
        /// </summary>
        private static System.Threading.Thread flushThread;
        /// <summary>
        /// Set by Enqueue when a queue grows past its threshold; being auto-reset, each Set wakes
        /// FlushLoop once.
        /// </summary>
        private static readonly AutoResetEvent flushSignal;
        private static readonly bool flushThreadEnabled;
        /// <summary>
        /// Attached trackers that the flush thread walks; detached ones are dropped on the next
        /// pass.
        /// </summary>
        private static readonly ConcurrentQueue<tmsjyu> registeredTrackers;
        private readonly object timerLock = new object();
        /// <summary>
        /// Each instance has its own queue, so events from one tracker are never sent in another
        /// tracker's batch.
        /// </summary>
        private readonly ConcurrentQueue<tmsjxv> pendingEvents = new ConcurrentQueue<tmsjxv>();
        private Timer retryTimer;
        private Timer flushTimer;
        private int retryIntervalMs = tmskac.vsvfki(1068);
        private int flushIntervalMs = tmskac.vsvfki(1069);
        private long usageCounter;
        private long failureCounter;
        private long operationCounter;
        /// <summary>
        /// Running sum of the fuuvlr values of queued events; Enqueue and Flush keep it in step
        /// with pendingEvents.
        /// </summary>
        private int pendingSize;
        /// <summary>
        /// Cached after the first read of DeviceId.
        /// </summary>
        private static string deviceId;
        private string contextName;
        private string ownerKey;
        private tmsjyd context;

        public string ehduwh
        {
            get { return ownerKey; }
            set { ownerKey = value; }
        }

        public tmsjyd ehduwi
        {
            get { return context; }
            set { context = value; }
        }

        /// <summary>
        /// The interval is exposed as milliseconds divided by a factor; the setter multiplies back
        /// by the same factor and truncates to int, so fractions below one millisecond are lost. A
        /// running timer gets the new value as both due time and period.
        /// </summary>
        public decimal ehduwj
        {
            get { return (decimal)flushIntervalMs / tmskac.vsvfki(1065); }
            set
            {
                flushIntervalMs = (int)(value * (decimal)tmskac.vsvfki(1065));
                if (flushTimer != null)
                {
                    flushTimer.Change(flushIntervalMs, flushIntervalMs);
                }
            }
        }

        /// <summary>
        /// Same conversion as ehduwj, applied to the resend timer.
        /// </summary>
        public decimal ehduwk
        {
            get { return (decimal)retryIntervalMs / tmskac.vsvfki(1065); }
            set
            {
                retryIntervalMs = (int)(value * (decimal)tmskac.vsvfki(1065));
                if (retryTimer != null)
                {
                    retryTimer.Change(retryIntervalMs, retryIntervalMs);
                }
            }
        }

        /// <summary>
        /// No lock is taken, so concurrent first readers may each call tmsjwm.mnskxr; each caller
        /// gets the value it computed and the last write stays cached.
        /// </summary>
        private static string DeviceId
        {
            get
            {
                var localValue = deviceId;
                if (localValue == null)
                {
                    localValue = tmsjwm.mnskxr();
                    deviceId = localValue;
                }
                return localValue;
            }
        }

        /// <summary>
        /// Double-checked: the unlocked read handles the common case and the second check under the
        /// lock keeps two threads from each creating a client.
        /// </summary>
        private static System.Net.Http.HttpClient GetHttpClient()
        {
            if (httpClient != null) return httpClient;
            lock (eventPool)
            {
                if (httpClient == null)
                {
                    httpClient = new System.Net.Http.HttpClient
                    {
                        Timeout = System.TimeSpan.FromSeconds(tmskac.vsvfkl(5))
                    };
                }
                return httpClient;
            }
        }

        public tmsjyu()
        {
            var rawValue = Environment.GetEnvironmentVariable(EndpointVariableName) ?? DefaultEndpoint;
            endpoint = string.Intern(rawValue);
        }

        /// <summary>
        /// Attaches this tracker: key and context mark it as live, a null context gives an empty
        /// context name, and registration starts the shared flush thread if needed.
        /// </summary>
        public void rgbmuc(string key, tmsjyd trackerContext)
        {
            ehduwh = key;
            ehduwi = trackerContext;
            contextName = trackerContext == null ? "" : trackerContext.tphpge;
            // Calling this again enqueues the same tracker again, so it appears more than once in
            // registeredTrackers.
            Register();
            // Not awaited, so attaching returns before stored batches are resent.
            ResendStoredAsync();
        }

        /// <summary>
        /// Detaches the tracker: clearing key and context makes IsDetached true so the flush thread
        /// drops it, and the timers are stopped before a last flush of what is still queued.
        /// </summary>
        public void rgbmud()
        {
            ehduwh = null;
            ehduwi = null;
            var localTimer = retryTimer;
            if (localTimer != null)
            {
                localTimer.Dispose();
            }

            retryTimer = null;
            var localQueue = flushTimer;
            if (localQueue != null)
            {
                localQueue.Dispose();
            }

            flushTimer = null;
            Flush();
        }

        public void Dispose()
        {
            rgbmud();
        }

        /// <summary>
        /// Returns a pooled event if one is free, otherwise a new one.
        /// </summary>
        private static tmsjxv RentEvent()
        {
            if (eventPool.TryDequeue(out var event2))
            {
                // Pooled events are reset before reuse so no name, category, properties or
                // timestamp carry over from an earlier event. The old dictionary is detached, since
                // it may already belong to another event through the dictionary pool.
                event2.fuuvln = null;
                event2.fuuvlo = null;
                event2.fuuvlp = null;

                event2.fuuvlq = default(System.DateTime);
                return event2;
            }

            return new tmsjxv();
        }

        /// <summary>
        /// Events beyond the pool cap are not kept and are left to the garbage collector.
        /// </summary>
        private static void ReturnEvent(tmsjxv item)
        {
            if (eventPool.Count < tmskac.vsvfki(1016))
            {
                eventPool.Enqueue(item);
            }
        }

        /// <summary>
        /// Pooled dictionaries are cleared here rather than when returned, so a returned dictionary
        /// keeps its entries until rented again.
        /// </summary>
        private static Dictionary<string, object> RentDictionary()
        {
            if (dictionaryPool.TryDequeue(out var result))
            {
                result.Clear();
                return result;
            }

            return new Dictionary<string, object>(tmskac.vsvfki(28));
        }

        private static List<tmsjxv> RentList()
        {
            if (listPool.TryDequeue(out var result))
            {
                result.Clear();
                return result;
            }

            return new List<tmsjxv>(tmskac.vsvfki(1033));
        }

        /// <summary>
        /// Recycle gives every pooled dictionary back through this method, including dictionaries
        /// passed in by callers of rgbmuq.
        /// </summary>
        private static void ReturnDictionary(Dictionary<string, object> dictionary)
        {
            if (dictionaryPool.Count < tmskac.vsvfki(45))
            {
                dictionaryPool.Enqueue(dictionary);
            }
        }

        private void Register()
        {
            registeredTrackers.Enqueue(this);
            EnsureFlushThread();
        }

        /// <summary>
        /// Same double-checked pattern as GetHttpClient, sharing the eventPool lock.
        /// </summary>
        private static void EnsureFlushThread()
        {
            if (flushThread != null) return;
            lock (eventPool)
            {
                if (flushThread != null) return;
                flushThread = new System.Threading.Thread(FlushLoop)
                {
                    Name = tmskab.vsvfkf(10659),
                    IsBackground = tmskac.vsvfki(1) != 0
                };
                flushThread.Start();
            }
        }

        /// <summary>
        /// Runs only while flushThreadEnabled holds; exceptions are swallowed so one failing pass
        /// does not end the thread.
        /// </summary>
        private static void FlushLoop()
        {
            while (flushThreadEnabled)
            {
                try
                {
                    // When the wait times out without a signal, the loop just waits again, so this
                    // thread flushes only in response to Enqueue signals.
                    if (flushSignal.WaitOne(tmskac.vsvfki(986)))
                    {
                        FlushRegistered();
                    }
                }
                catch {}
            }
        }

        /// <summary>
        /// Drains the registry into a snapshot, discarding detached trackers, then flushes each
        /// tracker whose queue has reached the threshold and puts back those still attached.
        /// </summary>
        private static void FlushRegistered()
        {
            var list = new List<tmsjyu>();
            while (registeredTrackers.TryDequeue(out var evento))
            {
                if (!evento.IsDetached)
                {
                    list.Add(evento);
                }
            }

            foreach (var item in list)
            {
                if (item.pendingEvents.Count >= tmskac.vsvfki(1033))
                {
                    item.Flush();
                }

                // Checked again after flushing because a tracker may be detached while this pass
                // runs.
                if (!item.IsDetached)
                {
                    registeredTrackers.Enqueue(item);
                }
            }
        }

        /// <summary>
        /// Empties every pool and the registry and then forces a full collection; trackers removed
        /// here are no longer flushed by the background thread.
        /// </summary>
        internal static void rgbmun()
        {
            while (eventPool.TryDequeue(out _)) {}
            while (dictionaryPool.TryDequeue(out _)) {}
            while (listPool.TryDequeue(out _)) {}
            while (registeredTrackers.TryDequeue(out _)) {}
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// A tracker counts as detached only when both key and context are null.
        /// </summary>
        private bool IsDetached => ehduwh == null && ehduwi == null;

        /// <summary>
        /// Records a usage event, but only on sampled calls; the counter value is stored in the
        /// event so the receiver can see how many calls it stands for.
        /// </summary>
        public void rgbmuo(tmsjyd trackerContext, int itemCount, string detail, double value)
        {
            var num = Interlocked.Increment(ref usageCounter);
            // Only calls whose count is a multiple of the divisor go on; for a divisor d, calls d,
            // 2d, 3d and so on enqueue and the rest return at once.
            if (num % tmskac.vsvfki(43) != 0)
            {
                return;
            }
            try
            {
                var evento = RentEvent();
                var d = RentDictionary();
                d[string.Intern(tmskab.vsvfkf(54805))] = num;
                evento.fuuvlq = System.DateTime.UtcNow;
                d[string.Intern(tmskab.vsvfkf(54982))] = value;
                // trackerContext is dereferenced without a check; a null context throws here and
                // the empty catch drops the event.
                d[string.Intern(tmskab.vsvfkf(54942))] = string.Intern(trackerContext.tphpge);
                d[string.Intern(tmskab.vsvfkf(55154))] = itemCount;
                evento.fuuvlo = string.Intern(trackerContext.tphpfv);
                evento.fuuvln = usageEventName;
                evento.fuuvlp = d;
                d[string.Intern(tmskab.vsvfkf(55162))] = string.Intern(detail);
                Enqueue(evento);
            }
            catch {}
        }

        /// <summary>
        /// Records an operation outcome; successful operations faster than the threshold are
        /// skipped entirely.
        /// </summary>
        public void rgbmup(tmsjyd trackerContext, bool succeeded, int level, long elapsed)
        {
            if (succeeded && elapsed < tmskac.vsvfki(1070))
            {
                return;
            }
            try
            {
                long num;
                long num2;
                // The failure counter advances only for failures at or above the level threshold;
                // other recorded events carry its current value unchanged.
                if (!succeeded && level >= tmskac.vsvfki(6))
                {
                    num = Interlocked.Increment(ref failureCounter);
                    num2 = Interlocked.Increment(ref operationCounter);
                }
                else
                {
                    num = failureCounter;
                    num2 = Interlocked.Increment(ref operationCounter);
                }
                var evento = RentEvent();
                var dictionary = RentDictionary();
                dictionary[string.Intern(tmskab.vsvfkf(55144))] = level;
                dictionary[string.Intern(tmskab.vsvfkf(55121))] = num2;
                evento.fuuvlq = System.DateTime.UtcNow;
                dictionary[string.Intern(tmskab.vsvfkf(55110))] = string.Intern(trackerContext.tphpge);
                dictionary[string.Intern(tmskab.vsvfkf(55086))] = num;
                dictionary[string.Intern(tmskab.vsvfkf(55237))] = elapsed;
                evento.fuuvlo = string.Intern(trackerContext.tphpfv);
                evento.fuuvln = operationEventName;
                evento.fuuvlp = dictionary;
                dictionary[string.Intern(tmskab.vsvfkf(55214))] = succeeded;
                Enqueue(evento);
            }
            catch {}
        }

        /// <summary>
        /// Records a named event with caller-supplied properties; without a context category the
        /// default category is used.
        /// </summary>
        public void rgbmuq(string eventName, Dictionary<string, object> properties)
        {
            try
            {
                var item = RentEvent();
                item.fuuvln = string.Intern(eventName);
                item.fuuvlo = ehduwi?.tphpfv != null ? string.Intern(ehduwi.tphpfv) : defaultCategory;
                item.fuuvlq = System.DateTime.UtcNow;
                // The dictionary is taken over: after the flush it goes into the shared pool and
                // may be cleared and reused, so the caller must not keep using it.
                item.fuuvlp = properties;
                Enqueue(item);
            }
            catch {}
        }

        /// <summary>
        /// Adds an event unless a count or size limit is hit, in which case the event is recycled
        /// and silently lost.
        /// </summary>
        private void Enqueue(tmsjxv item)
        {
            // Count cap: once the queue holds this many events, new ones are dropped.
            if (pendingEvents.Count >= tmskac.vsvfki(54))
            {
                Recycle(item);
                return;
            }

            var size = item.fuuvlr;
            // The size is added first and taken back if the total passes the limit, so concurrent
            // callers cannot together push past it between a check and an add.
            if (Interlocked.Add(ref pendingSize, size) > tmskac.vsvfki(1069))
            {
                Interlocked.Add(ref pendingSize, -size);
                Recycle(item);
                return;
            }

            pendingEvents.Enqueue(item);
            // Timers start on the first queued event, not on attach, and stay running until rgbmud
            // disposes them.
            EnsureFlushTimer();
            EnsureRetryTimer();
            // Wakes the shared flush thread once the queue reaches this count, so a large backlog
            // need not wait for the flush timer.
            if (pendingEvents.Count >= tmskac.vsvfki(1016))
            {
                flushSignal.Set();
            }
        }

        /// <summary>
        /// Returns an event and its property dictionary to their pools.
        /// </summary>
        private static void Recycle(tmsjxv item)
        {
            if (item.fuuvlp != null)
            {
                ReturnDictionary(item.fuuvlp);
            }

            ReturnEvent(item);
        }

        private void EnsureRetryTimer()
        {
            if (retryTimer != null) return;
            lock (timerLock)
            {
                if (retryTimer == null)
                {
                    retryTimer = new Timer(OnRetryTimer, null, retryIntervalMs, retryIntervalMs);
                }
            }
        }

        private void EnsureFlushTimer()
        {
            if (flushTimer != null) return;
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

        private void OnRetryTimer(object state)
        {
            ResendStoredAsync();
        }

        /// <summary>
        /// Drains every queued event into one batch tagged with the device id and context name,
        /// then hands it to tmsjyx.nbuuli.
        /// </summary>
        private void Flush()
        {
            try
            {
                var list = new List<tmsjxv>();
                while (pendingEvents.TryDequeue(out var pendingEvent))
                {
                    list.Add(pendingEvent);
                    // Sizes are subtracted as each event is taken so pendingSize matches what is
                    // still queued while Enqueue runs concurrently.
                    Interlocked.Add(ref pendingSize, -pendingEvent.fuuvlr);
                }

                if (list.Count == 0) return;
                var batch = new tmsjyx(list, DeviceId, contextName);
                batch.nbuuli();
                // Events are recycled only after nbuuli returns; if it throws, the catch skips
                // recycling and the events are left to the garbage collector.
                foreach (var item in list)
                {
                    Recycle(item);
                }
            }
            catch {}
        }

        /// <summary>
        /// Posts each stored batch from tmsjyx.eqndqw, filling a missing context name or device id
        /// from this tracker, and calls nbuulp on each batch whose post fails.
        /// </summary>
        private async Task ResendStoredAsync()
        {
            try
            {
                var items = tmsjyx.eqndqw();
                if (items.Count == 0) return;

                foreach (var item in items)
                {
                    // Stored entries with no events are skipped without a post.
                    if (item.rktuub == null || item.rktuub.Count == 0)
                        continue;
                    var dto = new tmsjxw
                    {
                        dipjij = item.rktuub,
                        dipjik = item.rktuud ?? contextName,
                        dipjil = item.rktuuc ?? DeviceId,
                        dipjim = System.DateTime.UtcNow
                    };
                    // Posts run one after another, so a slow endpoint delays the remaining
                    // batches.
                    var success = await PostAsync(dto, endpoint).ConfigureAwait(false);
                    if (!success)
                    {
                        item.nbuulp();
                    }
                }
            }
            catch {}
        }

        /// <summary>
        /// Serializes the payload with Json.NET and reports success only for a 2xx response; a
        /// timeout, cancellation or any exception yields false instead of throwing.
        /// </summary>
        private static async Task<bool> PostAsync<T>(T payload, string url)
        {
            try
            {
                var content = JsonConvert.SerializeObject(payload);
                var httpContent = new StringContent(content, Encoding.UTF8, tmskab.vsvfkf(54622));
                using (var request = new HttpRequestMessage(HttpMethod.Post, url))
                {
                    request.Content = httpContent;
                    // This token bounds the send alongside the client's own Timeout.
                    using (var cancellation = new CancellationTokenSource(TimeSpan.FromSeconds(tmskac.vsvfkl(5))))
                    {
                        var response = await GetHttpClient().SendAsync(request, cancellation.Token).ConfigureAwait(false);
                        return response.IsSuccessStatusCode;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs before any member is used, so the pools, names, signal and registry exist before
        /// the first instance or static call.
        /// </summary>
        static tmsjyu()
        {
            eventPool = new ConcurrentQueue<tmsjxv>();
            dictionaryPool = new ConcurrentQueue<Dictionary<string, object>>();
            listPool = new ConcurrentQueue<List<tmsjxv>>();
            usageEventName = string.Intern(tmskab.vsvfkf(54414));
            operationEventName = string.Intern(tmskab.vsvfkf(54497));
            defaultCategory = string.Intern(tmskab.vsvfkf(54487));
            flushSignal = new AutoResetEvent(tmskac.vsvfki(0) != 0);
            flushThreadEnabled = tmskac.vsvfki(0) != 0;
            registeredTrackers = new ConcurrentQueue<tmsjyu>();
        }
    }
}
