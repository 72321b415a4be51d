/*
 * Counts method calls in one shared mxpuno record tied to a license key, then saves and posts
 * those counts on a timer. Each tick writes the record as JSON into a usage file, or into a new
 * numbered file once the size limit is reached, and calls swnmmt on it. It then starts
 * UploadAsync, which reads the base file, overwrites it and posts the text; if the post fails, the
 * text is parsed and saved back. syncRoot serializes access to the record and the file. Initialize
 * sets the key before starting the timer, and Stop disposes it so a later Start can create a new
 * one.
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
        private static readonly string endpoint = mxpuos.jvjinf(3138);

        /// <summary>
        /// Guards both currentUsage and every read or write of the usage file, so counting, saving
        /// and the read-then-clear in UploadAsync never interleave.
        /// </summary>
        private static readonly object syncRoot = new object();

        /// <summary>
        /// The reference never changes, which lets SaveUsage recognise this exact object in a list
        /// by reference.
        /// </summary>
        private static readonly mxpuno currentUsage = new mxpuno();

        /// <summary>
        /// Null means no timer is running; Start and Stop both test this.
        /// </summary>
        private static Timer timer;

        private static int uploadIntervalMilliseconds = mxpuot.jvjini(1067);

        private static long maxFileSizeBytes = mxpuot.jvjini(1068);

        private static TimeSpan requestTimeout = TimeSpan.FromSeconds(mxpuot.jvjinl(4));

        private static readonly string usageFilePath = Path.Combine(mxpumo.gwxvwp(mxpuos.jvjinf(3528)), mxpuos.jvjinf(3582));

        public static string LicenseKey
        {
            get
            {
                return currentUsage.LicenseKey;
            }
            set
            {
                currentUsage.LicenseKey = value;
            }
        }

        public static decimal MaxFileSize
        {
            get
            {
                // Both divisions happen in long arithmetic before the cast, so remainders are
                // dropped and the getter returns a whole number even when the setter stored a
                // fraction.
                return (decimal)(maxFileSizeBytes / mxpuot.jvjini(1065) / mxpuot.jvjini(1065));
            }
            set
            {
                Logger.Log(mxpuos.jvjinf(4119) + string.Format(mxpuos.jvjinf(4152), value), ConsoleColor.DarkYellow);
                // Scales up by the same factor twice and truncates to long.
                maxFileSizeBytes = (long)(value * new decimal(mxpuot.jvjini(1065)) * new decimal(mxpuot.jvjini(1065)));
            }
        }

        public static TimeSpan RequestTimeout
        {
            get
            {
                return requestTimeout;
            }
            set
            {
                // TimeSpan.Seconds is only the seconds component, so a 90-second timeout logs as
                // 30.
                Logger.Log(mxpuos.jvjinf(4129) + string.Format(mxpuos.jvjinf(4592), value.Seconds), ConsoleColor.DarkYellow);
                requestTimeout = value;
            }
        }

        public static decimal UploadInterval
        {
            get
            {
                // Integer division, so any remainder of milliseconds below the factor is lost.
                return (decimal)(uploadIntervalMilliseconds / mxpuot.jvjini(1066));
            }
            set
            {
                Logger.Log(mxpuos.jvjinf(4580) + string.Format(mxpuos.jvjinf(4515), value), ConsoleColor.DarkYellow);
                // A running timer is rescheduled at once for both due time and period; otherwise
                // the new value takes effect at the next Start.
                uploadIntervalMilliseconds = (int)(value * new decimal(mxpuot.jvjini(1066)));
                if (timer != null)
                {
                    timer.Change(uploadIntervalMilliseconds, uploadIntervalMilliseconds);
                }
            }
        }

        public static string UsageFilePath
        {
            get
            {
                return usageFilePath;
            }
        }

        public static void Initialize(string licenseKey, mxpumu options)
        {
            // Set before Start so the first tick already carries the key.
            LicenseKey = licenseKey;
            Start();
            Logger.Log(string.Concat(new[]
            {
                mxpuos.jvjinf(4442),
                string.Format(mxpuos.jvjinf(4402), UploadInterval),
                string.Format(mxpuos.jvjinf(4839), MaxFileSize),
                string.Format(mxpuos.jvjinf(4750), RequestTimeout.Seconds),
                mxpuos.jvjinf(4691)
            }), ConsoleColor.DarkYellow);
        }

        public static void Start()
        {
            if (timer == null)
            {
                // The first tick comes after one full interval, not immediately.
                timer = new Timer(OnTimer, null, uploadIntervalMilliseconds, uploadIntervalMilliseconds);
            }
        }

        public static void Stop()
        {
            if (timer == null)
            {
                return;
            }
            timer.Dispose();
            timer = null;
        }

        public static void TrackCall(MethodBase method)
        {
            // Built outside the lock because it only reads reflection data; method.DeclaringType
            // must be non-null. Overloads of one method share a key, and a nested type contributes
            // only its own name.
            string key = GetMethodKey(method);
            lock (syncRoot)
            {
                currentUsage.swnmmr(key);
            }
        }

        public static int GetCallCount(string key)
        {
            lock (syncRoot)
            {
                return currentUsage.swnmms(key);
            }
        }

        private static string GetMethodKey(MethodBase method)
        {
            return string.Concat(new[]
            {
                method.DeclaringType.Assembly.GetName().Name,
                mxpuos.jvjinf(4654),
                method.DeclaringType.Name,
                mxpuos.jvjinf(4654),
                method.Name
            });
        }

        private static void OnTimer(object state)
        {
            Logger.Log(mxpuos.jvjinf(4648), ConsoleColor.DarkYellow);
            // The shared record is wrapped in a list so SaveUsage can tell it apart from records
            // parsed back from a failed upload.
            SaveUsage(new List<mxpuno>
            {
                currentUsage
            });
            // Not awaited, so the timer callback returns at once; UploadAsync catches its own
            // exceptions.
            UploadAsync();
        }

        private static void SaveUsage(List<mxpuno> usages)
        {
            if (usages == null)
            {
                return;
            }
            try
            {
                lock (syncRoot)
                {
                    if (File.Exists(UsageFilePath))
                    {
                        FileInfo fileInfo = new FileInfo(UsageFilePath);
                        // Below the limit the whole file is read, extended and rewritten; at or
                        // above it, a new numbered file gets the data and the base file is left as
                        // it is.
                        if (fileInfo.Length < maxFileSizeBytes)
                        {
                            AppendUsageFile(UsageFilePath, usages);
                        }
                        else
                        {
                            string path = GetAvailableFilePath(UsageFilePath);
                            WriteUsageFile(path, usages);
                        }
                    }
                    else
                    {
                        WriteUsageFile(UsageFilePath, usages);
                    }
                    // swnmmt is called only on the live record, and only after a write succeeded,
                    // since an exception skips straight to the catch.
                    if (usages.Exists(u => ReferenceEquals(u, currentUsage)))
                    {
                        currentUsage.swnmmt();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed save leaves the record untouched
                // for the next tick.
                Logger.Log(string.Concat(mxpuos.jvjinf(4956), ex.Message, mxpuos.jvjinf(4876)), ConsoleColor.DarkYellow);
            }
        }

        private static async Task UploadAsync()
        {
            string content = "";
            try
            {
                Logger.Log(mxpuos.jvjinf(3459), ConsoleColor.DarkYellow);
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = RequestTimeout;
                    // Reading and overwriting under one lock stops a concurrent SaveUsage from
                    // appending between the two steps, where those entries would be lost.
                    lock (syncRoot)
                    {
                        // Only the base path is read, so data in numbered overflow files is not
                        // sent here.
                        content = File.ReadAllText(UsageFilePath);
                        // The file is overwritten rather than deleted, so it still exists for the
                        // next SaveUsage.
                        File.WriteAllText(UsageFilePath, mxpuos.jvjinf(3410));
                    }
                    HttpContent body = new StringContent(content, Encoding.UTF8, mxpuos.jvjinf(3423));
                    HttpResponseMessage response = await client.PostAsync(endpoint, body);
                    if (response.IsSuccessStatusCode)
                    {
                        Logger.Log(string.Concat(mxpuos.jvjinf(3406), string.Format(mxpuos.jvjinf(3382), response.StatusCode)), ConsoleColor.DarkYellow);
                    }
                    else
                    {
                        Logger.Log(mxpuos.jvjinf(3391), ConsoleColor.DarkYellow);
                        // The unsent text goes back through SaveUsage, which appends it or starts
                        // a numbered file.
                        SaveUsage(mxpuno.swnmmp(content));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(string.Concat(mxpuos.jvjinf(3819), ex.Message, mxpuos.jvjinf(3674)), ConsoleColor.DarkYellow);
                // Content stays empty if the failure came before the read, for example when the
                // file does not yet exist, and then nothing is re-saved. A timeout from HttpClient
                // also lands here.
                if (!string.IsNullOrEmpty(content))
                {
                    SaveUsage(mxpuno.swnmmp(content));
                }
            }
        }

        private static void WriteUsageFile(string path, List<mxpuno> usages)
        {
            Logger.Log(string.Concat(mxpuos.jvjinf(4899), path, mxpuos.jvjinf(3270)), ConsoleColor.DarkYellow);
            string text = TableEntityBase<mxpuno>.ListToJson(usages, false);
            File.WriteAllText(path, text);
        }

        private static void AppendUsageFile(string path, List<mxpuno> usages)
        {
            Logger.Log(string.Concat(mxpuos.jvjinf(3305), path, mxpuos.jvjinf(3238)), ConsoleColor.DarkYellow);
            // A null parse result starts a fresh list; a parse that throws propagates to the catch
            // in SaveUsage.
            List<mxpuno> list = ReadUsageFile(path) ?? new List<mxpuno>();
            list.AddRange(usages);
            string text = TableEntityBase<mxpuno>.ListToJson(list, false);
            File.WriteAllText(path, text);
        }

        private static List<mxpuno> ReadUsageFile(string path)
        {
            string text = File.ReadAllText(path);
            return mxpuno.swnmmp(text);
        }

        /// <summary>
        /// Starting from the given path, it appends the separator and an index 1, 2, 3… before the
        /// extension until a name is free. SaveUsage calls it only when the base file exists, so
        /// the result is always numbered. Example: if numbered files 1 and 2 exist, index 3 is
        /// returned.
        /// </summary>
        private static string GetAvailableFilePath(string path)
        {
            string directoryName = Path.GetDirectoryName(path);
            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(path);
            string extension = Path.GetExtension(path);
            string result = path;
            int index = 1;
            while (File.Exists(result))
            {
                string str = index.ToString();
                string fileName = fileNameWithoutExtension + mxpuos.jvjinf(3164) + str + extension;
                result = Path.Combine(directoryName, fileName);
                index += 1;
            }
            return result;
        }
    }
}
