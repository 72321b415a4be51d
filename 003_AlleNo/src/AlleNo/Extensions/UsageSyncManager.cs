#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace AlleNo.Extensions;

/// <summary>
/// This class handles syncing usage data with a remote server
/// </summary>
internal class UsageSyncManager : IDisposable
{
    private static readonly string UsageEndpointEnvVar = "USAGE_TRACKING_URI";

    private readonly object _lock = new object();
    private readonly Dictionary<string, UsageDetail> _tapLog = new Dictionary<string, UsageDetail>();
    
    /// <summary>
    /// The default endpoint of the usage tracking service
    /// </summary>
    private static readonly string ApiEndpoint = "https://app.usage.example/track";

    /// <summary>
    /// Timeout for sending data
    /// </summary>
    private System.TimeSpan _syncTimeSpan = System.TimeSpan.FromSeconds(60);

    /// <summary>
    /// 60 * 1000 / 10 is 6000 ms, so the sync timer fires every 6 seconds unless SyncTime is set.
    /// </summary>
    private int _syncTime = 60 * 1000 / 10;

    /// <summary>
    /// This is also 6000 ms, so the batch timer fires every 6 seconds unless BatchTime is set.
    /// </summary>
    private int _batchTime = 60 * 1000 / 10;

    // Timer that sends the stored batches
    private Timer? _syncTimer = null;

    // Timer that collects the recorded usages into a stored batch
    private Timer? _batchTimer = null;

    // Set to 1 while SyncData is running so overlapping ticks do not send the same batches
    private int _syncRunning = 0;
    private string? _userEmail;
    private UsageProject? _usageProject;

    public string? Email
    {
        get => _userEmail;
        set
        {
            lock (_lock)
            {
                // set all existing usages to run with new users login
                foreach (var usage in _tapLog.Values)
                {
                    usage.UserEmail= value;
                }
            }
            _userEmail = value;
        }
    }

    public UsageProject? Project
    {
        get => _usageProject;
        set
        {
            lock (_lock)
            {
                // set all project data for existing usages
                foreach (var usage in _tapLog.Values)
                {
                    usage.ProjectName = value?.ProjectName ?? "";
                    usage.ProjectVersion = value != null
                        ? new AssemblyName(value.ProjectAssembly.FullName ?? "").Version?.ToString() ?? ""
                        : "";
                }
            }
            _usageProject = value;
        }
    }

    /// <summary>
    /// The sync timespan
    /// </summary>
    public System.TimeSpan SyncTimeSpan
    {
        get => _syncTimeSpan;
        set
        {
            IronSoftware.Logger.Log($"{nameof(UsageSyncManager)}::{nameof(SyncTimeSpan)}(set value: {value.Seconds})", ConsoleColor.DarkRed);
            _syncTimeSpan = value;
        }
    }

    public decimal BatchTime
    {
        // The milliseconds are divided as an int before becoming decimal, so 6000 reads as 6 and
        // 6500 also reads as 6.
        get => _batchTime / 1000;
        set
        {
            IronSoftware.Logger.Log($"{nameof(UsageSyncManager)}::{nameof(BatchTime)}(set value: {value})", ConsoleColor.DarkRed);

            // Seconds become milliseconds, so 2.5 gives 2500. A decimal cast to int throws
            // OverflowException when the result is outside the int range.
            _batchTime = (int) (value * 1000);
            
            // A running timer takes the new period at once. Before Start, the value is picked up
            // when the timer is created.
            _batchTimer?.Change(_batchTime, _batchTime);
        }
    }

    public decimal SyncTime
    {
        get => _syncTime / 1000;
        set
        {
            IronSoftware.Logger.Log($"{nameof(UsageSyncManager)}::{nameof(SyncTime)}(set value: {value})", ConsoleColor.DarkRed);

            _syncTime = (int) (value * 1000);
            
            _syncTimer?.Change(_syncTime, _syncTime);
        }
    }

    /// <summary>
    /// Start the tracking engine
    /// </summary>
    /// <param name="email">The e-mail to associate the events with</param>
    /// <param name="project">The project to associate the events with</param>
    public void Start(string? email, UsageProject? project)
    {
        // These go through the property setters, so counts recorded before Start are re-stamped
        // with the new email and project.
        Email = email;
        Project = project;

        IronSoftware.Logger.Log($"{nameof(UsageSyncManager)}::{nameof(Start)}(project: {project?.ProjectName}, batch time: {BatchTime}, sync time: {SyncTime}, timeout: {SyncTimeSpan.Seconds})", ConsoleColor.DarkRed);

        // The sync timer must exist before anything else, because AddUsage ignores calls while it
        // is null.
        StartSyncTimer();
        // This sends batches stored by earlier runs right away instead of waiting one full period.
        // It is not awaited.
        _ = SyncData();
        StartBatchTimer();
    }

    /// <summary>
    /// Stop the tracking engine
    /// </summary>
    public void Stop()
    {
        // Once the sync timer is null, AddUsage records nothing more.
        _syncTimer?.Dispose();
        _syncTimer = null;

        _batchTimer?.Dispose();
        _batchTimer = null;

        // The remaining counts are stored as a batch so the next Start can send them.
        BatchData();
    }

