using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using IronSoftware.Analytics.Events;
namespace AlleNo.Extensions
{
    /// <summary>
    /// Collects analytics events in a locked in-memory list. It posts them in batches on a timer or
    /// on demand, and saves them to QueuePath to be reloaded later. Timestamp files in the same
    /// folder throttle repeated events.
    /// </summary>
    internal static class AnalyticsQueue
    {
        private static string queuePath;
        private const string AnalyticsUrl = "https://stats.example/app/anonymous-stats";

        /// <summary>
        /// The local diskspace you would like the library to use to cache analytics events.
        /// </summary>
        public static string QueuePath
        {
            set
            {
                queuePath = value;
                // Setting the path immediately reloads and sends any events saved there earlier.
                LoadSavedEvents();
            }
            get
            {
                return queuePath;
            }
        }

        /// <summary>
        /// The events to be sent up to the analytics api.
        /// </summary>
        internal static List<AnalyticsEvent> Que = new List<AnalyticsEvent>();
        private static Timer flushTimer;
        private static readonly ShutdownFlusher shutdownFlusher;
        private static string lastLibrary = "Library";
        private static Assembly lastAssembly = null;
        private static readonly HttpClient httpClient = new HttpClient();

        static AnalyticsQueue()
        {
            // Its finalizer and Dispose both attempt a last flush.
            shutdownFlusher = new ShutdownFlusher();
            // The first flush runs after 15 minutes, then every 64 minutes.
            flushTimer = new Timer(
               callback: new TimerCallback(
                   state =>
                   {
                       FlushQueue();
                   }),
               state: new AutoResetEvent(initialState: false),
               dueTime: System.TimeSpan.FromMinutes(value: 1 * 15),
               period: System.TimeSpan.FromMinutes(value: 4 * 16));
            try
            {
                // Attempt to listen to Shutdown procedures and attempt to flush the Que.  This might not be reaible on some frameworks, hence the Try.
                AppDomain.CurrentDomain.ProcessExit += new EventHandler(OnProcessExit);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
            }
            catch { }
        }
        private static void OnProcessExit(object sender, EventArgs e)
        {
            try
            {
                SaveQueueToDisk();
            }
            catch { }
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs exceptionArgs)
        {
            try
            {
                // Queues the crash first so it is included in the saved file.
                QueueException((Exception)exceptionArgs.ExceptionObject);
                SaveQueueToDisk();
            }
            catch { }
        }

        /// <summary>
        /// Queues an event to be sent to analytics
        /// </summary>
        /// <param name="evt">The event to be queued</param>
        /// <param name="cumulative">If true, adds the value to a matching queued event instead of queueing a new one</param>
        internal static void QueEvent(AnalyticsEvent evt, bool cumulative = false)
        {
            var locker = Que;
            var lockWasTaken = false;
            try
            {
                // Every access to Que that changes it goes through this lock on the list itself.
                Monitor.Enter(locker, ref lockWasTaken);
                if (cumulative)
                {
                    try
                    {
                        foreach (var item in Que)
                        {
                            // Events are merged when action, category and label all match. The
                            // first match absorbs the value and nothing new is added.
                            if (item.action == evt.action && item.category == evt.category && item.label == evt.label)
                            {
                                item.value += evt.value;
                                return;
                            }
                        }
                    }
                    catch { }
                }
                Que.Add(evt);
            }
            finally
            {
                if (lockWasTaken)
                {
                    Monitor.Exit(locker);
                }
            }
        }
        /// <summary>
        /// Queue a once-off event which will be sent zero or one times in a given time frame. 
        /// This is used to make sure we only get a single message about a legacy method event for example
        /// </summary>
        /// <param name="library">The event's library</param>
        /// <param name="action">The event's action</param>
        /// <param name="period">The time period within which to send the event once but no more</param>
        /// <param name="addToStaticQueue">If true, flushes the Que after queueing the event</param>
        /// <param name="assemblyToAnalyze">Pass in the assembly from which we should derive app and bittyness info. Always preferable to pass this in.</param>
        public static void QueueOnceOffEvent(string library, string action, TimeSpan period, bool addToStaticQueue = true, Assembly assemblyToAnalyze = null)
        {
            string guid, theFile, stats;
            DateTime lastWritten;
            try
            {
                if (assemblyToAnalyze == null)
                {
                    // GetCallingAssembly must run here, in the public entry point, so it names the
                    // caller and not this library.
                    assemblyToAnalyze = Assembly.GetCallingAssembly();
                }
                if (QueuePath == null)
                {
                    IronSoftware.Logger.Log(
                            "No analytics queue path chosen", ConsoleColor.Blue);
                    return;
                }
                if (!Directory.Exists(QueuePath))
                {
                    Directory.CreateDirectory(QueuePath);
                }

                // The file name comes from a deterministic hash of library and action, so the same
                // pair maps to the same file across runs and processes.
                var actionHash = mafgsi.GetDeterministicHashCode(library + "-" + action);
                guid = actionHash.ToString();
                theFile = Path.Combine(path1: QueuePath, path2: guid + ".tmp");
                lastWritten = DateTime.UtcNow;
                stats = lastWritten.ToString();
                if (File.Exists(theFile))
                {
                    lastWritten = File.GetLastWriteTimeUtc(path: theFile);
                    // The timestamp file's last write time is the throttle. If it was written
                    // within the last period, the event was already raised by this or another
                    // process sharing the folder, so nothing is queued.
                    if (lastWritten.Add(value: period) >= DateTime.UtcNow) // still active, no need to flag again...
                    {
                        return;
                    }
                }

                // Writing the file refreshes its write time, which starts a new period before the
                // event is queued.
                File.WriteAllText(path: theFile, contents: stats);
                // make sure the file got written before queueing the event
                if (!File.Exists(path: theFile))
                {
                    return;
                }
                lastWritten = File.GetLastWriteTimeUtc(path: theFile);
                // The event is queued only if the write time just read is under 15 seconds old.
                // This confirms the timestamp came from this call's write.
                if (lastWritten.Add(value: TimeSpan.FromSeconds(value: 1 * 15)) > DateTime.UtcNow)
                {
                    QueueAction(library: library, action: action, flush: addToStaticQueue, assemblyToAnalyze: assemblyToAnalyze);
                }
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(
                        "Error creating temporary analytics object", ex, ConsoleColor.DarkBlue);
            }
        }

