/*
 * Sends each message to several outputs: a log file, debug and trace hooks, subscribed listeners
 * and the console. Each Log call runs them in that fixed order. The file and console outputs only
 * write when their flag is set in Targets, while listeners are called every time. The first Log
 * call prepends one header line. File, console and directory work lock on the Logger type, and the
 * listener list is locked on itself, so concurrent callers do not interleave writes.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace IronXL.Extensions
{
    /// <exclude />
    internal static class Logger
    {
        #region static
        /// <exclude />
        [Flags]
        public enum LogTargets : int
        {
            /// <exclude />
            None = 0,
            /// <exclude />
            Debug = 1,
            /// <exclude />
            Trace = 2,
            /// <exclude />
            Console = 4,
            /// <exclude />
            File = 8,
            /// <exclude />
            All = 15,
        }

        /// <summary>
        /// Set once the log file's parent directory has been created; only the static constructor
        /// sets it back to false.
        /// </summary>
        private static bool directoryReady;
        /// <summary>
        /// True until the first Log call has written the header line.
        /// </summary>
        private static bool headerPending;
        private static string logFilePath = hkocxb.eudxrw("", 57577);

        /// <exclude />
        public static string LogFilePath
        {
            get
            {
                return logFilePath;
            }
            set
            {
                // Once a file write has run, a new path does not get its directory created,
                // because directoryReady is already true.
                logFilePath = value;
            }
        }
        /// <summary>
        /// Defaults to None, so nothing reaches the file or console until a caller sets flags.
        /// </summary>
        private static LogTargets targets = LogTargets.None;

        /// <exclude />
        public static LogTargets Targets
        {
            get
            {
                return targets;
            }
            set
            {
                targets = value;
            }
        }
        /// <summary>
        /// This list also serves as the lock object for adding, removing and invoking listeners.
        /// </summary>
        private static readonly List<Action<string>> listeners = new List<Action<string>>();
        /// <summary>
        /// Held only so that its finalizer runs and writes a closing line to the log file.
        /// </summary>
        private static readonly ShutdownNotifier shutdownNotifier = new ShutdownNotifier();

        /// <exclude />
        public static event Action<string> MessageLogged
        {
            add
            {
                lock (listeners)
                {
                    listeners.Add(value);
                }
            }
            remove
            {
                lock (listeners)
                {
                    listeners.Remove(value);
                }
            }
        }

        /// <exclude />
        public static void ClearLogs()
        {
            // A file path is deleted outright; a directory path instead has its matching files
            // deleted one by one. A failure on one file is ignored so the rest are still tried,
            // and any other exception is swallowed.
            try
            {
                lock (typeof(Logger))
                {
                    if (File.Exists(LogFilePath))
                    {
                        File.Delete(LogFilePath);
                        return;
                    }
                    if (Directory.Exists(LogFilePath))
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(LogFilePath);
                        foreach (FileInfo fileInfo in directoryInfo.EnumerateFiles(hkocxb.eudxrw("", 59298)))
                        {
                            try
                            {
                                fileInfo.Delete();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private static void EnsureDirectory()
        {
            try
            {
                lock (typeof(Logger))
                {
                    if (directoryReady)
                    {
                        return;
                    }
                    string directory = Path.GetDirectoryName(LogFilePath);
                    // A bare file name such as "app.log" has an empty directory part, so nothing
                    // is created and the current directory is used.
                    if (!string.IsNullOrWhiteSpace(directory))
                    {
                        Directory.CreateDirectory(directory);
                    }
                    // Only reached when creation succeeds, so a failed attempt is retried on the
                    // next file write.
                    directoryReady = true;
                }
            }
            catch (Exception)
            {
            }
        }

        static Logger()
        {
            directoryReady = false;
            headerPending = true;
        }

        /// <exclude />
        public static void Log(string message, ConsoleColor color = ConsoleColor.DarkYellow)
        {
            if (headerPending)
            {
                // Cleared before the recursive Log call so that call skips this branch and writes
                // the header instead of looping.
                headerPending = false;
                hknzyx info = hknzyy.tlvyvx();
                Log(string.Format(hkocxb.eudxrw("", 62404), info.Name, info.nhbdmc, Path.GetFullPath(LogFilePath)), (ConsoleColor)hkocwy.eudxrm(8));
            }
            // Outputs run in this fixed order, so listeners see a message after the file and
            // before the console.
            WriteFile(message);
            WriteDebug(message);
            WriteTrace(message);
            RaiseMessageLogged(message);
            WriteConsole(message, color);
        }
        #region global::System.Object
        /// <exclude />
        private sealed class ShutdownNotifier
        {
            /// <summary>
            /// Runs when the instance is finalized, which writes a last line through the usual
            /// file-flag check.
            /// </summary>
            ~ShutdownNotifier()
            {
                WriteFile(hkocxb.eudxrw("", 58334));
            }
        }
        #endregion
        /// <exclude />
        public static void LogException(Exception exception, ConsoleColor color = ConsoleColor.DarkRed)
        {
            Exception ex = exception;
            // A null exception is logged as fixed text instead of throwing.
            string text = (ex == null) ? null : exception.ToString();
            if (text == null)
            {
                text = hkocxb.eudxrw("", 60270);
            }
            Log(text, (ConsoleColor)hkocwy.eudxrm(8));
        }

        /// <exclude />
        public static void LogError(string message, Exception exception, ConsoleColor color = ConsoleColor.DarkRed)
        {
            // The plain message is logged first, so it comes just before the exception text.
            Log(message, (ConsoleColor)hkocwy.eudxrm(8));
            LogException(exception, (ConsoleColor)hkocwy.eudxrm(5));
        }

        /// <exclude />
        public static Exception LogAndReturn(this Exception exception)
        {
            LogException(exception, (ConsoleColor)hkocwy.eudxrm(5));
            // Returning the same exception lets callers write "throw ex.LogAndReturn();" to log
            // and rethrow in one statement.
            return exception;
        }

        private static void WriteTrace(string message)
        {
        }

        private static void WriteFile(string message)
        {
            if (!Targets.HasFlag((LogTargets)hkocwy.eudxrm(11)))
            {
                return;
            }
            EnsureDirectory();
            lock (typeof(Logger))
            {
                try
                {
                    // AppendAllText creates the file if it is missing; each entry is formatted
                    // from the current local time, the message and a newline.
                    File.AppendAllText(LogFilePath, string.Format(hkocxb.eudxrw("", 62257), DateTime.Now, message, Environment.NewLine));
                }
                catch (Exception)
                {
                }
            }
        }

        private static void WriteConsole(string message, ConsoleColor color = ConsoleColor.DarkYellow)
        {
            if (!Targets.HasFlag((LogTargets)hkocwy.eudxrm(3)))
            {
                return;
            }
            lock (typeof(Logger))
            {
                // The previous colour is saved so the finally block restores it even if writing
                // fails.
                ConsoleColor previous = Console.ForegroundColor;
                try
                {
                    Console.ForegroundColor = color;
                    Console.WriteLine(message);
                }
                catch (Exception)
                {
                }
                finally
                {
                    Console.ForegroundColor = previous;
                }
            }
        }

        private static void WriteDebug(string message)
        {
        }

        private static void RaiseMessageLogged(string message)
        {
            lock (listeners)
            {
                // Listeners are called in the order they subscribed, and the lock stays held while
                // they run.
                foreach (Action<string> listener in listeners)
                {
                    try
                    {
                        // An exception from one listener is swallowed so the others still receive
                        // the message.
                        listener(message);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private static string SanitizeFileName(string name)
        {
            string invalid = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            name = name.Replace((char)hkocwy.eudxrm(118), (char)hkocwy.eudxrm(10));
            foreach (char c in invalid)
            {
                name = name.Replace(hkocxb.eudxrw("", 62071), hkocxb.eudxrw("", 57746));
                name = name.Replace(c.ToString(), hkocxb.eudxrw("", 57746));
            }
            return name;
        }
        #endregion
    }
}