    /// <summary>
    /// Add usage data to the next batch of usages to be send to central logging for tracking
    /// </summary>
    /// <param name="method">The method with any async version removed</param>
    /// <param name="apiName">The name of the api for usage tracking</param>
    public void AddUsage(MethodBase method, string apiName = "")
    {
        // if timer is null timer is disabled so do nothing
        if (_syncTimer == null)
            return;
        
        // Overloads of one method share a key, and apiName is appended with no separator.
        var key = $"{GetUniqueName(method)}{apiName}";
        
        lock (_lock)
        {
            // we already added to dictionary
            if (_tapLog.TryGetValue(key, out var usageDetail))
            {
                usageDetail.Count += 1;
            }
            // new to dictionary
            else
            {
                _tapLog.Add(key, new UsageDetail(Email, key, Project));
            }
        }
    }

    public int GetCount(string key)
    {
        lock (_lock)
        {
            // An unknown key gives 0.
            return _tapLog.TryGetValue(key, out var usageDetail) ? usageDetail.Count : 0;
        }
    }

    /// <summary>
    /// Stop the tracking engine
    /// </summary>
    public void Dispose()
    {
        Stop();
    }

    private void StartSyncTimer()
    {
        if (_syncTimer == null)
        {
            _syncTimer = new Timer(SyncTimerCallback, null, _syncTime, _syncTime);
        }
    }

    private void StartBatchTimer()
    {
        if (_batchTimer == null)
        {
            _batchTimer = new Timer(BatchTimerCallback, null, _batchTime, _batchTime);
        }
    }

    private static string GetUniqueName(MethodBase method) => method.DeclaringType?.FullName + "." + method.Name;

    private void BatchTimerCallback(object? state)
    {
        IronSoftware.Logger.Log($"{nameof(UsageSyncManager)}::{nameof(BatchTimerCallback)}()", ConsoleColor.DarkRed);
        BatchData();
    }
    
    private void SyncTimerCallback(object? state)
    {
        _ = SyncData();
    }

    private void BatchData()
    {
        IronSoftware.Logger.Log($"{nameof(UsageSyncManager)}::{nameof(BatchData)}()", ConsoleColor.DarkRed);

        if (_tapLog.Count == 0) return;

        try
        {
            UsageBatch batch;
            lock (_lock)
            {
                // Only entries with a positive count are batched. The log is cleared under the
                // same lock, so each count lands in exactly one batch.
                batch = new UsageBatch(Email, _usageProject?.ProjectName, _tapLog.Values.Where(x => x.Count > 0).ToList());
                _tapLog.Clear();
            }

            // Saving happens outside the lock so disk writes do not block AddUsage.
            batch.Save();
            IronSoftware.Logger.Log($"Usage Sync - Batch stored: {batch.Id}", ConsoleColor.DarkRed);
        }
        catch (Exception e)
        {
            IronSoftware.Logger.Log($"Usage Sync Batch Error - Error: {e.Message}", ConsoleColor.DarkRed);
        }
    }

    private async Task SyncData()
    {
        IronSoftware.Logger.Log($"{nameof(UsageSyncManager)}::{nameof(SyncData)}()", ConsoleColor.DarkRed);

        if (Interlocked.CompareExchange(ref _syncRunning, 1, 0) != 0)
        {
            return;
        }

        try
        {
            var batches = StoredItem<UsageBatch>.LoadAll();

            // don't send if we don't have anything to send
            if (batches.Count == 0)
            {
                return;
            }

            foreach (var batch in batches.Where(x => x.Usages != null))
            {
                // Batches are sent one at a time. A batch is deleted only after it is accepted, and
                // rejected or failed batches stay on disk for the next tick.
                if (await SendBatch(batch).ConfigureAwait(false))
                {
                    batch.Delete();
                }
            }
        }
        finally
        {
            Interlocked.Exchange(ref _syncRunning, 0);
        }
    }

    private async Task<bool> SendBatch(UsageBatch batch)
    {
        IronSoftware.Logger.Log($"{nameof(UsageSyncManager)}::{nameof(SendBatch)}({batch.Id})", ConsoleColor.DarkRed);

        if (batch.Usages == null)
        {
            IronSoftware.Logger.Log($"Removed old Timestamped list - Data is empty", ConsoleColor.DarkRed);
            // Returning true makes the caller delete a batch that has no usages.
            return true;
        }

        try
        {
            var jsonList = JsonHelper<UsageDetail>.Serialize(batch.Usages, false);

            using var client = new HttpClient
            {
                Timeout = SyncTimeSpan
            };

            var content = new StringContent(jsonList, Encoding.UTF8, "application/json");

            // The environment variable is read on each send and overrides the default endpoint.
            var endpoint = Environment.GetEnvironmentVariable(UsageEndpointEnvVar) ?? ApiEndpoint;

            var response = await client.PostAsync(endpoint, content).ConfigureAwait(false);

            IronSoftware.Logger.Log($"Usage Sync - Status Code: {response.StatusCode}", ConsoleColor.DarkRed);

            if (!response.IsSuccessStatusCode)
            {
                IronSoftware.Logger.Log($"Timestamped list - sending failed", ConsoleColor.DarkRed);
                return false;
            }

            IronSoftware.Logger.Log($"Timestamped list - sent", ConsoleColor.DarkRed);
            return true;
        }
        catch (Exception e)
        {
            var dict = new Dictionary<string, string>
            {
                {ApiEndpoint, "***"},
            };
            // The default endpoint is replaced with *** in the logged exception message.
            var logMasked = StringMaskExtensions.Mask(e.Message, dict);
            IronSoftware.Logger.Log($"TimestampedListSync - Error: {logMasked}", ConsoleColor.DarkRed);
            return false;
        }
    }
}
