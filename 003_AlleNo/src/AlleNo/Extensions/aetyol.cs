/*
 * Collects usage and request events in a per-instance queue and passes them on in batches that are
 * posted as JSON over HTTP. aihsho attaches an instance: it records the current name and info,
 * registers the instance with a shared background thread and starts a send pass. Events recorded
 * through aihsia, aihsib and aihsic go through Enqueue, which applies count and size caps and
 * starts two per-instance timers on first use. The flush timer, or the worker thread once a queue
 * grows large, drains the queue into an aetyoo batch and calls fivixn on it, while the send timer
 * posts each batch returned by aetyoo.mptesg. Event objects and dictionaries are reused through
 * static bounded pools, and the HTTP client, worker thread and pools are shared by every instance.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using IronSoftware;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class aetyol : IDisposable
    {
        /// <summary>
        /// Name of the environment variable read by the constructor; when it is unset,
        /// DefaultEndpoint is used instead.
        /// </summary>
        private static readonly string EndpointVariableName = aetyps.alufbm(57177);
        private static readonly string DefaultEndpoint = aetyps.alufbm(57312);
        private const int MaxPooledEvents = 100;
        private const int BatchThreshold = 25;
        private const int MaxBufferSize = 10_000;
        private const int MinIntervalSeconds = 1;
        private const int MaxBatches = 10;
        private const int MaxRetries = 10;

        private readonly string endpointUrl;
        /// <summary>
        /// Created on first use by GetHttpClient and then shared by every instance and every post.
        /// </summary>
        private static HttpClient httpClient;
        /// <summary>
        /// Bounded pools of reusable events, dictionaries and lists, shared across instances; each
        /// pool is emptied by aihshz.
        /// </summary>
        private static readonly ConcurrentQueue<aetynj> eventPool = new ConcurrentQueue<aetynj>();
        private static readonly ConcurrentQueue<Dictionary<string, object>> dictionaryPool = new ConcurrentQueue<Dictionary<string, object>>();
        private static readonly ConcurrentQueue<List<aetynj>> listPool = new ConcurrentQueue<List<aetynj>>();
        private static readonly string usageEventName = string.Intern(aetyps.alufbm(57218));
        private static readonly string requestEventName = string.Intern(aetyps.alufbm(57254));
        private static readonly string defaultSource = string.Intern(aetyps.alufbm(57338));
        /// <summary>
        /// Started at most once, by EnsureWorker, and shared by all registered instances.
        /// </summary>
        private static Thread workerThread;
        /// <summary>
        /// Enqueue sets this when a queue reaches its threshold; because it is an AutoResetEvent,
        /// each wake-up of the worker consumes one Set.
        /// </summary>
        private static readonly AutoResetEvent flushSignal = new AutoResetEvent(aetypt.alufbp(0) != 0);
        private static readonly bool stopRequested = aetypt.alufbp(0) != 0;
        /// <summary>
        /// Registry of attached instances; ProcessReporters removes every entry on each pass and
        /// puts back only those still attached.
        /// </summary>
        private static readonly ConcurrentQueue<aetyol> activeReporters = new ConcurrentQueue<aetyol>();
        private readonly object timerLock = new object();
        private readonly ConcurrentQueue<aetynj> pendingEvents = new ConcurrentQueue<aetynj>();
        private Timer sendTimer;
        private Timer flushTimer;
        /// <summary>
        /// Both intervals are in milliseconds and are read when a timer is created; the eybvpm and
        /// eybvpl setters also retime a running timer.
        /// </summary>
        private int sendIntervalMs = aetypt.alufbp(1072);
        private int flushIntervalMs = aetypt.alufbp(1073);
        /// <summary>
        /// Counts every aihsia call, including calls that are skipped by sampling.
        /// </summary>
        private long usageCounter;
        private long flaggedCounter;
        private long requestCounter;
        /// <summary>
        /// Running total of the xblotu sizes of queued events; Enqueue adds to it and Flush
        /// subtracts from it.
        /// </summary>
        private int pendingSize;
        private static string cachedClientId;
        private string sessionKey;
        private string currentName;
        private aetynu currentInfo;

        public string eybvpj { get => currentName; set => currentName = value; }
        public aetynu eybvpk { get => currentInfo; set => currentInfo = value; }
        /// <summary>
        /// Exposes the flush interval in units scaled by alufbp(1069). The getter divides two ints
        /// before the cast, so any remainder is dropped, and the setter truncates the scaled
        /// product to int.
        /// </summary>
        public decimal eybvpl
        {
            get => (decimal)(flushIntervalMs / aetypt.alufbp(1069));
            set
            {
                flushIntervalMs = (int)(value * new decimal(aetypt.alufbp(1069)));
                if (flushTimer != null)
                {
                    // Change resets both the due time and the period, so the next tick comes one
                    // full new interval after the setter runs.
                    flushTimer.Change(flushIntervalMs, flushIntervalMs);
                }
            }
        }
        /// <summary>
        /// Same scaling as eybvpl, applied to the send interval and sendTimer.
        /// </summary>
        public decimal eybvpm
        {
            get => (decimal)(sendIntervalMs / aetypt.alufbp(1069));
            set
            {
                sendIntervalMs = (int)(value * new decimal(aetypt.alufbp(1069)));
                if (sendTimer != null)
                {
                    sendTimer.Change(sendIntervalMs, sendIntervalMs);
                }
            }
        }
        /// <summary>
        /// Computed by aetylu.gssexg on first read and reused for every later batch and request.
        /// </summary>
        private static string ClientId => cachedClientId ??= aetylu.gssexg();

        /// <summary>
        /// Returns the shared client without locking once it exists; otherwise it creates the
        /// client under a lock on eventPool and checks again, so threads racing here end up sharing
        /// one instance.
        /// </summary>
        private static HttpClient GetHttpClient()
        {
            if (httpClient != null)
            {
                return httpClient;
            }
            lock (eventPool)
            {
                httpClient ??= new HttpClient
                {
                    Timeout = TimeSpan.FromSeconds(aetypt.alufbs(5))
                };
                return httpClient;
            }
        }

        /// <summary>
        /// Reads the endpoint once; every post made by this instance goes to this URL.
        /// </summary>
        public aetyol()
        {
            string endpoint = Environment.GetEnvironmentVariable(EndpointVariableName);
            endpoint ??= DefaultEndpoint;
            endpointUrl = string.Intern(endpoint);
        }

        /// <summary>
        /// Attaches the instance: it stores the name and info, uses the info's ylwsie as the
        /// session key (an empty string when info is null), registers with the worker and starts a
        /// send pass that is not awaited.
        /// </summary>
        public void aihsho(string oekuxd, aetynu oekuxe)
        {
            eybvpj = oekuxd;
            eybvpk = oekuxe;
            sessionKey = oekuxe != null ? oekuxe.ylwsie : "";
            Register();
            SendPendingAsync();
        }
        /// <summary>
        /// Clearing both the name and the info makes IsDetached true, so the worker drops this
        /// instance on its next pass; the timers are stopped, and Flush then hands any remaining
        /// queued events to a batch.
        /// </summary>
        public void aihshp()
        {
            eybvpj = null;
            eybvpk = null;
            sendTimer?.Dispose();
            sendTimer = null;
            flushTimer?.Dispose();
            flushTimer = null;
            Flush();
        }
        public void Dispose()
        {
            aihshp();
        }

        /// <summary>
        /// Clears every field of a pooled event so no data from its previous use leaks into the new
        /// one.
        /// </summary>
        private static aetynj RentEvent()
        {
            if (eventPool.TryDequeue(out aetynj entry))
            {
                entry.xblotq = null;
                entry.xblotr = null;
                entry.xblots = null;
                entry.xblott = default;
                return entry;
            }
            return new aetynj();
        }

        /// <summary>
        /// Once the pool reaches its cap, the returned event is simply not kept and is left to the
        /// garbage collector.
        /// </summary>
        private static void ReturnEvent(aetynj entry)
        {
            if (eventPool.Count < aetypt.alufbp(1018))
            {
                eventPool.Enqueue(entry);
            }
        }

        private static Dictionary<string, object> RentDictionary()
        {
            if (dictionaryPool.TryDequeue(out Dictionary<string, object> data))
            {
                data.Clear();
                return data;
            }
            return new Dictionary<string, object>(aetypt.alufbp(32));
        }

        private static List<aetynj> RentList()
        {
            if (listPool.TryDequeue(out List<aetynj> list))
            {
                list.Clear();
                return list;
            }
            return new List<aetynj>(aetypt.alufbp(1035));
        }

        /// <summary>
        /// Same bounded-return rule as ReturnEvent; dictionaries are cleared when rented, not when
        /// returned.
        /// </summary>
        private static void ReturnDictionary(Dictionary<string, object> data)
        {
            if (dictionaryPool.Count < aetypt.alufbp(50))
            {
                dictionaryPool.Enqueue(data);
            }
        }

        /// <summary>
        /// Attaching the same instance again adds a second registry entry, and each entry is
        /// processed on every pass.
        /// </summary>
        private void Register()
        {
            activeReporters.Enqueue(this);
            EnsureWorker();
        }
        /// <summary>
        /// Uses the same lock-and-recheck pattern as GetHttpClient, so at most one worker thread is
        /// started.
        /// </summary>
        private static void EnsureWorker()
        {
            if (workerThread != null)
            {
                return;
            }
            lock (eventPool)
            {
                if (workerThread != null)
                {
                    return;
                }
                workerThread = new Thread(WorkerLoop)
                {
                    Name = aetyps.alufbm(56817),
                    IsBackground = aetypt.alufbp(1) != 0
                };
                workerThread.Start();
            }
        }
        /// <summary>
        /// Each wait has a timeout and work runs only when the signal was set; exceptions are
        /// swallowed so the thread keeps looping.
        /// </summary>
        private static void WorkerLoop()
        {
            while (!stopRequested)
            {
                try
                {
                    if (flushSignal.WaitOne(aetypt.alufbp(988)))
                    {
                        ProcessReporters();
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Takes a snapshot of the registry and skips detached instances, then flushes each
        /// instance whose queue has reached the threshold. Instances registered during a pass land
        /// straight in the registry and are picked up on the next pass.
        /// </summary>
        private static void ProcessReporters()
        {
            List<aetyol> active = new List<aetyol>();
            while (activeReporters.TryDequeue(out aetyol candidate))
            {
                if (!candidate.IsDetached)
                {
                    active.Add(candidate);
                }
            }
            foreach (aetyol reporter in active)
            {
                if (reporter.pendingEvents.Count >= aetypt.alufbp(1035))
                {
                    reporter.Flush();
                }
                if (!reporter.IsDetached)
                {
                    activeReporters.Enqueue(reporter);
                }
            }
        }
        /// <summary>
        /// Empties all pools and the registry, then forces a collection; cleared instances are not
        /// processed by the worker until they register again.
        /// </summary>
        internal static void aihshz()
        {
            while (eventPool.TryDequeue(out _)) { }
            while (dictionaryPool.TryDequeue(out _)) { }
            while (listPool.TryDequeue(out _)) { }
            while (activeReporters.TryDequeue(out _)) { }
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        private bool IsDetached => eybvpj == null && eybvpk == null;

        /// <summary>
        /// Sampled: with N the value of alufbp(49), only calls N, 2N, 3N and so on create an event,
        /// and that call count is stored in the event. A null oekuxd throws inside the try, and the
        /// event is then dropped silently.
        /// </summary>
        public void aihsia(aetynu oekuxd, int oekuxe, string oekuxf, double oekuxg)
        {
            long count = Interlocked.Increment(ref usageCounter);
            if (count % aetypt.alufbp(49) != 0)
            {
                return;
            }
            try
            {
                aetynj entry = RentEvent();
                Dictionary<string, object> data = RentDictionary();
                entry.xblotq = usageEventName;
                entry.xblotr = string.Intern(oekuxd.ylwshv);
                entry.xblots = data;
                entry.xblott = DateTime.UtcNow;
                data[string.Intern(aetyps.alufbm(56968))] = oekuxe;
                data[string.Intern(aetyps.alufbm(56933))] = string.Intern(oekuxf);
                data[string.Intern(aetyps.alufbm(57002))] = oekuxg;
                data[string.Intern(aetyps.alufbm(57028))] = count;
                data[string.Intern(aetyps.alufbm(57022))] = string.Intern(oekuxd.ylwsie);
                Enqueue(entry);
            }
            catch
            {
            }
        }
        /// <summary>
        /// A successful request shorter than alufbp(1074) is not recorded. Every other request
        /// increments requestCounter, and flaggedCounter rises only for failures whose oekuxf is at
        /// least alufbp(6); both current totals go into the event.
        /// </summary>
        public void aihsib(aetynu oekuxd, bool oekuxe, int oekuxf, long oekuxg)
        {
            if (oekuxe && oekuxg < aetypt.alufbp(1074))
            {
                return;
            }
            try
            {
                long longOk, longFail;
                if (oekuxe == false && oekuxf >= aetypt.alufbp(6))
                {
                    longOk = Interlocked.Increment(ref flaggedCounter);
                    longFail = Interlocked.Increment(ref requestCounter);
                }
                else
                {
                    longOk = flaggedCounter;
                    longFail = Interlocked.Increment(ref requestCounter);
                }
                aetynj entry = RentEvent();
                Dictionary<string, object> data = RentDictionary();
                entry.xblotq = requestEventName;
                entry.xblotr = string.Intern(oekuxd.ylwshv);
                entry.xblots = data;
                entry.xblott = DateTime.UtcNow;
                data[string.Intern(aetyps.alufbm(57140))] = oekuxe;
                data[string.Intern(aetyps.alufbm(57083))] = oekuxf;
                data[string.Intern(aetyps.alufbm(57088))] = oekuxg;
                data[string.Intern(aetyps.alufbm(57104))] = longOk;
                data[string.Intern(aetyps.alufbm(57148))] = longFail;
                data[string.Intern(aetyps.alufbm(57056))] = string.Intern(oekuxd.ylwsie);
                Enqueue(entry);
            }
            catch
            {
            }
        }
        /// <summary>
        /// The caller's dictionary is stored as is, and after the flush it goes into the shared
        /// pool, where it is cleared when rented again, so callers must not reuse it. The source
        /// falls back to defaultSource when no info is set.
        /// </summary>
        public void aihsic(string oekuxd, Dictionary<string, object> oekuxe)
        {
            try
            {
                aetynj entry = RentEvent();
                entry.xblotq = string.Intern(oekuxd);
                entry.xblotr = eybvpk?.ylwshv != null ? string.Intern(eybvpk.ylwshv) : defaultSource;
                entry.xblots = oekuxe;
                entry.xblott = DateTime.UtcNow;
                Enqueue(entry);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Rejects an entry when the queue count has reached its cap, or when adding the entry's
        /// size would push pendingSize past the limit; rejected entries go straight back to the
        /// pools.
        /// </summary>
        private void Enqueue(aetynj entry)
        {
            if (pendingEvents.Count >= aetypt.alufbp(58))
            {
                Recycle(entry);
                return;
            }
            int size = entry.xblotu;
            // The size is reserved before the check and rolled back when the check fails, so two
            // threads cannot both pass based on the same stale total.
            if (Interlocked.Add(ref pendingSize, size) > aetypt.alufbp(1073))
            {
                Interlocked.Add(ref pendingSize, -size);
                Recycle(entry);
                return;
            }
            pendingEvents.Enqueue(entry);
            // Timers are created on the first accepted event and keep running until the instance
            // is detached.
            StartFlushTimer();
            StartSendTimer();
            if (pendingEvents.Count < aetypt.alufbp(1018))
            {
                return;
            }
            // Wakes the worker only when the queue reaches alufbp(1018) entries; smaller queues
            // wait for the flush timer.
            flushSignal.Set();
        }
        private static void Recycle(aetynj entry)
        {
            if (entry.xblots != null)
            {
                ReturnDictionary(entry.xblots);
            }
            ReturnEvent(entry);
        }
        /// <summary>
        /// Lock-and-recheck on timerLock, so concurrent enqueues create a single timer.
        /// </summary>
        private void StartSendTimer()
        {
            if (sendTimer != null)
            {
                return;
            }
            lock (timerLock)
            {
                sendTimer ??= new Timer(OnSendTimer, null, sendIntervalMs, sendIntervalMs);
            }
        }
        private void StartFlushTimer()
        {
            if (flushTimer != null)
            {
                return;
            }
            lock (timerLock)
            {
                flushTimer ??= new Timer(OnFlushTimer, null, flushIntervalMs, flushIntervalMs);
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
        /// Drains everything queued at this moment and releases each event's reserved size. It
        /// hands the drained list to a new aetyoo together with the client id and session key, then
        /// recycles the events after fivixn returns; any exception is swallowed.
        /// </summary>
        private void Flush()
        {
            try
            {
                List<aetynj> drained = new List<aetynj>();
                while (pendingEvents.TryDequeue(out aetynj pending))
                {
                    Interlocked.Add(ref pendingSize, -pending.xblotu);
                    drained.Add(pending);
                }
                // An empty drain returns without creating a batch.
                if (drained.Count == 0) return;
                aetyoo batch = new aetyoo(drained, ClientId, sessionKey);
                batch.fivixn();
                foreach (aetynj item in drained)
                {
                    Recycle(item);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Posts every non-empty batch from aetyoo.mptesg, filling in this instance's session key
        /// and client id where the batch has none. fivixu is called only after a successful post.
        /// </summary>
        private async Task SendPendingAsync()
        {
            try
            {
                List<aetyoo> batches = aetyoo.mptesg();
                if (batches.Count == 0)
                {
                    return;
                }
                foreach (aetyoo batch in batches)
                {
                    if (batch.litwow == null || batch.litwow.Count == 0)
                    {
                        continue;
                    }
                    aetynk request = new()
                    {
                        cvtoij = batch.litwow,
                        cvtoik = batch.litwoy ?? sessionKey,
                        cvtoil = batch.litwox ?? ClientId,
                        cvtoim = DateTime.UtcNow
                    };
                    if (await PostAsync(request, endpointUrl).ConfigureAwait(aetypt.alufbp(0) != 0))
                    {
                        batch.fivixu();
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Serializes with Json.NET and posts with a per-request cancellation timeout on top of the
        /// client's own timeout. It reports whether the response status was a success, and any
        /// exception gives the same result as the alufbp(0) != 0 expression.
        /// </summary>
        private static async Task<bool> PostAsync<T>(T payload, string url)
        {
            try
            {
                string json = JsonConvert.SerializeObject(payload);
                StringContent content = new StringContent(json, Encoding.UTF8, aetyps.alufbm(49257));
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url)
                {
                    Content = content
                };
                try
                {
                    using (CancellationTokenSource timeout = new CancellationTokenSource(TimeSpan.FromSeconds(aetypt.alufbs(5))))
                    {
                        using (HttpResponseMessage response = await GetHttpClient().SendAsync(request, timeout.Token).ConfigureAwait(aetypt.alufbp(0) != 0))
                        {
                            return response.IsSuccessStatusCode;
                        }
                    }
                }
                finally
                {
                    // The request, and with it its content, is disposed whether the send succeeds,
                    // fails or is cancelled.
                    request?.Dispose();
                }
            }
            catch
            {
                return aetypt.alufbp(0) != 0;
            }
        }
    }
}
