/*
 * Collects anonymous usage and exception events in a shared static in-memory queue and uploads
 * them as a form post, in batches of at most ten, with each batch sent on a thread-pool work item.
 * Callers add events through the public post methods, which stamp each event with environment
 * metadata and then either only queue it or queue it and flush at once. A timer and the finalizer
 * of a nested helper also flush the queue. Throttled variants keep marker files in the
 * AnalyticsStorage folder, and the write times of those files decide whether to post again. On
 * process exit or an unhandled exception, unsent events are serialized to a JSON file in that
 * folder, and the next assignment of AnalyticsStorage reads that file back, deletes it and sends
 * its events.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using IronSoftware;
using IronSoftware.Analytics.Events;
using IronSoftware.Analytics.Extensions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Every member is static, so the queue, the last library name and assembly, and the upload
    /// mode flag are shared by all callers in the process.
    /// </summary>
    internal static class Analytics
    {
        // ReSharper disable UnusedMember.Global
        // ReSharper disable MemberCanBePrivate.Global
        // ReSharper disable InconsistentNaming

        private const string IronAnalyticsURI = "https://stats.example/app/anonymous-stats";

        /// <summary>
        /// Folder for throttle marker files and the persisted queue; while it is null, throttled
        /// posting and persistence do nothing.
        /// </summary>
        public static string AnalyticsStorage
        {
            get => _analyticsStorage;
            set
            {
                // The field is assigned before UpdateFromStorage runs because that method reads
                // the folder through this property; assigning a folder immediately drains events
                // an earlier process left there.
                _analyticsStorage = value;
                UpdateFromStorage();
            }
        }

        private static string _analyticsStorage = null;

        // Event objects to send
        internal static List<AnalyticsEvent> Que = new List<AnalyticsEvent>();
        /// <summary>
        /// Library name of the most recently created event; OnDotnetProcessCrash labels crash
        /// reports with it, so it reflects whichever caller built an event last.
        /// </summary>
        private static string _libraryEnvocationPoint = "IronXL";
        /// <summary>
        /// Kept in a static field so the timer stays referenced for the life of the class.
        /// </summary>
        private static Timer _send_TimerThread;

        /// <summary>
        /// Created once with the class; its finalizer flushes the queue when the runtime finalizes
        /// it.
        /// </summary>
        private static readonly QueFlusher _queFlusher = new QueFlusher();

        /// <summary>
        /// Assembly of the most recently created event, reused when a crash is reported.
        /// </summary>
        private static Assembly _calling_Assembly = null;

        /// <summary>
        /// Runtime names that send uploads straight to the extended-protocol path;
        /// PostAnonAnalytics matches them against AnalyticsExtensions.ProjectRuntime.
        /// </summary>
        public static readonly HashSet<string> UnoptimizedFrameworks = new HashSet<string>(new[]
        {
            "IronWord", "IronXL", "IronZip", "IronCsv"
        });

        /// <summary>
        /// Once set to true it stays true for the rest of the process, so every later upload skips
        /// the plain first attempt.
        /// </summary>
        private static bool _log_This = false;

        static Analytics()
        {
            // The timer first fires six minutes after the class is initialized and then every ten
            // minutes, each time flushing whatever is queued; the callback ignores the
            // AutoResetEvent state object.
            _send_TimerThread = new Timer(_ =>
            {
                PostCustomAnalytics();
            }, new AutoResetEvent(false), TimeSpan.FromMinutes(6), TimeSpan.FromMinutes(10)); // Upload each ten Minutes

            try
            {
                // The two handlers let queued events be saved to disk rather than lost when the
                // process ends; a failure to register is swallowed so class initialization still
                // succeeds.
                AppDomain.CurrentDomain.ProcessExit += CurrentDomain_ProcessExit; // Finished
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            }
            catch
            {
                // Not Supported Under VSTO load!
            }
        }

        /// <summary>
        /// Occurs when the process is shut down
        /// </summary>
        /// <param name="sender">The event source. Always empty.</param>
        /// <param name="e">Empty</param>
        private static void CurrentDomain_ProcessExit(object sender, EventArgs e)
        {
            try
            {
                // Exceptions are swallowed so a failure to persist analytics never disturbs
                // process shutdown.
                OnDotnetProcessEnd();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Occurs when an exception is thrown, but not handled
        /// </summary>
        /// <param name="sender">The event source. Always empty.</param>
        /// <param name="e">Arguments for the event containing a <see cref="System.UnhandledExceptionEventArgs.ExceptionObject"></see> and a description of the Event</param>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // The crash event is queued and flushed first, then anything still queued is
                // written to storage.
                OnDotnetProcessCrash((Exception)e.ExceptionObject);
                OnDotnetProcessEnd();
            }
            catch
            {
                // ignored
            }
        }

        #region CSV Analytics 


        /// <summary>
        /// Queues an Analytics event to be sent as an anonymous statistic.
        /// </summary>
        /// <param name="evt">The event to be sent.</param>
        /// <param name="cumulative">Whether this event adds to an existing event if the previously queued event has the same action, category, and label.</param>
        internal static void QueEvent(AnalyticsEvent evt, bool cumulative = false)
        {
            // Locking the list itself serializes this method with flushing, reloading and
            // persisting, which all lock the same object.
            lock (Que)
            {
                if (cumulative)
                {

                    try
                    {
                        foreach (var candidate in Que)
                        {
                            // Only the first queued event with the same action, category and label
                            // receives the added value, and the new event is dropped; for example,
                            // two identical exceptions queued before a flush produce one event
                            // with value 2.
                            if (candidate.action == evt.action)
                                if (candidate.category == evt.category)
                                    if (candidate.label == evt.label)
                                    {
                                        candidate.value += evt.value;
                                        return;
                                    }
                        }
                    }
                    catch
                    {
                    }
                }
                // Reached when merging is off or nothing matched, so repeated calls otherwise add
                // separate entries.
                Que.Add(evt);
            }
        }

        /// <summary>
        /// Track a call at most once within the given timespan
        /// </summary>
        public static void PostOnceDaySinceLastRun(string library, string action,
            TimeSpan minTimespanBetweenLogs, bool sendEventsInQueNow = true, Assembly assemblyToAnalyze = null)
        {
            try
            {
                // GetCallingAssembly is called in the public entry point so that it names the
                // caller's assembly.
                if (assemblyToAnalyze == null)
                    assemblyToAnalyze = Assembly.GetCallingAssembly();

                // Without a storage folder the throttle cannot be kept, so the call posts nothing.
                if (AnalyticsStorage == null)
                {
                    Logger.Log("AnalyticsStorage does not have a location. Can not track.", ConsoleColor.Red);
                    return;
                }

                if (!Directory.Exists(AnalyticsStorage))
                    Directory.CreateDirectory(AnalyticsStorage);

                // The marker file name is a hex hash of library and action, so each pair is
                // throttled on its own and the name stays the same across runs.
                var fingerPrint = $"{library}_{action}".GetDeterministicHashCode().ToString("X");
                var dayPassFile = Path.Combine(AnalyticsStorage, fingerPrint + ".pass");

                var lastLocalWrite = DateTime.UtcNow;

                if (File.Exists(dayPassFile))
                {
                    lastLocalWrite = File.GetLastWriteTimeUtc(dayPassFile);

                    // The file's last write time marks the previous post; with a one-day span and
                    // a file written twenty hours ago, the call returns without posting.
                    if (lastLocalWrite.Add(minTimespanBetweenLogs) >= DateTime.UtcNow)
                        return;
                }

                // Rewriting the file moves its write time to now, which starts the next throttle
                // window.
                File.WriteAllText(dayPassFile, DateTime.UtcNow.ToString());

                // if we can't write to the folder please don't track
                if (!File.Exists(dayPassFile))
                    return;

                // The write time is read again to confirm the write took effect; if it is more
                // than six seconds old, the folder did not accept the update and nothing is
                // posted.
                lastLocalWrite = File.GetLastWriteTimeUtc(dayPassFile);

                // if file is to old we don't track anymore why
                if (lastLocalWrite.Add(TimeSpan.FromSeconds(6)) <= DateTime.UtcNow)
                    return;

                PostCustomAnalytics(library, action, sendEventsInQueNow, assemblyToAnalyze);

            }
            catch (Exception e)
            {
                Logger.Log("Failed to post OncePerDay Analytics.", e, ConsoleColor.Red);
            }
        }


        public static void PostOncePerRun(string library,
          bool sendEventsInQueNow = true, Assembly assemblyToAnalyze = null)
        {
            try
            {
                // Fixed action name, so each library has one counter file.
                var action = "PostOncePerRun";

                if (assemblyToAnalyze == null)
                    assemblyToAnalyze = Assembly.GetCallingAssembly();

                if (AnalyticsStorage == null)
                {
                    Logger.Log("AnalyticsStorage does not have a location. Can not track.", ConsoleColor.Red);
                    return;
                }

                if (!Directory.Exists(AnalyticsStorage))
                    Directory.CreateDirectory(AnalyticsStorage);

                var fingerPrint = $"{library}_{action}".GetDeterministicHashCode().ToString("X");
                var runCounterFile = Path.Combine(AnalyticsStorage, fingerPrint + ".run");

                // A six-day window: a counter file written less than six days ago suppresses the
                // whole call.
                var maxCount = TimeSpan.FromDays(6);
                var callingCount = 1;

                if (File.Exists(runCounterFile))
                {
                    var lastLocalWrite = File.GetLastWriteTimeUtc(runCounterFile);

                    if (lastLocalWrite.Add(maxCount) >= DateTime.UtcNow)
                        return;
                }

                if (File.Exists(runCounterFile))
                {
                    try
                    {
                        // The file holds the number of posts so far; unreadable or non-numeric
                        // content leaves the count at 1, which restarts the counting.
                        callingCount = int.Parse(File.ReadAllText(runCounterFile)) + 1;
                    }
                    catch
                    {
                        // ignored
                    }
                }

                File.WriteAllText(runCounterFile, callingCount.ToString());

                // Queued without sending so this event and the two below leave together in the
                // final flush.
                PostCustomAnalytics(library, action, false, assemblyToAnalyze);

                // if we can't write to the folder please don't track
                if (File.Exists(runCounterFile))
                {
                    var lastWrite = File.GetLastWriteTimeUtc(runCounterFile);

                    // if file is to old we don't track anymore why
                    if (lastWrite.Add(TimeSpan.FromSeconds(6)) > DateTime.UtcNow)
                    {
                        var fileTime = DateTime.UtcNow - File.GetCreationTimeUtc(runCounterFile);
                        // File age since creation measured in six-day periods and rounded up; a
                        // file created thirteen days ago gives 13/6 ≈ 2.17, so the action becomes
                        // DaysSinceFirstCall-3.
                        var invokePerDay = (int)Math.Ceiling(fileTime.TotalMilliseconds / maxCount.TotalMilliseconds);

                        PostCustomAnalytics(library, $"DaysSinceFirstCall-{invokePerDay}", false, assemblyToAnalyze);
                        // If the file held 2, callingCount is 3 and the action is RunCount-3.
                        PostCustomAnalytics(library, $"RunCount-{callingCount}", false, assemblyToAnalyze);
                    }
                }

                if (sendEventsInQueNow)
                    PostCustomAnalytics();
            }
            catch (Exception e)
            {
                Logger.Log("Failed to post OncePerDay Analytics.", e, ConsoleColor.Red);
            }

        }

        /// <summary>
        /// Create an Analytics event and queue it as an anonymous statistic, optionally sending the queue immediately.
        /// </summary>
        public static void PostCustomAnalytics(string library, string action, bool sendEventsInQueNow = true, Assembly assemblyToAnalyze = null)
        {
            try
            {
                if (assemblyToAnalyze == null)
                    assemblyToAnalyze = Assembly.GetCallingAssembly();

                // Events built here always have a null category and label.
                QueEvent(CreateAnaliticsEvent(library, action, null, null, assemblyToAnalyze), false);
                if (sendEventsInQueNow) PostCustomAnalytics();
            }
            catch (Exception e)
            {
                Logger.Log("Failed to Post Custom Analytics", e, ConsoleColor.Red);
            }
        }

        #region Private Methods 

        /// <summary>
        /// Besides building the event, this stores the library and assembly in static fields that
        /// crash reporting reads later.
        /// </summary>
        internal static AnalyticsEvent CreateAnaliticsEvent(string library, string action, string category, string label, Assembly assemblyToAnalyze, int value = 1)
        {

            _libraryEnvocationPoint = library;
            _calling_Assembly = assemblyToAnalyze;

            // The caller's action, category and label are combined with environment details from
            // AnalyticsExtensions and the build version of the analyzed assembly.
            return new AnalyticsEvent()
            {
                // lib/event values
                library = library,
                type = "Anonymous",
                reason = $"Statistical Usage of {library}",

                // client values
                action = action,
                category = category,
                label = label,

                //source
                source = AnalyticsExtensions.Source,
                os = AnalyticsExtensions.ClientOperatingSystem,
                build = AnalyticsExtensions.BuildFramework,
                runtime = AnalyticsExtensions.ProjectRuntime,
                assembly_version = AnalyticsExtensions.AssemblyBuildVersion(assemblyToAnalyze),
                use_case = AnalyticsExtensions.UseCase,
                process = AnalyticsExtensions.ProcessBittyness,
                token = AnalyticsExtensions.ProjectToken,
                lang = AnalyticsExtensions.SystemLanguage,
                app = AnalyticsExtensions.AppType,
                value = 1,
            };
        }

        /// <summary>
        ///  Read a .Json Analytics file that was written by other "Que" runs
        /// </summary>
        public static void UpdateFromStorage()
        {
          try
          {
              // OnDotnetProcessEnd writes a file with this same name, which is how one run's
              // leftover events reach the next run.
              var ironAnalyticsDataFile = Path.Combine(AnalyticsStorage, @"IronAnalytics.Data.Json");

              if(AnalyticsStorage is null)
                  return;

                if (File.Exists(ironAnalyticsDataFile) == false)
                    return;

                var readAnalytics =
                    File.ReadAllText(ironAnalyticsDataFile).Deserialize<List<AnalyticsEvent>>();

                // Reloaded events are appended after anything already queued in this process.
                lock (Que)
                    Que.AddRange(readAnalytics);

                // The file is deleted before sending so a later reload cannot queue the same
                // events a second time.
                File.Delete(ironAnalyticsDataFile); // Must delete old data - Cannot be sent again

                // The reloaded events are flushed right away, together with anything queued
                // earlier.
                PostCustomAnalytics();
            }
            catch { }
        }

        /// <summary>
        /// Writes the whole queue as JSON into storage and then clears it, overwriting any earlier
        /// file; an empty queue or a missing storage folder writes nothing.
        /// </summary>
        public static void OnDotnetProcessEnd()
        {
            if (Que.Count == 0)
                return;

            if (AnalyticsStorage == null)
                return;

            try
            {
                lock (Que)
                {
                    // Serializing and clearing under the same lock keeps the saved snapshot
                    // consistent with concurrent QueEvent calls.
                    var serlz = Que.Serialize();

                    if (!Directory.Exists(AnalyticsStorage))
                        Directory.CreateDirectory(AnalyticsStorage);

                    File.WriteAllText(Path.Combine(AnalyticsStorage,"IronAnalytics.Data.Json"), serlz);

                    Que.Clear();
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Process everything in Que in Bulk
        /// </summary>
        public static void PostCustomAnalytics()
        {
            if (Que.Count == 0)
                return;

            lock (Que)
            {
                // send by 10 sample

                while (Que.Count > 10)
                {
                    // Each batch is copied into its own array before its range is removed, so the
                    // background work item does not see later changes to the list.
                    var batch = Que.GetRange(0, 10).ToArray();
                    ThreadPool.QueueUserWorkItem(_ => PostAnonAnalytics(batch));
                    Que.RemoveRange(0, 10);
                }

                var postingQue = Que.ToArray();

                // Because events are removed under the lock, each one is handed to exactly one
                // upload; the uploads are not awaited, and failed batches are not queued again.
                ThreadPool.QueueUserWorkItem(_ => PostAnonAnalytics(postingQue));
                Que.Clear();
            }
        }

        /// <summary>
        /// Send a json object containing metadata about this product and/or user
        /// Used to track usage analytics and finding bugs.
        /// </summary>
        /// <returns>Response string from the analytics service</returns>
        private static string PostAnonAnalytics(AnalyticsEvent[] evts_array)
        {
            if (!_log_This)
                if (UnoptimizedFrameworks.Contains(AnalyticsExtensions.ProjectRuntime))
                    _log_This = true;

            var wc = new WebClient();
            string analyticsEvents;

            try
            {
                analyticsEvents = evts_array.Serialize();

                NameValueCollection Req = new NameValueCollection
                {
                    {"events", analyticsEvents},
                };

                string EvtResultString;
                // The first attempt uses the current protocol settings; a WebException whose
                // message mentions the underlying connection sets _log_This for good and falls
                // through to the retry below, and any other failure returns null.
                if (_log_This == false)
                {
                    try
                    {
                        var firstResponse = wc.UploadValues(IronAnalyticsURI, Req);
                        EvtResultString = Encoding.Default.GetString(firstResponse);
                        return EvtResultString;
                    }
                    catch (WebException loggingEX)
                    {
                        if (loggingEX.Message.Contains("underlying connection"))
                        {
                            _log_This = true;
                        }
                        else
                        {
                            EvtResultString = null;
                            return EvtResultString;
                        }
                    }
                    catch
                    {
                        EvtResultString = null;
                        return EvtResultString;
                    }
                }
                if (!_log_This)
                    return null;

                // The retry ORs extra SecurityProtocolType flags into the process-wide setting for
                // this one upload, and the finally restores the saved value; other requests made
                // meanwhile see the widened setting.
                var originalSecurityProtocol = (int)ServicePointManager.SecurityProtocol;
                try
                {
                    ServicePointManager.SecurityProtocol =
                        (SecurityProtocolType)(0xc0 | 0x300 | 0xc00) | (SecurityProtocolType)originalSecurityProtocol;

                    var responseArray = wc.UploadValues(IronAnalyticsURI, Req);
                    EvtResultString = Encoding.Default.GetString(responseArray);
                }
                catch (Exception)
                {
                    EvtResultString = null;
                }
                finally
                {
                    ServicePointManager.SecurityProtocol = (SecurityProtocolType)originalSecurityProtocol;
                }
                return EvtResultString;
            }
            finally
            {
                // The WebClient is disposed on every path, including the early returns.
                wc?.Dispose();
            }
        }

        public static void OnDotnetProcessCrash(Exception ProcessException)
        {
            // Optional reporting of exceptions
            try
            {
                // Thread aborts are not reported as crashes.
                if (ProcessException.ToString().Contains("System.Threading.ThreadAbortException"))
                    return;

                // Uses the library and assembly of the most recently created event; if none was
                // created, the initial library name is used and PostException replaces the null
                // assembly with its own calling assembly.
                PostException(_libraryEnvocationPoint, ProcessException, null, true, 1, _calling_Assembly);
            }
            catch
            {
                // Supress All expceptions
            }
        }

        /// <summary>
        /// Send a Known Exception and metadata for error logging
        /// </summary>
        public static void PostException(string library, Exception exception, string contextInformation = null, bool sendNow = true, int value = 1, Assembly assemblyToAnalyze = null)
        {
            try
            {
                if (assemblyToAnalyze == null)
                    assemblyToAnalyze = Assembly.GetCallingAssembly();

                string excdesc = exception.ToString();
                // Any context is followed by three line breaks and then the full exception text,
                // and the result becomes the event label.
                if (!string.IsNullOrWhiteSpace(contextInformation))
                    contextInformation = contextInformation + Environment.NewLine + Environment.NewLine + Environment.NewLine;

                string message = contextInformation + excdesc;
                // The action is named after the exception's full type name and queued
                // cumulatively, so a repeat with the same type, context and text only raises the
                // value of the queued event.
                QueEvent(CreateAnaliticsEvent(library, $"Exception.{exception.GetType().FullName}", null, message, assemblyToAnalyze), cumulative: true);

                if (sendNow)
                    PostCustomAnalytics();
            }
            catch (Exception problemPostingException)
            {
                Logger.Log("Failed to Post Analytics on Exception", problemPostingException, ConsoleColor.Red);
            }
        }

        /// <summary>
        /// Sends whatever is left in the queue when disposed or finalized
        /// </summary>
        private sealed class QueFlusher : IDisposable
        {
            /// <summary>
            /// Exceptions are swallowed here because an exception escaping a finalizer would
            /// terminate the process.
            /// </summary>
            ~QueFlusher()
            {
                try
                {
                    PostCustomAnalytics();
                }
                catch
                {
                    // ignored
                }
            }

            /// <summary>
            /// Dispose flushes in the same way; finalization is not suppressed, so a disposed
            /// instance flushes again when finalized, and on an empty queue that flush returns at
            /// once.
            /// </summary>
            public void Dispose()
            {
                try
                {
                    PostCustomAnalytics();
                }
                catch
                {
                    // ignored
                }
            }
        }

        #endregion Private Methods

        #endregion CSV Analytics
    }
}