        /// <summary>
        /// Simply queues action data in memory and optionally flushes the Que.
        /// </summary>
        public static void QueueAction(string library, string action, bool flush = true, Assembly assemblyToAnalyze = null)
        {
            // add a record to the cue
            try
            {
                if (assemblyToAnalyze == null)
                {
                    assemblyToAnalyze = Assembly.GetCallingAssembly();
                }
                QueEvent(CreateAnaliticsEvent(library, action, null, null, assemblyToAnalyze, 1), false);
                if (flush)
                {
                    FlushQueue();
                }
            }
            catch (Exception ex2)
            {
                IronSoftware.Logger.Log(
                        "Error creating analytics object: ", ex2, ConsoleColor.DarkBlue);
            }
        }

        /// <summary>
        /// Tracks how many times a task has been run.
        /// The counter is stored on disk and the events are sent at most once per period.
        /// </summary>
        /// <param name="library">The task's library</param>
        /// <param name="toStaticQueue">If true, flushes the Que at the end</param>
        /// <param name="assemblyToAnalyze">Pass in assembly in which to examine. Must pass this in.</param>
        public static void TrackTaskCount(string library, bool toStaticQueue = true, Assembly assemblyToAnalyze = null)
        {
            string taskTimer;
            int lastCount;
            TimeSpan period;
            const string QueueName = "Task";
            string action = QueueName;

            if (assemblyToAnalyze == null)
            {
                assemblyToAnalyze = Assembly.GetCallingAssembly();
            }

            if (QueuePath == null)
            {
                IronSoftware.Logger.Log(
                        "No analytics queue path chosen", ConsoleColor.Blue);
                return;
            }
            try
            {
                if (!Directory.Exists(QueuePath))
                {
                    Directory.CreateDirectory(QueuePath);
                }
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(
                        "Error creating analytics queue path", ex, ConsoleColor.DarkBlue);
                return;
            }

            string prefix = "Task-";
            var taskHash = mafgsi.GetDeterministicHashCode(string.Concat(library, "-", action));
            var guid = string.Concat(prefix, taskHash.ToString());

            lastCount = 1;
            period = TimeSpan.FromDays(value: 1 * 15);
            taskTimer = Path.Combine(QueuePath, string.Concat(guid, ".tmp"));

            // Task counting is throttled to once per 15 days per library, using the "Task-"
            // prefixed file so it never shares a file with once-off events.
            if (File.Exists(path: taskTimer))
            {
                var lastWritten = File.GetLastWriteTimeUtc(path: taskTimer);
                if (lastWritten.Add(value: period) >= DateTime.UtcNow)
                {
                    return;
                }
            }
            //write the timer file fresh to disk so analytics can be throttled effectively across projects that might be running at the same time.
            if (File.Exists(path: taskTimer))
            {
                try
                {
                    // The file holds the previous run count. If it cannot be parsed, the count
                    // restarts at 1.
                    lastCount = int.Parse(File.ReadAllText(path: taskTimer)) + 1;
                }
                catch { }
            }

            File.WriteAllText(path: taskTimer, contents: lastCount.ToString());

            QueueAction(library: library, action: action, flush: false, assemblyToAnalyze: assemblyToAnalyze);
            if (File.Exists(path: taskTimer))
            {
                var lastWrittenTime = File.GetLastWriteTimeUtc(path: taskTimer);
                if (lastWrittenTime.Add(value: TimeSpan.FromSeconds(value: 1 * 15)) > DateTime.UtcNow)
                {
                    var taskAge = DateTime.UtcNow - File.GetCreationTimeUtc(path: taskTimer);
                    // The ratio is rounded up, so any age above zero gives at least 1. For
                    // example, 20 days divided by a 15-day period gives 2.
                    var periodsElapsed = (int)Math.Ceiling(taskAge.TotalMilliseconds / period.TotalMilliseconds);
                    QueueAction(library: library, action: string.Format("Task running for: {0} hours", periodsElapsed), flush: false, assemblyToAnalyze: assemblyToAnalyze);
                    QueueAction(library: library, action: string.Format("{0} Classes", lastCount), flush: false, assemblyToAnalyze: assemblyToAnalyze);
                }
            }
            if (toStaticQueue)
            {
                FlushQueue();
            }
        }
        /// <summary>
        /// Creates and prefills an analytics event with the common props for all event types
        /// </summary>
        internal static AnalyticsEvent CreateAnaliticsEvent(string library, string action, string category, string label, Assembly assemblyToAnalyze, int value = 1)
        {
            // Recorded for QueueException, which has no library or assembly of its own.
            lastLibrary = library;
            lastAssembly = assemblyToAnalyze;
            return new AnalyticsEvent
            {
                library = library,
                type = "Server",
                reason = $"Usage per {library}.",
                action = action,
                category = category,
                label = label,
                source = mafgsi.Source,
                os = mafgsi.ClientOperatingSystem,
                build = mafgsi.BuildFramework,
                runtime = mafgsi.ProjectRuntime,
                assembly_version = mafgsi.AssemblyBuildVersion(assemblyToAnalyze),
                use_case = mafgsi.UseCase,
                process = mafgsi.ProcessBittyness,
                token = mafgsi.ProjectToken,
                lang = mafgsi.SystemLanguage,
                app = mafgsi.AppType,
                value = 1
            };
        }
        /// <summary>
        /// Loads events that were saved to disk earlier back into the Que and sends them.
        /// </summary>
        public static void LoadSavedEvents()
        {
            try
            {
                // The saved-queue file name must match the one used by SaveQueueToDisk.
                var filePath = Path.Combine(path1: queuePath, path2: "bulk.ironanalytics");
                if (queuePath == null)
                    return;
                if (!File.Exists(path: filePath))
                    return;
                var dumped = mafiix.prohwy<List<AnalyticsEvent>>(File.ReadAllText(path: filePath));
                var locker = Que;
                var lockWasTaken = false;
                try
                {
                    Monitor.Enter(locker, ref lockWasTaken);
                    Que.AddRange(collection: dumped);
                }
                finally
                {
                    if (lockWasTaken)
                    {
                        Monitor.Exit(locker);
                    }
                }
                // The file is deleted only after its events are in memory, so a failed read leaves
                // it for the next load.
                File.Delete(path: filePath);
                FlushQueue();
            }
            catch { /*Just failback and don't get all mad, they are just metrics*/}
        }
        /// <summary>
        /// Attempts to write any queued events to disk for loading at the next opportunity
        /// </summary>
        public static void SaveQueueToDisk()
        {
            // An empty queue writes nothing, so it never overwrites a saved file with an empty
            // list.
            if (Que.Count == 0)
                return;
            if (QueuePath == null)
                return;
            try
            {
                var locker = Que;
                var lockWasTaken = false;

                try
                {
                    Monitor.Enter(locker, ref lockWasTaken);
                    var dump = mafiix.prohwm(Que);

                    if (!Directory.Exists(path: QueuePath))
                    {
                        Directory.CreateDirectory(path: QueuePath);
                    }

                    // The queue is cleared only after the write succeeds. If the write throws, the
                    // events stay in memory.
                    File.WriteAllText(path: Path.Combine(path1: QueuePath, path2: "bulk.ironanalytics"), contents: dump);
                    Que.Clear();

                }
                finally
                {
                    if (lockWasTaken)
                    {
                        Monitor.Exit(locker);
                    }
                }
            }
            catch { }

        }
        /// <summary>
        /// Posts the analytics events to the actual analytics api
        /// </summary>
        public static void FlushQueue()
        {
            const int step = 24;
            // Returns before taking the lock, so an empty queue never schedules an empty post.
            if (Que.Count == 0)
                return;
            var locker = Que;
            var lockWasTaken = false;

            try
            {
                Monitor.Enter(locker, ref lockWasTaken);
                // Batches are cut while more than 24 remain, then whatever is left goes in one
                // final send. With 50 events that is 24, 24 and a final 2; with 48 it is one batch
                // of 24 and a final 24. Each batch goes to its own thread-pool item, so send order
                // across batches is not fixed.
                while (Que.Count > step) // force the queue down to the buffer size so it does not get excessively big
                {
                    // start a new task for it.
                    var batch = Que.GetRange(index: 0, count: step).ToArray();
                    ThreadPool.QueueUserWorkItem(callBack: new WaitCallback(state =>
                    {
                        SendEvents(events: batch);
                    }));
                    Que.RemoveRange(index: 0, count: step);
                }
                // Copy and clear under the lock so events queued by other threads after this point
                // wait for the next flush and are not sent twice.
                var evts2 = Que.ToArray();
                Que.Clear();
                ThreadPool.QueueUserWorkItem(callBack: new WaitCallback(state =>
                {
                    SendEvents(events: evts2);
                }));
            }
            finally
            {
                if (lockWasTaken)
                {
                    Monitor.Exit(locker);
                }
            }
        }

