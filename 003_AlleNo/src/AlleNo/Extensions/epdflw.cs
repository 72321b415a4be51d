using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Batches analytics events and send them to the configured service.
    /// </summary>
    internal class epdflw : IDisposable
    {
        private static readonly string jqypfm = "IRON_XL_ANALYTICS_TARGET_URL";

        private static readonly string jqypfn = "https://analytics.vendor.example/api/LogEvent";
        private const int jqypfo = 100;
        private const int jqypfp = 25;

        private const int jqypfq = 10000;

        private const int jqypfr = 1;

        private const int jqypfs = 10;
        private const int jqypft = 10;
        
        /// <summary>
        /// The environment variable, when set, replaces the default endpoint. It is read once, when
        /// the instance is constructed.
        /// </summary>
        private readonly string jqypfu = System.String.Intern(System.Environment.GetEnvironmentVariable(jqypfm) ?? jqypfn);

        private static System.Net.Http.HttpClient jqypfv;

        // Object pool for analytics events to reduce GC pressure
        private static readonly ConcurrentQueue<epdfku> jqypfw = new ConcurrentQueue<epdfku>();

        // Dictionary pool for event data to reduce allocations
        private static readonly ConcurrentQueue<Dictionary<string, object>> jqypfx = new ConcurrentQueue<Dictionary<string, object>>();

        // List pool for batch processing to minimize allocations
        private static readonly ConcurrentQueue<List<epdfku>> jqypfy = new ConcurrentQueue<List<epdfku>>();

        // Static storage with interned strings to reduce memory
        private static readonly string jqypfz = System.String.Intern("text");
        private static readonly string jqypga = System.String.Intern("https://analytics.vendor.example/api/LogEvent");
        private static readonly string jqypgb = System.String.Intern("https://unknown");

        // Fields for background thread management
        private static Thread jqypgc;
        private static readonly AutoResetEvent jqypgd = new AutoResetEvent(false);
        private static readonly bool jqypge = true;
        private static readonly ConcurrentQueue<epdflw> jqypgf = new ConcurrentQueue<epdflw>();
        
        /// <summary>
        /// Singleton HTTP client instance to avoid socket exhaustion.
        /// Creates client only when needed.
        /// </summary>
        private static System.Net.Http.HttpClient dxqsev()
        {
            // Double-checked creation means the client is built at most once. The lock object is
            // the event pool queue, which the thread start also uses.
            if (jqypfv != null)
                return jqypfv;
                
            lock (jqypfw)
            {
                if (jqypfv == null)
                {
                    jqypfv = new System.Net.Http.HttpClient();
                    // This 5 s client timeout applies together with the 5 s per-request
                    // cancellation in dxqsft.
                    jqypfv.Timeout = TimeSpan.FromSeconds(5); // Shorter timeout for analytics
                }
                return jqypfv;
            }
        }
        
        private readonly object jqypgg = new object();
        private readonly ConcurrentQueue<epdfku> jqypgh = new ConcurrentQueue<epdfku>(); // In-memory queue
        
        // Event-driven flush timers
        private System.Threading.Timer jqypgi;
        private System.Threading.Timer jqypgj;
        private int jqypgk = 100; // 100ms for low priority
        private int jqypgl = 25;  // 25ms for high priority
        
        // Counters for sampling
        private long jqypgm;
        private long jqypgn;
        private long jqypgo;
        
        // Batching stats
        private int jqypgp;
        
        // Machine context cached static
        private static string jqypgq;
        private string jqypgr;
        
        // Tool context for analytics
        public string dnfenx { get; set; }
        public epdflf dnfeny { get; set; }
        
        /// <summary>
        /// Flush interval for high priority events in seconds (default: 0.025s = ~40 flushes per second).
        /// High priority events are flushed more aggressively.
        /// </summary>
        public decimal dnfenz 
        { 
            get { return (decimal)jqypgl / 1000m; }
            set 
            { 
                // Seconds are converted to whole milliseconds with truncation: 0.025 becomes 25
                // and 0.0005 becomes 0. A running timer is rescheduled to the new period right
                // away.
                jqypgl = (int)(value * 1000); 
                if (jqypgj != null) jqypgj.Change(jqypgl, jqypgl); 
            }
        }
        
        /// <summary>
        /// Flush interval for low priority events in seconds (default: 0.1s = ~10 flushes per second).
        /// Increase to reduce API load. Decrease for faster event delivery.
        /// </summary>
        public decimal dnfeoa 
        { 
            get { return (decimal)jqypgk / 1000m; }
            set 
            { 
                // Same conversion as the high-priority interval: 0.1 becomes 100 ms, and fractions
                // of a millisecond are cut off.
                jqypgk = (int)(value * 1000); 
                if (jqypgi != null) jqypgi.Change(jqypgk, jqypgk); 
            }
        }
        
        /// <summary>
        /// Cached machine context to avoid repeated string allocations.
        /// </summary>
        private static string dnfeob
        {
            get
            {
                return jqypgq ?? (jqypgq = epdfjf.agbqmc()); // Pre-formatted context
            }
        }

        public epdflw()
        {
        }

        /// <summary>
        /// Initializes the instance with tool context.
        /// </summary>
        public void dxqsew(string gxfrif, epdflf gxfrig)
        {
            dnfenx = gxfrif;
            dnfeny = gxfrig;
            // A missing tool context becomes an empty string, not null, so payload fallbacks still
            // see a value.
            jqypgr = gxfrig == null ? "" : gxfrig.unilvn;
            dxqsfd();
            // Called without awaiting. The send runs in the background, and its errors are
            // swallowed inside.
            dxqsfs();
        }

        /// <summary>
        /// Cleans up event-driven timers and per-instance analytics state.
        /// </summary>
        public void dxqsex()
        {
            dnfenx = null;
            dnfeny = null;
            
            // Dispose event-driven timers
            jqypgi?.Dispose();
            jqypgi = null;
            jqypgj?.Dispose();
            jqypgj = null;
            
            // The timers are disposed first so no further periodic flushes get scheduled. Then
            // whatever is still queued is flushed once.
            dxqsfr(); // Final flush
        }
        
        /// <summary>
        /// Implements the IDisposable contract by delegating cleanup to dxqsex.
        /// </summary>
        public void Dispose()
        {
            dxqsex();
        }

        /// <summary>
        /// Get object from pool or create new one to reduce GC pressure.
        /// </summary>
        private static epdfku dxqsey()
        {
            // Pooled events are reset before reuse so no fields from an earlier event leak into
            // the new one.
            if (jqypfw.TryDequeue(out var analyticsEvent))
            {
                // Reset object state for reuse
                analyticsEvent.cuvamz = null;
                analyticsEvent.cuvana = null;
                analyticsEvent.cuvanb = null;
                analyticsEvent.cuvanc = default(DateTime);
                return analyticsEvent;
            }
            return new epdfku();
        }

        /// <summary>
        /// Return object to pool for reuse with strict limits.
        /// </summary>
        private static void dxqsez(epdfku gxfrif)
        {
            // Keep pool very small (max 30 objects)
            if (jqypfw.Count < 30)
            {
                // The Count check and the Enqueue are separate steps, so the cap is approximate
                // when threads race.
                jqypfw.Enqueue(gxfrif);
            }
            // Otherwise let GC handle it - better than holding memory
        }

        /// <summary>
        /// Get dictionary from pool or create new one.
        /// </summary>
        private static Dictionary<string, object> dxqsfa()
        {
            if (jqypfx.TryDequeue(out var dict))
            {
                dict.Clear();
                return dict;
            }
            // New dictionaries start with capacity 15, which fits the few keys set by the queue
            // methods without resizing.
            return new Dictionary<string, object>(15); // Initial capacity for common analytics data
        }

        /// <summary>
        /// Get list from pool or create new one.
        /// </summary>
        private static List<epdfku> dxqsfb()
        {
            if (jqypfy.TryDequeue(out var list))
            {
                list.Clear();
                return list;
            }
            return new List<epdfku>(50); // Initial capacity for batches
        }

        /// <summary>
        /// Return dictionary to pool with strict limits.
        /// </summary>
        private static void dxqsfc(Dictionary<string, object> gxfrif)
        {
            // Keep pool very small (max 20 dictionaries)
            if (jqypfx.Count < 20)
            {
                jqypfx.Enqueue(gxfrif);
            }
            // Otherwise let GC handle it - better than holding memory
        }
        
        /// <summary>
        /// Register this instance for background processing.
        /// </summary>
        private void dxqsfd()
        {
            // Registration puts the instance on the list the background loop scans, and starts
            // that loop if it is not running yet.
            jqypgf.Enqueue(this);
            dxqsfe();
        }
        
        /// <summary>
        /// Start background thread once for static operations
        /// </summary>
        private static void dxqsfe()
        {
            // Fast path without the lock. The check is repeated under the lock so only one thread
            // ever starts the loop.
            if (jqypgc != null) return; // Already running
            
            lock (jqypfw)
            {
                if (jqypgc != null) return; // Double-check under lock
                
                jqypgc = new Thread(dxqsff)
                {
                    Name = "IronXL.Analytics.EventLoop",
                    IsBackground = true
                };
                jqypgc.Start();
            }
        }
        
        private static void dxqsff()
        {
            // The flag is always true, so this loop never exits. Because the thread is a
            // background thread, it does not keep the process alive.
            while (jqypge)
            {
                try
                {
                    // Process events immediately when available
                    if (jqypgd.WaitOne(1000)) // Check for events every second or immediately
                    {
                        dxqsfg();
                    }
                }
                catch (Exception)
                {
                    // Silently handle errors in background thread
                }
            }
        }
        
        private static void dxqsfg()
        {
            var instances = new List<epdflw>();
            while (jqypgf.TryDequeue(out var instance))
            {
                // An instance counts as finished once dxqsex has nulled both tool fields. Such
                // instances are left out, which removes them from the registry for good.
                if (!instance.dnfeoc)
                    instances.Add(instance);
            }
            
            foreach (var instance in instances)
            {
                // The loop thread flushes only instances holding 50 or more events. Live instances
                // are re-registered so they are checked again next cycle.
                if (instance.jqypgh.Count >= 50)
                    instance.dxqsfr();
                if (!instance.dnfeoc)
                    jqypgf.Enqueue(instance);
            }
        }
        
        /// <summary>
        /// Force cleanup of static analytics queues and background state.
        /// </summary>
        internal static void dxqsfh()
        {
            // All pools and the instance registry are emptied. Registered instances will no longer
            // be scanned by the loop.
            while (jqypfw.TryDequeue(out var _)) { }
            while (jqypfx.TryDequeue(out var _)) { }
            while (jqypfy.TryDequeue(out var _)) { }
            while (jqypgf.TryDequeue(out var _)) { }
            
            // Pending finalizers run before the two collections.
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.Collect();
        }
        
        private bool dnfeoc => dnfenx == null && dnfeny == null;

        /// <summary>
        /// Queue a sampled analytics message.
        /// </summary>
        public void dxqsfi(epdflf gxfrif, int gxfrig, string gxfrih, double gxfrii)
        {
            Dictionary<string, object> data = null;
            var hash = Interlocked.Increment(ref jqypgm);
            // Sampling keeps only every 20th call. The counter is shared across threads, so calls
            // 20, 40, 60 and so on are queued, and the kept count becomes the event's "hash"
            // value.
            if (hash % 20 != 0) return; // Sampling
            
            try
            {
                var analyticsEvent = dxqsey(); // Reuse object from pool
                analyticsEvent.cuvana = System.String.Intern(gxfrif.unilve); // Intern strings
                data = dxqsfa();
                data[System.String.Intern("userCognitoID")] = System.String.Intern(gxfrif.unilvn);
                data[System.String.Intern("messageId")] = System.String.Intern(gxfrih); // Intern message ID
                analyticsEvent.cuvanb = data;
                analyticsEvent.cuvamz = jqypfz; // Pre-interned
                analyticsEvent.cuvanc = DateTime.UtcNow;
                data[System.String.Intern("hash")] = hash;
                data[System.String.Intern("numberOfTimesRepeated")] = gxfrii;
                data[System.String.Intern("toolName")] = gxfrig;
                dxqsfl(analyticsEvent);
            }
            catch (Exception)
            {
                // Silently handle errors
            }
        }

        /// <summary>
        ///   <para>Queues a main analytics event with the provided payload.</para>
        /// </summary>
        public void dxqsfj(epdflf gxfrif, bool gxfrig, int gxfrih, long gxfrii)
        {
            Dictionary<string, object> data = null;
            // Successful operations shorter than 1000 ms are dropped before any allocation.
            // Failures are always queued whatever their duration.
            if (gxfrig && gxfrii < 1000) return; // Filter low durations
            
            try
            {
                // The counter advances only for a failure whose messageId is 6 or more. Every
                // other call records the current value unchanged, so "v" counts those failures
                // only.
                var v = !gxfrig && gxfrih >= 6 ? Interlocked.Increment(ref jqypgn) : jqypgn;
                var hash = Interlocked.Increment(ref jqypgo);
                
                var analyticsEvent = dxqsey(); // Reuse object from pool
                analyticsEvent.cuvana = System.String.Intern(gxfrif.unilve); // Intern strings
                data = dxqsfa();
                data[System.String.Intern("userCognitoID")] = System.String.Intern(gxfrif.unilvn);
                data[System.String.Intern("messageId")] = gxfrih;
                analyticsEvent.cuvanb = data;
                analyticsEvent.cuvamz = jqypga; // Pre-interned
                analyticsEvent.cuvanc = DateTime.UtcNow;
                data[System.String.Intern("durationMs")] = gxfrii;
                data[System.String.Intern("hash")] = hash;
                data[System.String.Intern("success")] = gxfrig;
                data[System.String.Intern("v")] = v;
                dxqsfl(analyticsEvent);
            }
            catch (Exception)
            {
                // Silently handle errors
            }
        }

        /// <summary>
        /// Queue an analytics event with a pre-built data payload.
        /// </summary>
        public void dxqsfk(string gxfrif, System.Collections.Generic.Dictionary<string, object> gxfrig)
        {
            try
            {
                var analyticsEvent = dxqsey();
                analyticsEvent.cuvamz = String.Intern(gxfrif);
                // Without a tool context, events are tagged with the fixed placeholder host
                // string.
                analyticsEvent.cuvana = dnfeny?.unilve != null ? String.Intern(dnfeny.unilve) : jqypgb;
                analyticsEvent.cuvanc = DateTime.UtcNow;
                analyticsEvent.cuvanb = gxfrig;
                dxqsfl(analyticsEvent);
            }
            catch (Exception)
            {
                // Silently handle errors
            }
        }
        
        /// <summary>
        /// Adds an event to the bounded in-memory batch.
        /// </summary>
        private void dxqsfl(epdfku gxfrif)
        {
            // Check buffer limit
            if (jqypgh.Count >= 50)
            {
                // Over-capacity events are not kept. Their dictionary and object go back to the
                // pools, so they are discarded.
                dxqsfm(gxfrif);
                return;
            }
            
            var numBytesToT = gxfrif.cuvand;
            
            // If the batch would exceed its size limit, drop the event
            if (System.Threading.Interlocked.Add(ref jqypgp, numBytesToT) > 10000)
            {
                System.Threading.Interlocked.Add(ref jqypgp, -numBytesToT);
                dxqsfm(gxfrif);
                return;
            }
            
            // Add to in-memory batch
            jqypgh.Enqueue(gxfrif);
            
            // Start the event-driven timers
            dxqsfn();
            dxqsfo();
            
            // Wake background thread only once the batch has grown
            if (jqypgh.Count < 30)
                return;
            
            // Signal background processing
            jqypgd.Set();
        }
        
        private static void dxqsfm(epdfku gxfrif)
        {
            if (gxfrif.cuvanb != null)
            {
                dxqsfc(gxfrif.cuvanb);
            }
            dxqsez(gxfrif);
        }
        
        /// <summary>
        /// Start event-driven low priority timer on first event
        /// </summary>
        private void dxqsfn()
        {
            // Timers are created lazily on the first queued event. The double-check under the
            // instance lock means each instance gets only one timer of each kind.
            if (jqypgi != null) return; // Timer already running
            
            lock (jqypgg)
            {
                if (jqypgi == null) // Double-check under lock
                {
                    // Start timer with initial delay - it will fire after delay even if no new events
                    jqypgi = new System.Threading.Timer(dxqsfq, null, 
                        jqypgk, // Initial delay
                        jqypgk); // Repeat interval
                }
            }
        }
        
        /// <summary>
        /// Start event-driven high priority timer on first event
        /// </summary>
        private void dxqsfo()
        {
            if (jqypgj != null) return; // Timer already running
            
            lock (jqypgg)
            {
                if (jqypgj == null) // Double-check under lock
                {
                    // Start timer with initial delay - it will fire after delay even if no new events
                    jqypgj = new System.Threading.Timer(dxqsfp, null, 
                        jqypgl, // Initial delay
                        jqypgl); // Repeat interval
                }
            }
        }
        
        /// <summary>
        /// The high-priority timer drains the local queue into a batch.
        /// </summary>
        private void dxqsfp(object gxfrif)
        {
            dxqsfr();
        }
        
        /// <summary>
        /// The low-priority timer sends batches that are already prepared.
        /// </summary>
        private void dxqsfq(object gxfrif)
        {
            dxqsfs();
        }

        /// <summary>
        /// Flush locally queued analytics events into one batch.
        /// </summary>
        private void dxqsfr()
        {
            try
            {
                // Take all queued events from memory
                var toSend = new List<epdfku>();
                while (jqypgh.TryDequeue(out var analyticsEvent))
                {
                    toSend.Add(analyticsEvent);
                    // Each dequeued event gives its size back to the byte budget. Without this,
                    // the budget would fill up permanently and every later event would be dropped.
                    System.Threading.Interlocked.Add(ref jqypgp, -analyticsEvent.cuvand);
                }
                
                // An empty queue produces no batch.
                if (toSend.Count == 0) return;
                
                
                // Hand the events over as one batch
                var context = new epdflz(
                    toSend, 
                    dnfeob, 
                    jqypgr); // Pre-formatted context
                // Events are recycled only after the batch has been handed over.
                context.vutouz();
                
                // Return events to pool for reuse
                foreach (var analyticsEvent in toSend)
                {
                    dxqsfm(analyticsEvent);
                }
            }
            catch (Exception)
            {
                // Silently handle errors
            }
        }

        /// <summary>
        ///   <para>Sends a batch of analytics events to the service.</para>
        /// </summary>
        private async System.Threading.Tasks.Task dxqsfs()
        {
            try
            {
                var events = epdflz.oevktp();
                if (events.Count == 0)
                    return;
                
                foreach (var batch in events)
                {
                    if (batch.msuwtx == null || batch.msuwtx.Count == 0)
                        continue;
                    var eventPackage = new epdfkv
                    {
                        rijync = batch.msuwtx,
                        rijynd = batch.msuwtz ?? jqypgr,
                        rijyne = batch.msuwty ?? dnfeob,
                        rijynf = DateTime.UtcNow
                    };
                        
                    // Run request on pooled singleton HTTP client
                    var success = await dxqsft(eventPackage, jqypfu).ConfigureAwait(false);
                    if (success)
                    {
                        // A batch is marked only when the post succeeded. Failed batches are left
                        // unmarked.
                        batch.vutovg();
                    }
                }
            }
            catch (Exception)
            {
                // Silently handle errors
            }
        }
        
        /// <summary>
        /// Send analytics payload using singleton HTTP client for maximum socket efficiency.
        /// </summary>
        private static async System.Threading.Tasks.Task<bool> dxqsft<T>(T gxfrif, string gxfrig)
        {
            try
            {
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(gxfrif);
                var content = new System.Net.Http.StringContent(json, System.Text.Encoding.UTF8, "application/json");
                
                using var request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, gxfrig) { Content = content };
                using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(5));
                var response = await dxqsev().SendAsync(request, cts.Token).ConfigureAwait(false);
                // Any non-success status, a timeout or an exception all give false. The response
                // itself is not read.
                return response.IsSuccessStatusCode;
            }
            catch
            {
                return false;
            }
        }
    }
}
