/*
 * Records calls to methods in one shared in-memory record, keyed by assembly, type and method
 * name, and GetCount reads a value back per key. The record also carries a license key. Initialize
 * sets that key and starts a timer. On each tick the record is saved to a local JSON file, and an
 * upload that posts the file's contents over HTTP is started without being awaited. Every file
 * access and every change to currentRecord goes through syncRoot. Once the file reaches the size
 * limit, saves go to a numbered sibling file, and records from a failed upload are written back
 * through SaveRecords.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using IronSoftware;

namespace AlleNo.Extensions
{
    internal static class UsageTracker
    {
        private static readonly string uploadUrl;

        /// <summary>
        /// Serializes the tracking calls, the timer callback and the upload against the same record
        /// and file.
        /// </summary>
        private static readonly object syncRoot;

        private static readonly tarhmq currentRecord;

        /// <summary>
        /// Null until StartTimer runs, and null again after StopTimer.
        /// </summary>
        private static Timer uploadTimer;

        /// <summary>
        /// Held in milliseconds, the unit the System.Threading.Timer constructor and Change take.
        /// </summary>
        private static int uploadPeriod;

        /// <summary>
        /// Limit in bytes that SaveRecords compares against the current log file length.
        /// </summary>
        private static long maxFileSize;

        private static TimeSpan uploadTimeout;

        private static readonly string logFilePath;

        public static string LicenseKey
        {
            get
            {
                return currentRecord.LicenseKey;
            }
            set
            {
                currentRecord.LicenseKey = value;
            }
        }

        public static decimal MaxFileSizeMegabytes
        {
            get
            {
                // Converts bytes back by dividing twice by the same factor the setter multiplies
                // by.
                return (decimal)(maxFileSize / tarhnv.ewqdju(1065) / tarhnv.ewqdju(1065));
            }
            set
            {
                Logger.Log(tarhnu.ewqdjr(12749) + string.Format(tarhnu.ewqdjr(12557), value), (ConsoleColor)tarhnv.ewqdju(4));
                maxFileSize = (long)(value * tarhnv.ewqdju(1065) * tarhnv.ewqdju(1065));
            }
        }

        public static TimeSpan UploadTimeout
        {
            get
            {
                return uploadTimeout;
            }
            set
            {
                Logger.Log(tarhnu.ewqdjr(12566) + string.Format(tarhnu.ewqdjr(12613), value.Seconds), (ConsoleColor)tarhnv.ewqdju(4));
                uploadTimeout = value;
            }
        }

        public static decimal UploadInterval
        {
            get
            {
                return (decimal)(uploadPeriod / tarhnv.ewqdju(1066));
            }
            set
            {
                Logger.Log(tarhnu.ewqdjr(12449) + string.Format(tarhnu.ewqdjr(12447), value), (ConsoleColor)tarhnv.ewqdju(4));
                // A running timer is rescheduled at once, with the new period used for both its
                // next due time and its repeat interval. A stopped timer picks up the period on
                // the next StartTimer.
                uploadPeriod = (int)(value * tarhnv.ewqdju(1066));
                if (uploadTimer != null)
                {
                    uploadTimer.Change(uploadPeriod, uploadPeriod);
                }
            }
        }

        public static string LogFilePath => logFilePath;

        public static void Initialize(string licenseKey, tarhlw uploadEvent)
        {
            // The key is set before the timer starts, so the first saved record already carries
            // it.
            LicenseKey = licenseKey;
            Logger.Log(string.Concat(
                tarhnu.ewqdjr(12530),
                string.Format(tarhnu.ewqdjr(12347), UploadInterval),
                string.Format(tarhnu.ewqdjr(12387), MaxFileSizeMegabytes),
                string.Format(tarhnu.ewqdjr(12364), UploadTimeout.Seconds),
                tarhnu.ewqdjr(13233)), (ConsoleColor)tarhnv.ewqdju(4));
            StartTimer();
        }

        public static void StartTimer()
        {
            // Repeated calls never create a second timer. The first tick comes one full period
            // after the start.
            if (uploadTimer == null)
            {
                uploadTimer = new Timer(OnTimer, null, uploadPeriod, uploadPeriod);
            }
        }

        public static void StopTimer()
        {
            if (uploadTimer != null)
            {
                // Setting the field to null after disposing lets StartTimer create a fresh timer
                // later.
                uploadTimer.Dispose();
                uploadTimer = null;
            }
        }

        public static void TrackMethod(MethodBase method)
        {
            string text = GetMethodKey(method);
            lock (syncRoot)
            {
                currentRecord.lwnwbs(text);
            }
        }

        public static int GetCount(string key)
        {
            lock (syncRoot)
            {
                return currentRecord.lwnwbt(key);
            }
        }

        private static string GetMethodKey(MethodBase method)
        {
            // Joining assembly, type and method names keeps same-named methods in different types
            // or assemblies under separate keys.
            return method.DeclaringType.Assembly.GetName().Name + tarhnu.ewqdjr(13094) + method.DeclaringType.Name + tarhnu.ewqdjr(13094) + method.Name;
        }

        private static void OnTimer(object state)
        {
            Logger.Log(tarhnu.ewqdjr(13057), (ConsoleColor)tarhnv.ewqdju(4));
            // The save runs before the upload so the file read by UploadAsync already holds this
            // tick's record. UploadAsync catches its own exceptions, so the discarded task does
            // not surface errors.
            SaveRecords(new List<tarhmq> { currentRecord });
            _ = UploadAsync();
        }

        private static void SaveRecords(List<tarhmq> records)
        {
            if (records == null)
            {
                return;
            }
            try
            {
                lock (syncRoot)
                {
                    // Records are appended while the file is under maxFileSize. Otherwise they go
                    // to a new numbered file and the full one is left untouched.
                    if (File.Exists(LogFilePath))
                    {
                        FileInfo fileInfo = new FileInfo(LogFilePath);
                        if (fileInfo.Length < maxFileSize)
                        {
                            AppendRecords(LogFilePath, records);
                        }
                        else
                        {
                            string text = GetNextFreePath(LogFilePath);
                            WriteRecords(text, records);
                        }
                    }
                    else
                    {
                        WriteRecords(LogFilePath, records);
                    }
                    // Only the live currentRecord reaches lwnwbu. Records parsed back from failed
                    // uploads are separate objects and never match by reference. If writing threw,
                    // this step is skipped.
                    if (records.Exists(r => ReferenceEquals(r, currentRecord)))
                    {
                        currentRecord.lwnwbu();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(tarhnu.ewqdjr(12991) + ex.Message + tarhnu.ewqdjr(13050), (ConsoleColor)tarhnv.ewqdju(4));
            }
        }

        private static async Task UploadAsync()
        {
            string text = "";
            try
            {
                Logger.Log(tarhnu.ewqdjr(11411), (ConsoleColor)tarhnv.ewqdju(4));
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = UploadTimeout;
                    // Reading and overwriting under one lock keeps any save from landing between
                    // the two steps. Until the post succeeds, the records exist only in text.
                    lock (syncRoot)
                    {
                        text = File.ReadAllText(LogFilePath);
                        File.WriteAllText(LogFilePath, tarhnu.ewqdjr(11468));
                    }
                    HttpContent content = new StringContent(text, Encoding.UTF8, tarhnu.ewqdjr(11465));
                    HttpResponseMessage response = await client.PostAsync(uploadUrl, content);
                    Logger.Log(tarhnu.ewqdjr(11480) + string.Format(tarhnu.ewqdjr(11282), response.StatusCode), (ConsoleColor)tarhnv.ewqdju(4));
                    if (!response.IsSuccessStatusCode)
                    {
                        Logger.Log(tarhnu.ewqdjr(11290), (ConsoleColor)tarhnv.ewqdju(4));
                        // Records from a non-success response are saved again, so they join
                        // whatever was written after the file was cleared.
                        SaveRecords(tarhmq.lwnwbq(text));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(tarhnu.ewqdjr(12208) + ex.Message + tarhnu.ewqdjr(12235), (ConsoleColor)tarhnv.ewqdju(4));
                // Text is still empty when the read itself failed, and then there is nothing to
                // restore.
                if (!string.IsNullOrEmpty(text))
                {
                    SaveRecords(tarhmq.lwnwbq(text));
                }
            }
        }

        private static void WriteRecords(string path, List<tarhmq> records)
        {
            Logger.Log(tarhnu.ewqdjr(12822) + path + tarhnu.ewqdjr(12924), (ConsoleColor)tarhnv.ewqdju(4));
            // Overwrites any existing contents at path with a JSON array of the given records.
            string text = TableEntityBase<tarhmq>.ListToJson(records, false);
            File.WriteAllText(path, text);
        }

        private static void AppendRecords(string path, List<tarhmq> records)
        {
            Logger.Log(tarhnu.ewqdjr(12893) + path + tarhnu.ewqdjr(11670), (ConsoleColor)tarhnv.ewqdju(4));
            // Falls back to an empty list when ReadRecords returns null. The whole file is then
            // rewritten with the old records followed by the new ones.
            List<tarhmq> list = ReadRecords(path) ?? new List<tarhmq>();
            list.AddRange(records);
            string text = TableEntityBase<tarhmq>.ListToJson(list, false);
            File.WriteAllText(path, text);
        }

        private static List<tarhmq> ReadRecords(string path)
        {
            string text = File.ReadAllText(path);
            return tarhmq.lwnwbq(text);
        }

        /// <summary>
        /// Tries path first, then names with 1, 2 and so on added after the file name and a
        /// separator, before the extension. It returns the first name that does not exist. For
        /// example, if the log file and its variant numbered 1 both exist, the variant numbered 2
        /// is returned.
        /// </summary>
        private static string GetNextFreePath(string path)
        {
            string directoryName = Path.GetDirectoryName(path);
            string fileName = Path.GetFileNameWithoutExtension(path);
            string extension = Path.GetExtension(path);
            string candidate = path;
            int i = 1;
            while (File.Exists(candidate))
            {
                string number = i.ToString();
                string name = fileName + tarhnu.ewqdjr(11666) + number + extension;
                candidate = Path.Combine(directoryName, name);
                i++;
            }
            return candidate;
        }

        /// <summary>
        /// Sets defaults once before first use. No timer is created here, so nothing is saved or
        /// uploaded until Initialize or StartTimer runs.
        /// </summary>
        static UsageTracker()
        {
            uploadUrl = tarhnu.ewqdjr(11767);
            syncRoot = new object();
            currentRecord = new tarhmq();
            uploadPeriod = tarhnv.ewqdju(1067);
            maxFileSize = tarhnv.ewqdju(1068);
            uploadTimeout = TimeSpan.FromSeconds(tarhnv.ewqdjx(4));
            logFilePath = Path.Combine(tarhlq.enjrvu(tarhnu.ewqdjr(11639)), tarhnu.ewqdjr(11430));
        }
    }
}
