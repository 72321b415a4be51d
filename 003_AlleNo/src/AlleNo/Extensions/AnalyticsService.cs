/*
 * Counts calls to library methods, saves those counts to a JSON file and sends them over HTTP on a
 * timer, and runs a separate license-key check against an update endpoint. Callers report calls
 * through AddToPayload, which adds to a shared in-memory payload. Each tick of the global timer
 * runs ReloadPayload: it appends that payload to the file, clears it, then reads the file, empties
 * it and posts the contents. A failed post writes the read contents back through Uploadpayload.
 * Setting LicenseKey starts PeriodicCheckAsync, which can start a second timer that repeats the
 * check until it is marked complete. One lock object guards the payload and the file, because
 * timer callbacks run on pool threads alongside callers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    internal static class AnalyticsService
    {
        private const int Kb = 1024;
        private const int MsPerSecond = 1000;
        private static readonly string AnalyticsAPIForFileUploadEndpoint = "https://analytics.example/api/upload";
        private static readonly string AnalyticsAPIForUpdateEndpoint = "https://analytics.example/api/update";
        /// <summary>
        /// Guards both _payload and every read or write of the payload file, so a timer tick and a
        /// caller never touch them at once.
        /// </summary>
        private static readonly object _lockObject = new object();
        /// <summary>
        /// Single in-memory accumulator for the current interval; Uploadpayload clears it after
        /// writing it to disk.
        /// </summary>
        private static readonly Payload _payload = new Payload();
        /// <summary>
        /// Drives ReloadPayload every periodicIntervalMs; the static constructor creates it whether
        /// or not metrics are enabled.
        /// </summary>
        private static Timer globalTimer;
        private static string licenseKey = "";
        private static int periodicIntervalMs = 60000;
        /// <summary>
        /// Size threshold for the payload file; at or above it, new data goes into a numbered
        /// sibling file instead.
        /// </summary>
        private static long maxJsonFileSizeBytes = 1024 * 1024;
        private static TimeSpan requestTimeout = TimeSpan.FromSeconds(30);
        /// <summary>
        /// Null means not yet decided; the EnableMetric getter resolves it on first read.
        /// </summary>
        private static bool? enableMetric;
        /// <summary>
        /// Set once the license check finishes by any path; after that, PeriodicCheckAsync only
        /// disposes the retry timer.
        /// </summary>
        private static bool _updateCompleted = false;
        /// <summary>
        /// Retry timer for the license check; it exists only while a check has failed and is
        /// waiting to run again.
        /// </summary>
        private static Timer reloadTimer;
        /// <summary>
        /// Assigned once in the static constructor and read by every file operation below.
        /// </summary>
        private static readonly string AnalyticsPayloadFile;
        public static bool EnableMetric
        {
            get
            {
                if (!enableMetric.HasValue)
                {
                    // DefaultEnableMetric returns null, so the field stays unset and the getter
                    // falls through to false until a value is assigned.
                    enableMetric = DefaultEnableMetric();
                }

                if (enableMetric.HasValue)
                {
                    return enableMetric.Value;
                }

                return false;
            }
            set
            {
                enableMetric = value;
                // Uses the just-assigned value; enabling creates the global timer only if none is
                // running, so enabling twice keeps one timer.
                if (enableMetric.Value)
                {
                    IronSoftware.Logger.Log("Analytics has been enabled.", ConsoleColor.DarkYellow);
                    if (globalTimer == null)
                    {
                        globalTimer = new Timer(ReloadPayload, null, periodicIntervalMs, periodicIntervalMs);
                    }
                }
                else
                {
                    IronSoftware.Logger.Log("Analytics has been disabled.", ConsoleColor.DarkYellow);
                    // Disabling disposes and nulls the timer, so a later enable starts a fresh one
                    // with the current interval.
                    globalTimer?.Dispose();
                    globalTimer = null;
                }
            }
        }

        public static string LicenseKey
        {
            get => licenseKey;
            set
            {
                IronSoftware.Logger.Log($"Setting AnalyticsService.{nameof(LicenseKey)}", ConsoleColor.DarkYellow);
                licenseKey = value;
                _payload.LicenseKey = value;
                // The returned task is not awaited, so the setter returns while the check runs in
                // the background.
                PeriodicCheckAsync();
            }
        }

        public static decimal MaxJSONFileSizeMB
        {
            // Integer division happens on the long before conversion, so 1,572,864 bytes reads as
            // 1 MB, not 1.5.
            get => maxJsonFileSizeBytes / Kb / Kb;
            set
            {
                IronSoftware.Logger.Log($"Setting AnalyticsService.{nameof(MaxJSONFileSizeMB)} to {value}", ConsoleColor.DarkYellow);
                // Converts to bytes through decimal, e.g. 1.5 MB gives 1.5 × 1024 × 1024 =
                // 1,572,864 bytes.
                MaxJSONFileSizeBytes = (long)(value * Kb * Kb);
            }
        }

        public static decimal MaxJSONFileSizeKB
        {
            get => maxJsonFileSizeBytes / Kb;
            set
            {
                IronSoftware.Logger.Log($"Setting AnalyticsService.{nameof(MaxJSONFileSizeKB)} to {value}", ConsoleColor.DarkYellow);
                MaxJSONFileSizeBytes = (long)(value * Kb);
            }
        }

        public static long MaxJSONFileSizeBytes
        {
            get => maxJsonFileSizeBytes;
            set
            {
                IronSoftware.Logger.Log($"Setting {nameof(MaxJSONFileSizeBytes)} to {value}", ConsoleColor.DarkYellow);
                maxJsonFileSizeBytes = value;
            }
        }

        public static decimal PeriodicIntervalSeconds
        {
            // Integer division again: 60,000 ms reads as 60, and 1,500 ms reads as 1.
            get => periodicIntervalMs / MsPerSecond;
            set
            {
                IronSoftware.Logger.Log($"Setting {nameof(PeriodicIntervalSeconds)} to {value}", ConsoleColor.DarkYellow);
                // 1.5 seconds becomes 1,500 ms; the fractional part below a millisecond is cut off
                // by the int cast.
                PeriodicIntervalMs = (int)(value * MsPerSecond);
            }
        }

        public static int PeriodicIntervalMs
        {
            get => periodicIntervalMs;
            set
            {
                IronSoftware.Logger.Log($"Setting {nameof(PeriodicIntervalMs)} to {value}", ConsoleColor.DarkYellow);
                periodicIntervalMs = value;
                // A running timer picks up the new interval for both its next due time and its
                // period.
                if (globalTimer != null)
                    globalTimer.Change(value, value);
            }
        }

        public static TimeSpan RequestTimeout
        {
            get => requestTimeout;
            set
            {
                IronSoftware.Logger.Log($"Setting {nameof(RequestTimeout)} to {value.Seconds}", ConsoleColor.DarkYellow);
                requestTimeout = value;
            }
        }

        public static string AnalyticsPayloadFileLocation => AnalyticsPayloadFile;

        /// <summary>
        /// This method should be called with the first API call upon executing the DLL
        /// </summary>
        static AnalyticsService()
        {
            // The payload path is a fixed file named after the Payload type, inside a subfolder of
            // the machine-wide application data folder.
            AnalyticsPayloadFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "IronXL", $"{nameof(Payload)}.json");
            string jsonFileDirectoryLocation = Path.GetDirectoryName(AnalyticsPayloadFileLocation);
            IronSoftware.Logger.Log("IronXL Analytics has Registered with configuration values: \r" +
                                  $"{nameof(PeriodicIntervalSeconds)}= {PeriodicIntervalSeconds}\r" +
                                  $"{nameof(MaxJSONFileSizeKB)}= {MaxJSONFileSizeKB}\r" +
                                  $"{nameof(jsonFileDirectoryLocation)}=\r" +
                                  jsonFileDirectoryLocation +
                                  "\r" +
                                  $"{nameof(RequestTimeout)}={RequestTimeout.Seconds}" +
                                  "\r", ConsoleColor.DarkYellow);
            // The folder must exist before any WriteAllText on the payload path; CreateDirectory
            // does nothing if it is already there.
            Directory.CreateDirectory(Path.GetDirectoryName(AnalyticsPayloadFileLocation));
            // The first tick fires one full interval after construction, not immediately.
            globalTimer = new Timer(ReloadPayload, null, periodicIntervalMs, periodicIntervalMs);
        }

        public static void AddToPayload(MethodBase methodBase)
        {
            // Disabled metrics drop the call entirely; nothing is queued for later.
            if (!EnableMetric)
            {
                return;
            }
            // The endpoint string is built outside the lock, so the lock is held only for the add.
            var endPoint = MethodEndPoint(methodBase);
            lock (_lockObject)
            {
                _payload.AddMethod(endPoint);
            }
        }

        public static int GetMethodCallCount(string methodEndPoint)
        {
            // Locked so the count is not read while a timer tick is clearing the payload.
            lock (_lockObject)
            {
                return _payload.CallCount(methodEndPoint);
            }
        }

        /// <summary>
        /// Checks the license details with the Analytics API and retries on a timer until the update is done
        /// </summary>
        /// <returns></returns>
        private static async Task PeriodicCheckAsync()
        {
            // Outside a debugger session the check is marked complete with no request, so later
            // calls return at the next check too.
            if (!Debugger.IsAttached)
            {
                IronSoftware.Logger.Log("Skipping API update check.", ConsoleColor.DarkYellow);
                _updateCompleted = true;
                return;
            }

            // Repeat calls after completion, including retry-timer ticks, only tear down the retry
            // timer.
            if (_updateCompleted)
            {
                IronSoftware.Logger.Log("API update already completed.", ConsoleColor.DarkYellow);
                reloadTimer?.Dispose();
                reloadTimer = null;
                return;
            }

            IronSoftware.Logger.Log("Periodically checking for API update.", ConsoleColor.DarkYellow);
            AnalyticsKeys keys = AnalyticsKeys.Create();
            keys.LicenseKey = LicenseKey;

            // A false result here, from an error, a non-success status or an empty body, also ends
            // the cycle as complete; only a successful GET leads on to the POST.
            bool response = await CallApiUpdatePayload(keys);

            if (!response)
            {
                _updateCompleted = true;
                reloadTimer?.Dispose();
                reloadTimer = null;
                return;
            }

            // The POST result alone decides whether the retry timer is needed.
            _updateCompleted = await PostUpdatePayload(keys);

            if (_updateCompleted)
            {
                reloadTimer?.Dispose();
                reloadTimer = null;
                return;
            }

            IronSoftware.Logger.Log("API update not completed. Retrying later.", ConsoleColor.DarkYellow);
            // Reuses an existing retry timer, so repeated failures do not stack timers.
            if (reloadTimer == null)
            {
                reloadTimer = new Timer(Reschuedule, null, periodicIntervalMs, periodicIntervalMs);
            }
        }

        /// <summary>
        /// Sends the license details to the Analytics API
        /// </summary>
        /// <param name="payload"></param>
        /// <returns></returns>
        private static async Task<bool> PostUpdatePayload(AnalyticsKeys payload)
        {
            try
            {
                IronSoftware.Logger.Log("Creating API Call to send updated Payload", ConsoleColor.DarkYellow);
                using var httpClient = new HttpClient();
                // A request that exceeds this timeout throws, which the catch below turns into
                // false.
                httpClient.Timeout = RequestTimeout;
                var content = new StringContent(payload.ToJson(false), Encoding.UTF8, "application/json");
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(AnalyticsAPIForUpdateEndpoint),
                    Content = content
                };
                var response = await httpClient.SendAsync(request);
                IronSoftware.Logger.Log($"Update Upload Status Code: {response.StatusCode}", ConsoleColor.DarkYellow);
                // Any non-2xx status counts as failure and keeps the retry cycle going.
                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log("Update Upload Call Unsuccessful.", ConsoleColor.DarkYellow);
                    return false;
                }
                return true;
            }
            catch
            {
                IronSoftware.Logger.Log("Exception occured while sending updated payload to the Analytics API.", ConsoleColor.DarkYellow);
                return false;
            }
        }

        /// <summary>
        /// The periodic timer callback that stores the current payload and uploads the cached payload
        /// </summary>
        /// <param name="state"></param>
        private static void ReloadPayload(object state)
        {
            IronSoftware.Logger.Log("Resetting timer", ConsoleColor.DarkYellow);
            // The list wraps the live _payload object; it is written to disk before Uploadpayload
            // clears it, so the order inside the lock matters.
            Uploadpayload(new List<Payload>() { _payload });
            // The returned task is not awaited, so the timer callback returns before the upload
            // finishes.
            SendPayloadToCache();
        }
        /// <summary>
        /// If a request fails, in any way, the reload timer is called to try again
        /// </summary>
        /// <param name="state"></param>
        private static void Reschuedule(object state)
        {
            // Each retry tick reruns the whole check, which disposes this timer once the check
            // completes.
            PeriodicCheckAsync();
        }

        private static void Uploadpayload(List<Payload> payload)
        {
            try
            {
                lock (_lockObject)
                {
                    // Three cases under one lock: a missing file is created, a full file spills to
                    // a numbered file, and any other file is appended to.
                    if (File.Exists(AnalyticsPayloadFileLocation))
                    {
                        FileInfo payloadFileInfo = new FileInfo(AnalyticsPayloadFileLocation);
                        // With the default limit, a file of exactly 1,048,576 bytes already counts
                        // as full.
                        if (payloadFileInfo.Length >= MaxJSONFileSizeBytes)
                        {
                            // The first spill goes to Payload_1.json, or to a higher number if
                            // that name is taken.
                            string newFileLocation = FindNextFileName(AnalyticsPayloadFileLocation);
                            WriteToJsonFile(newFileLocation, payload);
                        }
                        else
                        {
                            AddToJsonFile(AnalyticsPayloadFileLocation, payload);
                        }
                    }
                    else
                    {
                        WriteToJsonFile(AnalyticsPayloadFileLocation, payload);
                    }
                    // Clearing only after a successful write means an exception above leaves the
                    // counts in memory for the next tick.
                    _payload.Clear();
                }
            }

            catch (Exception ex)
            {
                IronSoftware.Logger.Log("Exception occurred while updating local payload: " + ex.Message + ". Retrying in one minute.", ConsoleColor.DarkYellow);
            }
        }

        private static async Task SendPayloadToCache()
        {
            string payloadJson = "";
            try
            {
                IronSoftware.Logger.Log("Creating API Call to send Payload", ConsoleColor.DarkYellow);
                using var httpClient = new HttpClient();
                httpClient.Timeout = RequestTimeout;
                // Reading and emptying happen under one lock, so counts appended between the read
                // and the truncate cannot be lost by the truncate.
                lock (_lockObject)
                {
                    payloadJson = File.ReadAllText(AnalyticsPayloadFileLocation);

                    File.WriteAllText(AnalyticsPayloadFileLocation, "");
                }
                var content = new StringContent(payloadJson, Encoding.UTF8, "application/json");
                var postTask = httpClient.PostAsync(AnalyticsAPIForFileUploadEndpoint, content);

                var response = await postTask;

                IronSoftware.Logger.Log($"File Upload Status Code: {response.StatusCode}", ConsoleColor.DarkYellow);

                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log("File Upload Call Unsuccessful.", ConsoleColor.DarkYellow);
                    // Parses the text that was read and appends it back, so a rejected upload is
                    // kept on disk and sent on a later tick.
                    Uploadpayload(Payload.FromJson(payloadJson));

                }
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("Exception occured while reading local json file and upload to the Analytics API: " + ex.Message + ". Retrying in one minute.", ConsoleColor.DarkYellow);

                // An empty string means the failure came before or during the read, so there is
                // nothing to restore.
                if (!string.IsNullOrEmpty(payloadJson))
                {
                    Uploadpayload(Payload.FromJson(payloadJson));
                }
            }

        }
        /// <summary>
        /// This makes the call to the Analytics API to retrive the apikeys
        /// </summary>
        /// <param name="payload"></param>
        /// <returns></returns>
        private static async Task<bool> CallApiUpdatePayload(AnalyticsKeys payload)
        {
            // Same debugger gate as PeriodicCheckAsync; without one, this always reports no
            // update.
            if (!Debugger.IsAttached)
            {
                return false;
            }
            try
            {
                IronSoftware.Logger.Log("Creating API Call to get updated Payload", ConsoleColor.DarkYellow);
                using var httpClient = new HttpClient();
                httpClient.Timeout = RequestTimeout;
                // Both values are URL-escaped, so characters such as & or = in a key cannot split
                // the query string.
                var queryParams = "?SecretKey=" + Uri.EscapeDataString(payload.SecretKey) + "&Date=" + Uri.EscapeDataString(payload.LicenseKey);
                var requestUri = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(AnalyticsAPIForUpdateEndpoint + queryParams)
                };
                var postTask = httpClient.SendAsync(requestUri);
                var response = await postTask;
                IronSoftware.Logger.Log($"Response status code: {response.StatusCode}", ConsoleColor.DarkYellow);
                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log("Update ApiKey not Successful", ConsoleColor.DarkYellow);
                }
                else
                {
                    var updatedPayload = await response.Content.ReadAsStringAsync();

                    IronSoftware.Logger.Log($"Update Payload Content: {updatedPayload}\r", ConsoleColor.DarkYellow);

                    // The body "\"\"" is a JSON empty string literal and is treated the same as no
                    // content.
                    if (string.IsNullOrEmpty(updatedPayload) || updatedPayload == "\"\"")
                    {
                        IronSoftware.Logger.Log("Payload not Updated", ConsoleColor.DarkYellow);
                        return false;
                    }
                    IronSoftware.Logger.Log("Payload Updated", ConsoleColor.DarkYellow);
                    return true;
                    
                }
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("Exception occured while making API Call to update payload: " + ex.Message + "\r", ConsoleColor.DarkYellow);

            }
            // Reached after a non-success status or an exception; both return false.
            return false;
        }

        private static bool? DefaultEnableMetric()
        {
            // Always null, which leaves metrics off until EnableMetric is set.
            return null;
        }

        #region methods
        /// <summary>
        /// Get the method declaring assembly, method declaring type and method name to identify the method covered
        /// </summary>
        /// <param name="methodBase">CallerMemberInfo</param>
        /// <returns>endpoint</returns>
        private static string MethodEndPoint(MethodBase methodBase)
        {
            // Builds assembly name, type name and method name joined by dots, e.g. assembly A,
            // type B, method C gives "A.B.C".
            return methodBase.DeclaringType.Assembly.GetName().Name + "." + methodBase.DeclaringType.Name + "." + methodBase.Name;
        }

        private static void WriteToJsonFile(string jsonFilePath, List<Payload> payload)
        {
            IronSoftware.Logger.Log($"Creating a new json file at {jsonFilePath}", ConsoleColor.DarkYellow);

            string payloadJson = JsonHelper<Payload>.Serialize(payload, false);
            // Overwrites any existing file, so this is used only for a new or numbered target.
            File.WriteAllText(jsonFilePath, payloadJson);
        }

        private static void AddToJsonFile(string jsonFilePath, List<Payload> payload)
        {
            IronSoftware.Logger.Log($"Adding to an existing file at {jsonFilePath}", ConsoleColor.DarkYellow);

            // Read the existing content from the file and deserialize it to a list of Payload objects
            List<Payload> existingPayload = ReadFromJsonFile(jsonFilePath) ?? new List<Payload>();
            // Add the new payload to the list
            existingPayload.AddRange(payload);
            // Serialize the updated list and write it back to the file
            string updatedContent = JsonHelper<Payload>.Serialize(existingPayload, false);
            // The whole file is rewritten with old and new entries together.
            File.WriteAllText(jsonFilePath, updatedContent);
        }

        private static List<Payload> ReadFromJsonFile(string jsonFilePath)
        {
            string payloadJson = File.ReadAllText(jsonFilePath);

            // Returns whatever Payload.FromJson yields; AddToJsonFile replaces a null result with
            // an empty list.
            return Payload.FromJson(payloadJson);
        }

        private static string FindNextFileName(string jsonFilePath)
        {
            // Find the next available filename
            string directory = Path.GetDirectoryName(jsonFilePath);
            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(jsonFilePath);
            string extension = Path.GetExtension(jsonFilePath);
            // Starting from the original path means it is returned unchanged when that file does
            // not exist.
            string newFileLocation = jsonFilePath;

            int sequence = 1;

            // If Payload.json and Payload_1.json both exist, the loop tries Payload_1 and then
            // Payload_2, and stops at the first missing name.
            while (File.Exists(newFileLocation))
            {
                string sequenceString = sequence.ToString();

                string newFileName = fileNameWithoutExtension + "_" + sequenceString + extension;

                newFileLocation = Path.Combine(directory, newFileName);

                sequence += 1;
            }

            return newFileLocation;
        }

        #endregion
    }

}
