namespace IronXL.Extensions {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal static class BuildStamp {
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly System.DateTime BuildDate = System.DateTime.ParseExact(yexryt.qobowp(205517), yexryt.qobowp(205510), System.Globalization.CultureInfo.InvariantCulture);
    }

    internal sealed class SilentException : Exception {

        public static void Raise(string message) {
            throw new SilentException(message);
        }

        public SilentException() {
        }

        public SilentException(string message) : 
                base(message) {
        }

        public byte[] RawData {
            get {
                return null;
            }
        }

        public override string StackTrace {
            get {
                return base.Message;
            }
        }

        public string Details {
            get {
                return base.Message;
            }
        }
    }

    internal static partial class Log {

        private static readonly List<Action<string>> listeners;
        private static bool fileLogEnabled;
        private static readonly string sessionName;
        private static string logFilePath;
        public static bool DebugEnabled;
        public static bool ConsoleEnabled;
        private static readonly ShutdownLogger shutdownLogger;

        public static event Action<string> MessageLogged {
            add {
                lock (listeners) {
                    listeners.Add(value);
                }
            }
            remove {
                lock (listeners) {
                    listeners.Remove(value);
                }
            }
        }

        public static void ClearLogs(string path) {
            try {
                lock (typeof(Log)) {
                    if (File.Exists(path)) {
                        File.Delete(path);
                    } else if (Directory.Exists(path)) {
                        DirectoryInfo directory = new DirectoryInfo(path);
                        foreach (FileInfo file in directory.EnumerateFiles(yexryt.qobowp(205531))) {
                            try {
                                file.Delete();
                            } catch {
                            }
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        public static void EnableFileLog(string filePrefix, string location) {
            try {
                lock (typeof(Log)) {
                    fileLogEnabled = true;
                    if (!File.Exists(location) && !Path.GetFileName(location).Contains((char)yexryu.qobowp(44))) {
                        Directory.CreateDirectory(location);
                        logFilePath = Path.Combine(location, string.Concat(filePrefix, yexryt.qobowp(205551), ToSafeFileName(sessionName), yexryt.qobowp(205541)));
                    } else {
                        if (!File.Exists(location)) {
                            Directory.CreateDirectory(Path.GetDirectoryName(location));
                        }
                        logFilePath = location;
                    }
                    AppendToFile(yexryt.qobowp(205536));
                }
            } catch (Exception) {
            }
        }

        public static void DisableFileLog() {
            fileLogEnabled = false;
        }

        public static void Write(Exception exception, ConsoleColor color = ConsoleColor.DarkRed) {
            string text = exception?.ToString() ?? yexryt.qobowp(205474);
            Write(text, (ConsoleColor)yexryu.qobowp(9));
        }

        public static void Write(string message, Exception exception, ConsoleColor color = ConsoleColor.DarkRed) {
            Write(message, (ConsoleColor)yexryu.qobowp(9));
            Write(exception, (ConsoleColor)yexryu.qobowp(5));
        }

        public static Exception Logged(this Exception exception) {
            Write(exception, (ConsoleColor)yexryu.qobowp(5));
            return exception;
        }

        private static void AppendToFile(string message) {
            if (!fileLogEnabled) {
                return;
            }
            lock (typeof(Log)) {
                try {
                    File.AppendAllText(logFilePath, string.Format(yexryt.qobowp(205499), DateTime.Now, message, Environment.NewLine));
                } catch (Exception) {
                }
            }
        }

        private static void WriteToConsole(string message, ConsoleColor color = ConsoleColor.DarkYellow) {
            if (!ConsoleEnabled) {
                return;
            }
            lock (typeof(Log)) {
                ConsoleColor previousColor = Console.ForegroundColor;
                try {
                    Console.ForegroundColor = color;
                    Console.WriteLine(message);
                } catch (Exception) {
                } finally {
                    Console.ForegroundColor = previousColor;
                }
            }
        }

        private static void WriteToDebug(string message) {
        }

        private static void NotifyListeners(string message) {
            lock (listeners) {
                foreach (Action<string> listener in listeners) {
                    try {
                        listener(message);
                    } catch (Exception) {
                    }
                }
            }
        }

        private static string ToSafeFileName(string name) {
            string invalidChars = string.Concat(new string(Path.GetInvalidFileNameChars()), new string(Path.GetInvalidPathChars()));
            name = name.Replace((char)yexryu.qobowp(344), (char)yexryu.qobowp(11));
            foreach (char invalidChar in invalidChars) {
                name = name.Replace(invalidChar.ToString(), yexryt.qobowp(205402));
                name = name.Replace(yexryt.qobowp(205396), yexryt.qobowp(205402));
            }
            return name;
        }

        private sealed class ShutdownLogger {

            ~ShutdownLogger() {
                Log.AppendToFile(yexryt.qobowp(205393));
            }
        }
    }
}