        private static string SendEvents(AnalyticsEvent[] events)
        {
            // This blocks a thread-pool thread until the post completes. Failures are logged and
            // dropped on that thread.
            try
            {
                return SendEventsAsync(events: events).Result;
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(
                        "Error sending analytics events", ex, ConsoleColor.DarkBlue);
                return null;
            }
        }

        private static async Task<string> SendEventsAsync(AnalyticsEvent[] events)
        {
            var payload = mafiix.prohwm(events);
            var content = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "events", payload }
            });
            // A single shared HttpClient is used for all posts.
            var response = await httpClient.PostAsync(AnalyticsUrl, content);
            return response.Content.ReadAsStringAsync().Result;
        }
        /// <summary>
        /// Queue a normal exception as an analytics event (maybe)
        /// </summary>
        /// <param name="ex">The exception object to analyze</param>
        public static void QueueException(Exception ex)
        {
            try
            {
                // Only exceptions whose text contains "nuget" are queued. Others are dropped
                // silently.
                if (!ex.ToString().Contains("nuget"))
                    return;
                // This uses the library and assembly from the most recent event creation, since an
                // unhandled exception carries neither.
                QueueExceptionEvent(lastLibrary, ex, null, true, 1,
                    lastAssembly);
            }
            catch { /* bury for dependency safety with iLogger*/}

        }

        /// <summary>
        /// Includes a resolution related to the exception data.
        /// </summary>
        /// <param name="library">The library in which exception ocurs in.</param>
        /// <param name="exception">Main exception</param>
        /// <param name="solution">The solution might be useful to resolve related issues in the code.</param>
        /// <param name="toStaticQueue">If true, flushes the Que after queueing the event</param>
        /// <param name="value">Obsolete, keep as default</param>
        /// <param name="assemblyToAnalyze">Pass in the assembly from which we should derive app and bittyness info. Always preferable to pass this in.</param>
        public static void QueueExceptionEvent(string library, Exception exception, string solution = null, bool toStaticQueue = true, int value = 1, Assembly assemblyToAnalyze = null)
        {
            try
            {
                if (assemblyToAnalyze == null)
                {
                    assemblyToAnalyze = Assembly.GetCallingAssembly();
                }
                string what = exception.ToString();
                // When a solution is given, it replaces the exception text as the label.
                var label = string.IsNullOrWhiteSpace(solution) ? what : $"{solution}{Environment.NewLine}{Environment.NewLine}{Environment.NewLine}";
                // Queued as cumulative, so repeats of the same exception type and label add to one
                // event's value instead of growing the queue.
                QueEvent(CreateAnaliticsEvent(library, "Exception: " + exception.GetType().FullName, null, label, assemblyToAnalyze, 1), true);
                if (toStaticQueue)
                {
                    FlushQueue();
                }
            }
            catch (Exception ex2)
            {

                IronSoftware.Logger.Log(
                        "Error creating exception analytics object", ex2, ConsoleColor.DarkBlue);
            }
        }

        private sealed class ShutdownFlusher : IDisposable
        {
            ~ShutdownFlusher()
            {
                try
                {
                    FlushQueue();
                }
                catch { }
            }

            public void Dispose()
            {
                try
                {
                    FlushQueue();
                }
                catch { }
            }
        }
    }
}
