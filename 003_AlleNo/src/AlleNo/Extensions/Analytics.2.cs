/*
 * Collects anonymous usage and error events in a shared in-memory queue and sends them in batches
 * of up to ten as form-encoded JSON to a fixed HTTP endpoint. Public record methods build events
 * through CreateAnaliticsEvent, add them with QueEvent, and can post at once via
 * PostAndClearQueue; a timer also posts periodically. Small per-action files in StorageDirectory
 * throttle how often the same action is recorded. Events still queued at process exit or on an
 * unhandled exception are saved to analytics.txt, and setting StorageDirectory reloads and
 * re-posts them. Every access to the queue list locks on the list itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using IronSoftware;
using IronSoftware.Analytics.Events;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    internal static class Analytics
    {
        private const string Endpoint = "https://stats.example/app/anonymous-stats";
        /// <summary>
        /// Setting the directory immediately loads and posts any events persisted by an earlier
        /// run, so it must be set before saved events can be recovered.
        /// </summary>
        public static string StorageDirectory { get => _StorageDirectory; set { _StorageDirectory = value; DeSerializeEvents(); } }
        private static string _StorageDirectory;
        /// <summary>
        /// Shared by the timer callback, the thread-pool posts and the exit handlers; code that
        /// touches it locks on the list instance.
        /// </summary>
        internal static List<AnalyticsEvent> Que = new List<AnalyticsEvent>();
        private static Timer _Timer;
        /// <summary>
        /// Kept in a static field so its finalizer or Dispose gets a last chance to post the queue.
        /// </summary>
        private static readonly ProcessExitHandler _ProcessExitHandler;
        /// <summary>
        /// Overwritten by every CreateAnaliticsEvent call, so the unhandled-exception path reports
        /// against the library and assembly of the most recent event.
        /// </summary>
        private static string Library;
        private static Assembly consumerAssembly;
        private static readonly HttpClient HttpClient;

        #region ctors
        static Analytics()
        {
            // Assign the assembly which consumed this code - We can use this to identify the consumer's project details. 
            consumerAssembly = null;
            HttpClient = new HttpClient();
            _ProcessExitHandler = new ProcessExitHandler();
            Library = "IronPdf";
            // First post runs five minutes after the type is first used, then every twenty
            // minutes.
            _Timer = new Timer(x =>
            {
                PostAndClearQueue();
            }, new AutoResetEvent(false), TimeSpan.FromMinutes(5), TimeSpan.FromMinutes(20));

            // Failures while subscribing are ignored so the static constructor itself cannot
            // throw.
            try
            {
                AppDomain.CurrentDomain.ProcessExit += CurrentDomain_ProcessExit;
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Persists rather than posts, because pending background requests may not finish once the
        /// process is ending.
        /// </summary>
        private static void CurrentDomain_ProcessExit(object sender, EventArgs e)
        {
            try
            {
                SerializeEvents();
            }
            catch
            {
            }
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // Queued first so the error event is in the queue before whatever is left is
                // written to disk.
                TriggerException((Exception)e.ExceptionObject);
                SerializeEvents();
            }
            catch
            {
            }
        }
        #endregion


        /// <param name="cumulative">Letting the algo decide whether to increase by 1.<para>Note for increasing the value: if an event with the same properties has already been logged,</para><para>the value parameter from this method will be added to the other logged event.</para></param>
        internal static void QueEvent(AnalyticsEvent evt, bool cumulative = false)
        {
            // If cumulative, the value is added to the first queued event with the same action,
            // category and label, and nothing new is appended; otherwise, or when no match exists,
            // the event is appended.
            lock (Que)
            {
                try
                {
                    if (cumulative)
                    {
                        foreach (var dupe in Que)
                        {
                            if (dupe.action == evt.action && dupe.category == evt.category && dupe.label == evt.label)
                            {
                                dupe.value += evt.value;
                                return;
                            }
                        }
                    }
                }
                catch { }//Suppress 'Collection was modified error'

                Que.Add(evt);
            }
        }

        /// <summary>
        /// Throttled form: records the action at most once per cacheDuration per storage directory,
        /// tracked by the last-write time of a small file named from a deterministic hash of
        /// library and action.
        /// </summary>
        public static void RecordAnonymousUsage(string library, string action, TimeSpan cacheDuration, bool cumulative = true, Assembly assemblyToAnalyze = null)
        {
            if (assemblyToAnalyze == null)
            {
                // Captured here because after this call the calling assembly would be this
                // library; nested calls receive it explicitly.
                assemblyToAnalyze = Assembly.GetCallingAssembly();
            }


            try
            {
                if (StorageDirectory == null)
                {
                    Logger.Log("No storage Directory - Please contact support", ConsoleColor.Magenta);
                    return;
                }

                if (!Directory.Exists(StorageDirectory))
                {
                    Directory.CreateDirectory(StorageDirectory);
                }

                var storageKey = UsageMetaData.GetDeterministicHashCode(library + ".usages." + action);
                var file = Path.Combine(StorageDirectory, storageKey + ".txt");
                string content;
                DateTimeOffset lastDay;
                if (File.Exists(file))
                {
                    lastDay = File.GetLastWriteTimeUtc(file);
                    // Example: with a 1-day duration and a file last written 10 hours ago, the sum
                    // is still in the future and the call returns without recording.
                    if (lastDay.Add(cacheDuration) >= DateTime.UtcNow)
                    {
                        return;
                    }
                }
                // Store the current day in the file
                content = DateTime.UtcNow.ToString("yyyy-MM-dd");
                // Rewriting the file moves its last-write time forward, which starts a new
                // throttle window.
                File.WriteAllText(file, content);
                
                
                //Cheap hack to get around these other processes. 
                if (File.Exists(file))
                {
                    lastDay = File.GetLastWriteTimeUtc(file);

                    // The file was just written, so its write time is normally within five seconds
                    // of now; that forwards to the overload without cacheDuration, which queues
                    // the event.
                    if (lastDay.Add(TimeSpan.FromSeconds(5)) > DateTime.UtcNow)
                    {
                        RecordAnonymousUsage(library, action, assemblyToAnalyze: assemblyToAnalyze, cumulative: cumulative);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log("RecordAnonymousUsage has failed", ex, ConsoleColor.Red);
            }
        }
        /// <summary>
        /// Unthrottled form: always queues a single event of value 1, and when cumulative is true
        /// posts the whole queue right away.
        /// </summary>
        public static void RecordAnonymousUsage(string library, string action, bool cumulative = true, Assembly assemblyToAnalyze = null)
        {
            if (assemblyToAnalyze == null)
            {
                // Get the assembly which called us, so we can draw meta data about the consuming project's environment. 
                assemblyToAnalyze = Assembly.GetCallingAssembly();
            }

            try
            {
                QueEvent(CreateAnaliticsEvent(library, action, null, null, assemblyToAnalyze, 1), false);

                if (cumulative)
                {
                    PostAndClearQueue();
                }

            }
            catch (Exception ex)
            {

                Logger.Log("RecordAnonymousUsage has failed", ex, ConsoleColor.Red);
            }
        }
        /// <summary>
        /// Records a "Usage" event at most once every five days and keeps a running count in a file
        /// prefixed "cumulative", so it does not share a file with the throttled overload.
        /// </summary>
        public static void RecordNumberedAnonymousUsage(string library, bool cumulative = true, Assembly assemblyToAnalyze = null)
        {
            var action = "Usage";
            // Get the assembly which called us, so we can draw meta data about the consuming project's environment. 
            if (assemblyToAnalyze == null)
            {
                assemblyToAnalyze = Assembly.GetCallingAssembly();
            }


            if (StorageDirectory == null)
            {
                Logger.Log("No storage Directory - Please contact support", ConsoleColor.Magenta);
                return;
            }

            try
            {
                if (!Directory.Exists(StorageDirectory))
                {
                    Directory.CreateDirectory(StorageDirectory);
                }
            }
            catch (Exception ex)
            {
                Logger.Log("RecordNumberedAnonymousUsage has failed", ex, ConsoleColor.Red);
                return;
            }

            // The prefix keeps this counter file apart from the date file that the throttled
            // overload writes for the same action.
            var storagePrefix = "cumulative";
            var storageKey = storagePrefix + UsageMetaData.GetDeterministicHashCode(library + ".usages." + action);
            try
            {
                var file = Path.Combine(StorageDirectory, storageKey + ".txt");
                var cacheDuration = TimeSpan.FromDays(5);
                int count = 1;
                if (File.Exists(file))
                {
                    DateTimeOffset lastWrite = File.GetLastWriteTimeUtc(file);
                    // Example: a counter last written 3 days ago is still inside the 5-day window,
                    // so nothing is recorded or counted.
                    if (lastWrite.Add(cacheDuration) >= DateTime.UtcNow)
                    {
                        return;
                    }
                }
                if (File.Exists(file))
                {
                    try
                    {
                       // An unreadable or non-numeric file leaves count at 1, restarting the
                       // total.
                       count = int.Parse(File.ReadAllText(file)) + 1;
                    }
                    catch { 
                    }

                }
                File.WriteAllText(file, count.ToString());
                // Passes false so posting happens once at the end, after the two extra events
                // below are queued too.
                RecordAnonymousUsage(library, action, false, assemblyToAnalyze);


                if (File.Exists(file))
                {
                    DateTimeOffset lastDay = File.GetLastWriteTimeUtc(file);

                    if (lastDay.Add(TimeSpan.FromSeconds(5)) > DateTime.UtcNow)
                    {
                        // Creation time is left alone by later rewrites, so elapsed measures time
                        // since the counter file was first created.
                        var elapsed = DateTime.UtcNow - File.GetCreationTimeUtc(file);
                        int intervals = 0;
                        // Number of started 5-day periods since creation; for example 12 days
                        // elapsed gives 12 / 5 = 2.4, rounded up to 3, producing action "st3d".
                        intervals = (int)Math.Ceiling(elapsed.TotalMilliseconds / cacheDuration.TotalMilliseconds);
                        RecordAnonymousUsage(library, string.Format("st{0}d", intervals), false, assemblyToAnalyze);
                        // The count just stored, so a fourth recorded use produces action
                        // "total4".
                        RecordAnonymousUsage(library, string.Format("total{0}", count), false, assemblyToAnalyze);
                    }
                }
                if (cumulative)
                {
                    PostAndClearQueue();
                }

                
            }
            catch (Exception ex)
            {
                Logger.Log("RecordNumberedAnonymousUsage has failed", ex, ConsoleColor.Red);
            }
        }

        #region static helper functions
        /// <summary>
        /// Stamps each event with environment details from UsageMetaData and stores library and
        /// assembly in the shared fields used by TriggerException(Exception).
        /// </summary>
        internal static AnalyticsEvent CreateAnaliticsEvent(string library, string action, string category, string label, Assembly assemblyToAnalyze,int value = 1)
        {
            Library = library;
            consumerAssembly = assemblyToAnalyze;
            return new AnalyticsEvent()
            {
                library = library,
                type = "event",
                reason = "When a developer makes use of " + library + " an anonymous statistics event is created to keep track of the most popular features and to log usage. Jacob has masterminded this process.",
                action = action,
                category = category,
                label = label,
                source = UsageMetaData.Source,
                os = UsageMetaData.ClientOperatingSystem,
                build = UsageMetaData.BuildFramework,
                runtime = UsageMetaData.ProjectRuntime,
                assembly_version = UsageMetaData.AssemblyBuildVersion(assemblyToAnalyze),
                use_case = UsageMetaData.UseCase,
                process = UsageMetaData.ProcessBittyness,
                token = UsageMetaData.ProjectToken,
                lang = UsageMetaData.SystemLanguage,
                app = UsageMetaData.AppType,
                value = 1
            };
        }

        /// <summary>
        /// Reloads events saved by SerializeEvents into the queue, then deletes the file before
        /// posting so the same events are not loaded again on a later start.
        /// </summary>
        public static void DeSerializeEvents()
        {
            try
            {
                var filePath = Path.Combine(_StorageDirectory, "analytics.txt");
                if (_StorageDirectory != null)
                {
                    if (File.Exists(filePath))
                    {
                        var events = Json.Deserialize<List<AnalyticsEvent>>(File.ReadAllText(filePath));
                        lock (Que)
                        {
                            Que.AddRange(events);
                        }

                        // Deleted before posting; from here the events exist only in the queue and
                        // the background requests.
                        File.Delete(filePath);

                        PostAndClearQueue();
                    }
                }
            }
            catch { }//Old School Error handling
        }

        /// <summary>
        /// Writes the whole queue to analytics.txt, replacing any earlier file, and then empties
        /// the queue so the same events are not also posted.
        /// </summary>
        public static void SerializeEvents()
        {
            // An empty queue leaves any earlier file untouched instead of overwriting it with an
            // empty list.
            if (Que.Count == 0)
            {
                return;
            }
            if (StorageDirectory == null)
            {
                return;
            }
            try
            {
                lock (Que)
                {
                    var jsonQ = Json.Serialize(Que);
                    if (!Directory.Exists(StorageDirectory))
                    {
                        Directory.CreateDirectory(StorageDirectory);
                    }

                    File.WriteAllText(Path.Combine(StorageDirectory, "analytics.txt"), jsonQ);

                    Que.Clear();
                }
            }
            catch { }//Old School Error handling
        }

        /// <summary>
        /// Splits the queue into batches of ten, each posted on a thread-pool thread, then empties
        /// the queue without waiting for the requests.
        /// </summary>
        public static void PostAndClearQueue()
        {
            if (Que.Count == 0)
            {
                return;
            }
            lock (Que)
            {
                // Example: 25 events give two batches of ten in the loop and a final batch of
                // five; exactly 20 give one loop batch and a final batch of ten.
                while (Que.Count > 10)
                {
                    // Copied to an array before removal so the background work item keeps its own
                    // events after the list changes.
                    var batch = Que.GetRange(0, 10).ToArray();
                    ThreadPool.QueueUserWorkItem(i => { PostQue(batch); });
                    Que.RemoveRange(0, 10);
                }

                var workload = Que.ToArray();
                ThreadPool.QueueUserWorkItem(i => { PostQue(workload); });
                Que.Clear();
            }
        }

        /// <summary>
        /// Blocks a thread-pool thread on the async post; any failure is swallowed and yields null,
        /// and the batch is not queued again.
        /// </summary>
        private static string PostQue(AnalyticsEvent[] workload)
        {
            try
            {
                return PostQueAsync(workload).Result;
            }
            catch
            {
                return null;
            }
        }

        private static async Task<string> PostQueAsync(AnalyticsEvent[] workload)
        {
            var jsonQ = Json.Serialize(workload);
            // The whole batch goes as one JSON string in a single "events" form field.
            var content = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                {"events", jsonQ}
            });

            var task = HttpClient.PostAsync(Endpoint, content);
            await task;
            return task.Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// Used by the unhandled-exception handler; only exceptions whose text contains the given
        /// phrase are recorded, using the library and assembly stored by the last event created.
        /// </summary>
        public static void TriggerException(Exception ex)
        {
            try
            {
                if (!ex.ToString().Contains("Possible VB to CSharp conversion error"))
                {
                    return;
                }
                TriggerException(Library, ex, null, true, 1, consumerAssembly);
            }
            catch { }//Old School Error handling
        }


        /// <summary>
        /// Records an error event whose action is "Error:" plus the exception type name and whose
        /// label holds the optional description, three line breaks and the full exception text.
        /// </summary>
        public static void TriggerException(string library, Exception e, string description = null, bool cumulative = true, int value = 1, Assembly assemblyToAnalyze = null)
        {

            // Get the assembly which called us, so we can draw meta data about the consuming project's environment. 
            if (assemblyToAnalyze == null)
            {
                assemblyToAnalyze = Assembly.GetCallingAssembly();
            }


            try
            {
                var callingCode = e.ToString();
                var customAnalysis = string.IsNullOrWhiteSpace(description) ? 
                    callingCode : 
                    description + Environment.NewLine + Environment.NewLine + Environment.NewLine + callingCode;
                // Merging is on, so a repeat of an error with identical text and type raises the
                // value of the queued event instead of adding another.
                QueEvent(CreateAnaliticsEvent(library, "Error:" + e.GetType().FullName, null, customAnalysis, assemblyToAnalyze, 1), true);
                if (cumulative)
                {
                    PostAndClearQueue();

                }
            }
            catch (Exception ex)
            {

                Logger.Log("TriggerException has failed", ex, ConsoleColor.Red);
            }
        }


        /// <summary>
        /// Posts the queue on Dispose or when the finalizer runs, swallowing errors so neither can
        /// throw.
        /// </summary>
        private sealed class ProcessExitHandler : IDisposable
        {
            ~ProcessExitHandler()
            {
                try
                {
                    PostAndClearQueue();
                }
                catch
                {
                    // ignored
                }
            }

            public void Dispose()
            {
                try
                {
                    PostAndClearQueue();
                }
                catch
                {
                }

            }
        }


        #endregion
    }
}
