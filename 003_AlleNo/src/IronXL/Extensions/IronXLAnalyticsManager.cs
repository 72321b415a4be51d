/*
 * Collects usage and exception events in a shared in-memory list, throttles or merges some of
 * them, and posts them in batches to a statistics endpoint. The public logging methods build
 * events with GetAnalyticsEvent and queue them through AddEvent. Flush then splits the list into
 * batches, and Send posts each batch on a thread-pool thread. A timer started by the static
 * constructor flushes at intervals, and process exit or an unhandled exception persists unsent
 * events to a JSON file. Setting AnalyticsCacheDirectory reloads that file and flushes it; until
 * it is set, throttled logging and Save do nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using IronSoftware.Analytics.Events;

namespace IronXL.Extensions
{
    /// <summary>
    /// Internal analytics utilities.
    /// </summary>
    internal static class IronXLAnalyticsManager
    {
        private const string EventsEndpoint = "https://stats.example/app/anonymous-stats";
        /// <summary>
        /// Name of the file inside _SavePath that Save writes unsent events to and
        /// LoadAndSendAnyCachedEvents reads back and then deletes.
        /// </summary>
        private const string _PersistedFile = "AnalyticsEvents.json";
        private static string _SavePath;
        /// <summary>
        /// Shared queue of unsent events; every method that changes it locks on the list itself.
        /// </summary>
        internal static List<AnalyticsEvent> _LocalCache = new List<AnalyticsEvent>();
        static private Timer _SendLocalCacheTimer;
        /// <summary>
        /// Kept in a static field so that its finalizer runs one last Flush when the object is
        /// finalized.
        /// </summary>
        static readonly Finalizeme _Finaliser = new Finalizeme();
        /// <summary>
        /// Library name and assembly from the most recent GetAnalyticsEvent call, reused by the
        /// one-argument LogException.
        /// </summary>
        static string _Library = "IronXL";
        static Assembly _Assembly;
        /// <summary>
        /// Runtime identifiers for which Send skips the plain upload and goes straight to the TLS
        /// 1.2 attempt.
        /// </summary>
        static readonly HashSet<string> AmbiguousFrameworks = new HashSet<string>(){ "Mono", "Xamarin Android", "Xamarin iOS", "Xamarin Mac" };

        public static string AnalyticsCacheDirectory
        {
            get => _SavePath; set
            {
                // The path is stored before loading so that LoadAndSendAnyCachedEvents reads from
                // the new directory.
                _SavePath = value;
                LoadAndSendAnyCachedEvents();
            }
        }

        static IronXLAnalyticsManager()
        {
            // First flush runs one minute after the class is initialised, then every twenty
            // minutes.
            _SendLocalCacheTimer =
                new Timer(e => { Flush(); }, new AutoResetEvent(false), TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(20));

            try
            {
                // On exit, events are written to disk rather than posted, so they can be sent when
                // a later process sets the cache directory.
                AppDomain.CurrentDomain.ProcessExit += (hx, hw) => { try { Save(); } catch {} };
                AppDomain.CurrentDomain.UnhandledException += delegate (object hx, UnhandledExceptionEventArgs hw)
                {
                    try
                    {
                        LogException((Exception)hw.ExceptionObject);
                        Save();
                    }
                    catch
                    {
                    }
                };
            }
            catch
            {
            }
        }
        /// <summary>
        /// With priority set, an event matching an existing entry on action, category and label is
        /// folded into it by adding its value; otherwise, or when nothing matches, it is appended.
        /// </summary>
        internal static void AddEvent(AnalyticsEvent e, bool priority = false)
        {
            lock (_LocalCache)
            {
                if (priority)
                {
                    // gather events if possible
                    try
                    {
                        foreach (var existing in _LocalCache)
                        {
                            if (existing.action == e.action && existing.category == e.category && existing.label == e.label)
                            {
                                // Returning here skips the Add below, so a merged event never
                                // appears twice.
                                existing.value += e.value; return;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                _LocalCache.Add(e);
            }
        }
        /// <summary>
        /// Logs the event at most once per dailyTTL, using a marker file in the cache directory
        /// whose last-write time records when it was last logged.
        /// </summary>
        public static void LogEventToUsageStatistics(string lib, string action, TimeSpan dailyTTL, bool forcePost = true, Assembly assembly = null)
        {
            try
            {
                if (assembly == null)
                {
                    assembly = Assembly.GetCallingAssembly();
                }
                if (AnalyticsCacheDirectory == null)
                {
                    ConsoleLogger.colorLoggerStatic("Analytics Cache Directory Not Set.", ConsoleColor.White);
                    return;
                }
                if (!Directory.Exists(AnalyticsCacheDirectory))
                {
                    Directory.CreateDirectory(AnalyticsCacheDirectory);
                }
                var word = lib + "_" + action;
                var hash = Utilities.GetUsefulHash(word);
                // The marker name is the hash of "lib_action" in hexadecimal, for example a hash
                // of 255 gives "FF.txt".
                var usageFilePath = Path.Combine(AnalyticsCacheDirectory, hash.ToString("X") + ".txt");

                DateTime fileLastUsed = DateTime.UtcNow;
                string fileContents = fileLastUsed.ToString("o");
                if (File.Exists(usageFilePath))
                {
                    fileLastUsed = File.GetLastWriteTimeUtc(usageFilePath);
                    // A marker written within the TTL means the event was already logged; with a
                    // one-day TTL and a marker written ten hours ago, the method returns here.
                    if (fileLastUsed.Add(dailyTTL) >= DateTime.UtcNow)
                    {
                        return;
                    }
                }
                File.WriteAllText(usageFilePath, fileContents);
                if (File.Exists(usageFilePath))
                {
                    fileLastUsed = File.GetLastWriteTimeUtc(usageFilePath);
                    // The event is logged only if the marker's write time is under a second old,
                    // meaning the write above took effect. These arguments match the
                    // four-parameter overload, so this call queues the event instead of recursing.
                    if (fileLastUsed.Add(TimeSpan.FromSeconds(1)) > DateTime.UtcNow)
                    {
                        LogEventToUsageStatistics(lib, action, forcePost, assembly);
                    }
                }
            }
            catch (Exception ex)
            {
                ConsoleLogger.colorLoggerStatic("Failed to log usage statistics.", ex, ConsoleColor.Red);
            }
        }
        /// <summary>
        /// Queues one unmerged event and, when forcePost is true, flushes the entire cache, not
        /// just this event.
        /// </summary>
        public static void LogEventToUsageStatistics(string lib, string action, bool forcePost = true, Assembly assembly = null)
        {
            try
            {
                if (assembly == null)
                {
                    assembly = Assembly.GetCallingAssembly();
                }
                AddEvent(GetAnalyticsEvent(lib, action, null, null, assembly, 1), false);
                if (forcePost)
                {
                    Flush();
                }
            }
            catch (Exception ex)
            {
                ConsoleLogger.colorLoggerStatic("Failed to log usage statistics.", ex, ConsoleColor.Red);
            }
        }
        /// <summary>
        /// Counts calls at most once per day: a marker file holds a running total, and each day
        /// that passes it is incremented and reported.
        /// </summary>
        public static void LogCallCountToUsageStatistics(string lib, bool forcePost = true, Assembly assembly = null)
        {
            string action = "Count";
            if (assembly == null)
            {
                assembly = Assembly.GetCallingAssembly();
            }
            if (AnalyticsCacheDirectory == null)
            {
                ConsoleLogger.colorLoggerStatic("Analytics Cache Directory Not Set.", ConsoleColor.White);
                return;
            }
            if (!Directory.Exists(AnalyticsCacheDirectory))
            {
                Directory.CreateDirectory(AnalyticsCacheDirectory);
            }
            string prefix = "CountTracker";
            var hash = Utilities.GetUsefulHash(lib + "_" + action);
            var fileName = prefix + hash.ToString("X");
            var countPath = Path.Combine(AnalyticsCacheDirectory, fileName + ".txt");
            // The one-day window is fixed here, unlike the caller-supplied TTL of the other
            // overload.
            TimeSpan dailyTTL = TimeSpan.FromDays(1);
            int totalCount = 1;
            DateTime countFileLastUsed;
            if (File.Exists(countPath))
            {
                countFileLastUsed = File.GetLastWriteTimeUtc(countPath);
                if (countFileLastUsed.Add(dailyTTL) >= DateTime.UtcNow)
                {
                    return;
                }
            }
            if (File.Exists(countPath))
            {
                try
                {
                    // Unreadable contents leave totalCount at 1, so the count restarts.
                    totalCount = int.Parse(File.ReadAllText(countPath)) + 1;
                }
                catch
                {
                }
            }
            File.WriteAllText(countPath, totalCount.ToString());
            // The plain "Count" event is queued whether or not the marker write is confirmed
            // below.
            LogEventToUsageStatistics(lib, action, false, assembly);
            if (File.Exists(countPath))
            {
                countFileLastUsed = File.GetLastWriteTimeUtc(countPath);
                if (countFileLastUsed.Add(TimeSpan.FromSeconds(1)) > DateTime.UtcNow)
                {
                    TimeSpan span = DateTime.UtcNow - File.GetCreationTimeUtc(countPath);
                    // Days since the marker file was created, rounded up; created 36 hours ago
                    // gives ceil(1.5) = 2.
                    var countOverPeriod = (int)Math.Ceiling(span.TotalMilliseconds / dailyTTL.TotalMilliseconds);
                    LogEventToUsageStatistics(lib, string.Format("Exceeded Count: '{0}'", countOverPeriod), false, assembly);
                    LogEventToUsageStatistics(lib, string.Format("Count: '{0}'", totalCount), false, assembly);
                }
            }
            if (forcePost)
            {
                Flush();
            }
        }
        internal static AnalyticsEvent GetAnalyticsEvent(string lib, string action, string category, string label, Assembly asm, int v = 1)
        {
            // These statics are overwritten on every call, so the one-argument LogException
            // reports under whichever library logged last.
            _Library = lib;
            _Assembly = asm;
           // The fields other than library, action, category, label and assembly version come from
           // Utilities properties.
           return new AnalyticsEvent
            {
                library = lib,
                type = "IronXL",
                reason = "LOGGING " + lib + " USAGE STATS",
                action = action,
                category = category,
                label = label,
                source = Utilities.SourceHashString,
                os = Utilities.OSHashString,
                build = Utilities.BuildString,
                runtime = Utilities.RuntimeIdentifierString,
                assembly_version = Utilities.GetAssemblyVersionString(asm),
                use_case = Utilities.UseCaseString,
                process = Utilities.ProcessIdentifierString,
                token = Utilities.Token,
                lang = Utilities.LanguageVersionString,
                app = Utilities.FirstUsefulStackFrame,
                value = 1
            };
        }
        /// <summary>
        /// Only exceptions whose text contains the remote-server error message are forwarded. They
        /// use the library and assembly stored by the last GetAnalyticsEvent call and are posted at
        /// once.
        /// </summary>
        public static void LogException(Exception Exception)
        {
            try
            {
                if (!Exception.ToString().Contains("The remote server returned an error"))
                {
                    return;
                }
                LogException(_Library, Exception, null, true, 1, _Assembly);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds an event whose action names the exception type and whose label carries text taken
        /// from the exception or the label. It is queued with priority so that repeats merge.
        /// </summary>
        public static void LogException(string lib, Exception Exception, string label = null, bool forcePost = true, int v = 1, Assembly _assembly = null)
        {
            try
            {
                if (_assembly == null)
                {
                    _assembly = Assembly.GetCallingAssembly();
                }
                string text = Exception.ToString();
                if (!string.IsNullOrWhiteSpace(label))
                {
                    text = label + Environment.NewLine + Environment.NewLine + Environment.NewLine;
                }
                AddEvent(GetAnalyticsEvent(lib, "Exception: " + Exception.GetType().FullName, null, text, _assembly, v), true);
                if (forcePost)
                {
                    Flush();
                }
            }
            catch (Exception ex)
            {
                ConsoleLogger.colorLoggerStatic("Failed to log exception.", ex, ConsoleColor.Red);
            }
        }

        public static void LoadAndSendAnyCachedEvents()
        {
            try
            {
                var read = Path.Combine(_SavePath, _PersistedFile);
                if (_SavePath == null)
                {
                    return ;
                }
                if (!File.Exists(read))
                {
                    return;
                }
                // Events saved by an earlier Save are appended to whatever is already queued.
                var priorEvents = File.ReadAllText(read).FromJson<List<AnalyticsEvent>>();

                lock (_LocalCache)
                {
                    _LocalCache.AddRange(priorEvents);
                }
                // Deleting the file after its events are in memory stops the same events from
                // being loaded again on a later call; any failure here is ignored.
                File.Delete(read);
                Flush();
            }
            catch { }
        }
        /// <summary>
        /// Writes the whole queue as one JSON file, replacing any earlier file, and then empties
        /// the queue.
        /// </summary>
        public static void Save()
        {
            if (_LocalCache.Count == 0)
            {
                return;
            }
            if (_SavePath == null)
            {
                return;
            }
            try
            {
                lock (_LocalCache)
                {
                    string data = _LocalCache.AsString();
                    if (!Directory.Exists(_SavePath))
                    {
                        Directory.CreateDirectory(_SavePath);
                    }
                    File.WriteAllText(Path.Combine(_SavePath, _PersistedFile), data);
                    // Clearing under the same lock as the write ensures events written to disk are
                    // not also left for Flush to post.
                    _LocalCache.Clear();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Hands the queue to Send in batches of up to nine events, each on a thread-pool thread,
        /// then empties the queue.
        /// </summary>
        public static void Flush()
        {
            if (_LocalCache.Count == 0)
            {
                return;
            }
            lock (_LocalCache)
            {
                AnalyticsEvent[] mainE;
                // Twenty events give batches of 9 and 9 from the loop, then the final 2; exactly
                // nine stays in the queue for the final send.
                while (_LocalCache.Count > 9)
                {
                    // The batch is copied to an array before RemoveRange, so the queued work item
                    // keeps its own events.
                    var range = _LocalCache.GetRange(0, 9).ToArray();

                    ThreadPool.QueueUserWorkItem((state) => { Send(range); });
                    _LocalCache.RemoveRange(0, 9);
                }
                mainE = _LocalCache.ToArray();
                ThreadPool.QueueUserWorkItem((state) => { Send(mainE); });
                _LocalCache.Clear();
            }
        }

        /// <summary>
        /// Flushes from both Dispose and its finalizer, swallowing any error so neither can throw.
        /// </summary>
        private sealed class Finalizeme : IDisposable
        {
            ~Finalizeme()
            {
                try
                {
                    Flush();
                }
                catch
                {
                }
            }

            public void Dispose()
            {
                try
                {
                    Flush();
                }
                catch { }
            }
        }
        static bool CacheOversizedReports = false;

        /// <summary>
        /// Send a batch of analytics events. 
        /// </summary>
        static string Send(AnalyticsEvent[] events)
        {
            // Once set, the flag stays true for the rest of the process, so every later send uses
            // the TLS 1.2 attempt.
            if (!CacheOversizedReports)
            {
                if (AmbiguousFrameworks.Contains(Utilities.RuntimeIdentifierString))
                {
                    CacheOversizedReports = true;
                }
            }
            var webClient = new WebClient();
            try
            {
                var EventsString = events.AsString();

                string response = null;
                // The batch is posted as a single form field named "events" holding the serialized
                // array.
                NameValueCollection postData =
                    new NameValueCollection()
                    {
                                            { nameof(events), EventsString }
                    };
                if (!CacheOversizedReports)
                {
                    try
                    {
                        // The response body is decoded with the default encoding and returned; any
                        // failure returns null.
                        byte[] x = webClient.UploadValues(EventsEndpoint, postData);
                        response = System.Text.Encoding.Default.GetString(x);
                        return response;
                    }
                    catch (WebException ex)
                    {
                        // Only a server error response switches to the TLS 1.2 attempt below, and
                        // this batch is retried there at once; other failures give up on the
                        // batch.
                        if (ex.Message.Contains("The remote server returned an error"))
                        {
                            CacheOversizedReports = true;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    catch
                    {
                        return null;
                    }
                }

                if (CacheOversizedReports)
                {
                    var s = (int)ServicePointManager.SecurityProtocol;
                    try
                    {
                        // TLS 1.2 is added to the process-wide protocol flags for this upload, and
                        // the finally block restores the earlier value whether or not the upload
                        // fails.
                        ServicePointManager.SecurityProtocol = (SecurityProtocolType)((int)SecurityProtocolType.Tls12 | s);
                        byte[] x = webClient.UploadValues(EventsEndpoint, postData);
                        response = System.Text.Encoding.Default.GetString(x);
                    }
                    catch (Exception)
                    {
                        response = null;
                    }
                    finally
                    {
                        ServicePointManager.SecurityProtocol = (SecurityProtocolType)s;
                    }
                    return response;
                }
                return null;
            }
            finally
            {
                if (webClient != null)
                {
                    // The client is disposed on every path, including the early returns above.
                    webClient.Dispose();
                }
            }
        }
    }
}
