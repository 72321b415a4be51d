/*
 * Collects per-method call counts in memory and posts them as JSON batches over HTTP. xfsvhd sets
 * the client key and assembly info, then starts two timers. The auxiliary timer moves the buffered
 * counts into a gpqfmh batch and clears the buffer. The faster send timer loads stored batches
 * through gpqflh<gpqfmh> and posts each one. syncRoot guards the events dictionary, which xfsvhf
 * writes from callers and SendEvents drains from a timer thread; xfsvhe and Dispose stop both
 * timers and send what is left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using static AlleNo.Extensions.gpqflg;

namespace AlleNo.Extensions
{
    internal class gpqfmf : IDisposable
    {
        #region Environment Variables

        private static readonly string EventUrlVariable = "BRATALIX_ANALYTICS_EVENT_URL";
        private static readonly string DefaultEventUrl = "https://events.analytics.example/api/events";

        #endregion
        #region Fields
        private readonly object syncRoot = new object();
        /// <summary>
        /// Buffered entries keyed by event name; SendEvents empties this dictionary each time it
        /// packages a batch.
        /// </summary>
        private readonly Dictionary<string, gpqfmc> events = new Dictionary<string, gpqfmc>();

        private string clientKey = null;
        private gpqflm assemblyInfo = null;

        private int sendInterval = 1000;
        private int auxiliaryInterval = 60000;

        private Timer sendTimer;
        private Timer auxiliaryTimer;
        /// <summary>
        /// 1 while SendStoredEventsAsync is running and 0 otherwise, switched with Interlocked so
        /// overlapping timer ticks cannot start a second run.
        /// </summary>
        private int storedSendActive;
        private TimeSpan flushTimeout = TimeSpan.FromSeconds(5);
        #endregion

        public string tiexhu
        {
            get => clientKey;
            set
            {
                // Events already in the buffer were built with the old key, so the new one is
                // copied into each of them under the lock; only later entries get it through the
                // constructor.
                lock (syncRoot)
                {
                    foreach (var event_ in events.Values)
                    {
                        event_.yukwig = value;
                    }
                }

                clientKey = value;
            }
        }

        public gpqflm tiexhv
        {
            get => assemblyInfo;
            set
            {
                lock (syncRoot)
                {
                    foreach (var event_ in events.Values)
                    {
                        // A null assembly info leaves buffered events with empty name and version
                        // strings instead of null.
                        event_.yukwie = value?.louhdw ?? "";
                        event_.yukwif = value != null ? new System.Reflection.AssemblyName(value.louhdu.FullName ?? "").Version?.ToString() ?? "" : "";
                    }
                }

                assemblyInfo = value;
            }
        }

        public TimeSpan tiexhw
        {
            get => flushTimeout;
            set
            {
                IronSoftware.Logger.Log("Setting BrataLixAnalytics flush timeout: " + string.Format("{0} seconds", value.Seconds), ConsoleColor.DarkCyan);
                flushTimeout = value;
            }
        }

        public decimal tiexhx
        {
            // The milliseconds are divided as integers before the cast, so the getter returns
            // whole seconds only: 1500 ms reads as 1.
            get => (decimal)(auxiliaryInterval / 1000);
            set
            {
                IronSoftware.Logger.Log(string.Format("Setting BrataLixAnalytics auxiliary sending interval to {0} seconds", value), ConsoleColor.DarkCyan);
                // Fractional seconds become milliseconds and are then truncated, so 2.5 gives 2500
                // ms; a running timer is rescheduled right away.
                auxiliaryInterval = (int)(value * 1000);
                auxiliaryTimer?.Change(auxiliaryInterval, auxiliaryInterval);
            }
        }

        public decimal tiexhy
        {
            get => (decimal)(sendInterval / 1000);
            set
            {
                IronSoftware.Logger.Log(string.Format("Setting BrataLixAnalytics sending interval to {0} seconds", value), ConsoleColor.DarkCyan);
                sendInterval = (int)(value * 1000);
                sendTimer?.Change(sendInterval, sendInterval);
            }
        }

        #region Methods

        /// <summary>
        /// The key and assembly are assigned through their properties so any events already
        /// buffered are updated too. Starting the timers is what turns counting on, because xfsvhf
        /// ignores calls while sendTimer is null.
        /// </summary>
        public void xfsvhd(string key, gpqflm assembly)
        {
            tiexhu = key;
            tiexhv = assembly;

            IronSoftware.Logger.Log(
                "BrataLixAnalytics Instantiated:" +
                "\n    Assembly Name: " + (assembly?.louhdw ?? null) +
                "\n    Message send interval: " + string.Format("{0} seconds", tiexhx) +
                "\n    Sending server: " + string.Format("{0} seconds", tiexhy) +
                "\n    Flush timeout: " + string.Format("{0} seconds", tiexhw.Seconds) +
                "\n    Enabled: " + true
                , ConsoleColor.DarkCyan);

            StartSendTimer();
            StartAuxiliaryTimer();
            // Stored batches are first retried at once without waiting for the first send-timer
            // tick; the task is not awaited.
            _ = SendStoredEventsAsync();
        }

        /// <summary>
        /// Both timers are disposed and set to null before the last SendEvents, so the last batch
        /// is taken from the buffer as it stands. Later xfsvhf calls are then dropped.
        /// </summary>
        public void xfsvhe()
        {
            if (sendTimer != null)
            {
                sendTimer.Dispose();
                sendTimer = null;
            }

            if (auxiliaryTimer != null)
            {
                auxiliaryTimer.Dispose();
                auxiliaryTimer = null;
            }

            SendEvents();
        }

        public void xfsvhf(System.Reflection.MethodBase method, string suffix = "")
        {
            // Calls made before xfsvhd or after xfsvhe are not counted.
            if (sendTimer == null) return;

            var eventName = GetEventName(method) + suffix;
            lock (syncRoot)
            {
                // A repeated name increments the existing entry's vqlpge; a new name gets a fresh
                // gpqfmc built from the current key and assembly info.
                if (events.TryGetValue(eventName, out var value))
                {
                    value.vqlpge++;
                }
                else
                {
                    events.Add(eventName, new gpqfmc(tiexhu, eventName, tiexhv));
                }
            }
        }

        public int xfsvhg(string eventName)
        {
            lock (syncRoot)
            {
                // Unknown names, and names already cleared by SendEvents, give 0.
                return events.TryGetValue(eventName, out var value) ? value.vqlpge : 0;
            }
        }
        #endregion

        #region Utilities

        private void StartSendTimer()
        {
            // Calling this again while the timer exists does nothing. The first tick comes one
            // full interval after creation, not at once.
            if (sendTimer is null)
            {
                sendTimer = new Timer(OnSendTimer, null, sendInterval, sendInterval);
            }
        }

        private void StartAuxiliaryTimer()
        {
            if (auxiliaryTimer is null)
            {
                auxiliaryTimer = new Timer(OnAuxiliaryTimer, null, auxiliaryInterval, auxiliaryInterval);
            }
        }

        private static string GetEventName(System.Reflection.MethodBase method)
        {
            // For method Run on type A.B the name is "A.B.Run"; xfsvhf then adds the suffix, for
            // example "A.B.Run_x".
            return $"{method.DeclaringType.FullName}.{method.Name}";
        }

        /// <summary>
        /// Runs every auxiliaryInterval (60000 ms by default) and sends the buffered counts.
        /// </summary>
        private void OnAuxiliaryTimer(object state)
        {
            IronSoftware.Logger.Log("Starting BrataLixAnalytics termination flushing loop", ConsoleColor.DarkCyan);

            SendEvents();
        }

        /// <summary>
        /// Runs every sendInterval (1000 ms by default) to retry stored batches.
        /// </summary>
        private void OnSendTimer(object state)
        {
            _ = SendStoredEventsAsync();
        }

        private void SendEvents()
        {
            IronSoftware.Logger.Log("Analytics send data to server...", ConsoleColor.DarkCyan);

            // This count check happens outside the lock, so an empty buffer returns without
            // locking or building a batch.
            if (events.Count == 0)
                return;

            try
            {
                gpqfmh send;
                lock (syncRoot)
                {
                    // Only entries with a positive count are packaged. The dictionary is cleared
                    // inside the same lock, so counts that arrive afterwards start new entries.
                    send = new gpqfmh(tiexhu, assemblyInfo?.louhdw, events.Values.Where(x => x.vqlpge > 0).ToList());

                    events.Clear();
                }

                // The returned value is discarded and not awaited; hydeao is logged right after
                // the call.
                _ = send.rbtohi();

                IronSoftware.Logger.Log("Sent BrataLixAnalytics data? " + send.hydeao, ConsoleColor.DarkCyan);
            }
            catch (Exception ex)
            {
                // Any exception here is logged and swallowed. If it happens after the clear, those
                // counts are no longer in the buffer.
                IronSoftware.Logger.Log("error when trying to send BrataLixAnalytics:" + ex.Message, ConsoleColor.DarkCyan);
            }
        }

        private async Task SendStoredEventsAsync()
        {
            // Only one run at a time; a tick that arrives while a run is active is skipped.
            if (Interlocked.CompareExchange(ref storedSendActive, 1, 0) != 0)
                return;

            try
            {
                IronSoftware.Logger.Log("Sending stored BrataLixAnalytics data...", ConsoleColor.DarkCyan);

                // An empty stored list returns straight away; the finally block still resets the
                // busy flag.
                var stored = gpqflh<gpqfmh>.rbtohf();
                if (stored.Count == 0)
                    return;

                // Batches whose uwdpqx is null are skipped. rbtohp is called only for batches that
                // TrySendAsync reports as sent, and each one is awaited in turn.
                foreach (var send in stored.Where(x => x.uwdpqx != null))
                {
                    if (await TrySendAsync(send).ConfigureAwait(false))
                    {
                        send.rbtohp();
                    }
                }
            }
            finally
            {
                Interlocked.Exchange(ref storedSendActive, 0);
            }
        }

        private async Task<bool> TrySendAsync(gpqfmh send)
        {
            IronSoftware.Logger.Log("Sending BrataLixAnalytics data " + send.hydeao + "...", ConsoleColor.DarkCyan);

            // A batch with no events is reported as sent, so callers treat it like a success.
            if (send.uwdpqx == null)
            {
                IronSoftware.Logger.Log("No BrataLixAnalytics events to send", ConsoleColor.DarkCyan);
                return true;
            }

            try
            {
                var json = gpqfmb<gpqfmc>.jauhib(send.uwdpqx, false);
                // Each attempt creates its own HttpClient, limited by flushTimeout (5 seconds by
                // default).
                using (var client = new HttpClient())
                {
                    client.Timeout = tiexhw;
                    var content = new StringContent(json, Encoding.UTF8, "application/json");
                    // The environment variable, when set, replaces the built-in endpoint.
                    var url = Environment.GetEnvironmentVariable(EventUrlVariable) ?? DefaultEventUrl;

                    var response = await client.PostAsync(url, content).ConfigureAwait(false);

                    IronSoftware.Logger.Log("BrataLixAnalytics server responded: " + string.Format("{0}", response.StatusCode), ConsoleColor.DarkCyan);

                    // Any non-2xx status returns false, so SendStoredEventsAsync does not call
                    // rbtohp for that batch.
                    if (!response.IsSuccessStatusCode)
                    {
                        IronSoftware.Logger.Log("Failed to send BrataLixAnalytics data", ConsoleColor.DarkCyan);
                        return false;
                    }

                    IronSoftware.Logger.Log("BrataLixAnalytics data sent successfully", ConsoleColor.DarkCyan);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The error text goes through itjipp with a map from the default endpoint to
                // "[analytics server]" before it is logged; any exception counts as a failed send.
                var message = itjipp(ex.Message, new Dictionary<string, string> { { DefaultEventUrl, "[analytics server]" } });
                IronSoftware.Logger.Log("error when trying to send BrataLixAnalytics: " + message + ".", ConsoleColor.DarkCyan);
                return false;
            }
        }

        public void Dispose()
        {
            // Disposing stops both timers and sends the remaining buffered counts through xfsvhe.
            xfsvhe();
        }

        #endregion
    }
}
