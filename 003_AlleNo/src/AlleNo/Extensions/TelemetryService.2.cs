/*
 * Moves counted usage out of memory and posts stored chunks to an HTTP endpoint on two independent
 * timers. The cycle timer calls DoCycle, which runs DoBatch to snapshot entries with a positive
 * usage count into a TelemetryChunk and empty the in-memory dictionary under the shared lock. The
 * batch timer calls DoUpload, which starts UploadAsync to load every chunk from TelemetryStorage
 * and send each one through SendBatchAsync. A chunk is deleted only when its send reports success.
 * Neither callback runs until the start methods here have created the timers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace AlleNo.Extensions;

internal partial class TelemetryService
{
    #region Private Methods

    /// <summary>
    /// Starts the timer uploading stored metrics.
    /// </summary>
    private void StartBatchTimer()
    {
        // The null check keeps a second call, such as a repeated Initialize, from creating another
        // timer; Shutdown sets the field back to null so a later start builds a fresh one.
        if (_batchTimer is null)
        {
            // The first fire comes after one full interval and then repeats at the same period;
            // with the default 900000 ms that is every 15 minutes.
            _batchTimer = new Timer(DoUpload, null, _batchIntervalMs, _batchIntervalMs);
        }
    }

    /// <summary>
    /// Starts the timer cycling internal metrics.
    /// </summary>
    private void StartCycleTimer()
    {
        if (_cycleTimer is null)
        {
            _cycleTimer = new Timer(DoCycle, null, _cycleIntervalMs, _cycleIntervalMs);
        }
    }

    /// <summary>
    /// Background service for uploading internal metrics.
    /// </summary>
    private void DoUpload(object? state)
    {
        // The task is discarded, so the timer thread does not wait on network I/O.
        _ = UploadAsync();
    }

    /// <summary>
    /// Background service for cycling internal metrics.
    /// </summary>
    private void DoCycle(object? state) 
    {
        IronSoftware.Logger.Log($"Firing cycle operation of {nameof(TelemetryService)}.", ConsoleColor.Blue);
        DoBatch();
    }

    private void DoBatch()
    {
        IronSoftware.Logger.Log($"Checking need for background operation of {nameof(TelemetryService)}.", ConsoleColor.Blue);
        // Nothing counted since the last cycle means no chunk is built.
        if (_telemetryData.Count == 0)
        {
            return;
        }

        try
        {
            TelemetryChunk chunk;
            // Snapshot and Clear happen under one lock so that a Track call cannot add a count
            // between them that would then be wiped.
            lock (_telemetryDataLock)
            {
                // Entries with a usage count of zero or less are left out of the chunk.
                chunk = new TelemetryChunk(ProductKey, _uxProduct?.Acronym, _telemetryData.Values.Where(v => v.UsageCount > 0).ToList());
                _telemetryData.Clear();
            }

            chunk.CleanUp();

            IronSoftware.Logger.Log($"Telemetry with {chunk.Count} instances will be batch sent.", ConsoleColor.Blue);
        }
        catch (Exception e)
        {
            // Failures are only logged; if the failure comes after Clear, those counts are already
            // gone from memory.
            IronSoftware.Logger.Log($"Telemetry batch-sending failed with '{e.Message}'.", ConsoleColor.Blue);
        }
    }

    /// <summary>
    /// Sends the stored telemetry chunks and deletes the sent ones.
    /// </summary>
    private async Task UploadAsync()
    {
        IronSoftware.Logger.Log($"Firing batch operation of {nameof(TelemetryService)}.", ConsoleColor.Blue);
        var chunks = TelemetryStorage<TelemetryChunk>.LoadAll();
        if (chunks.Count == 0)
        {
            return;
        }

        // Chunks without data are skipped and stay in storage; a failed send also leaves its chunk
        // in place, so it is tried again on the next batch tick.
        foreach (var chunk in chunks.Where(c => c.Data != null))
        {
            // Sends run one after another, so with the default 2-second timeout, N unreachable
            // sends can take about 2N seconds.
            if (await SendBatchAsync(chunk).ConfigureAwait(false))
            {
                chunk.Delete();
            }
        }
    }

    /// <summary>
    /// Sends a telemetry chunk to configured endpoint.
    /// </summary>
    private async Task<bool> SendBatchAsync(TelemetryChunk chunk)
    {
        IronSoftware.Logger.Log($"Sending batch for {chunk.Count} telemetries.", ConsoleColor.Blue);

        if (chunk.Data is null)
        {
            IronSoftware.Logger.Log($"There is no UX product defined, skipping.", ConsoleColor.Blue);
            // Returning true tells the caller the chunk is finished, so it would be deleted rather
            // than retried.
            return true;
        }

        try
        {
            var batchJson = JsonUtils<TelemetryData>.Serialize(chunk.Data, false);
            // A new client per call picks up the current HttpTimeout value.
            using var _httpClient = new HttpClient();
            _httpClient.Timeout = HttpTimeout;

            var content = new StringContent(batchJson, Encoding.UTF8, "application/json");
            // The environment variable replaces the default endpoint whenever it is set.
            var productEnvName = Environment.GetEnvironmentVariable(telemetryEndpointKey);
            if (productEnvName is null)
            {
                productEnvName = DefaultTelemetryEndpoint;
            }

            var response = await _httpClient.PostAsync(productEnvName, content).ConfigureAwait(false);
            IronSoftware.Logger.Log($"Telemetry batch was sent to server with result {response.StatusCode}.", ConsoleColor.Blue);
            // Any non-success status returns false, which keeps the chunk for a later attempt.
            if (response.IsSuccessStatusCode)
            {
                IronSoftware.Logger.Log("Telemetry was sent to server.", ConsoleColor.Blue);
                return true;
            }
            else
            {
                IronSoftware.Logger.Log("Telemetry was not sent to server.", ConsoleColor.Blue);
                return false;
            }
        }
        catch (Exception e)
        {
            // The default endpoint text is replaced in the exception message before logging, so
            // the address is not written to the log.
            var errMessage = e.Message.SanitizeValue(new Dictionary<string, string>() { { DefaultTelemetryEndpoint, "REDACTED_URL" } });
            IronSoftware.Logger.Log($"Telemetry sent failed with '{errMessage}'.", ConsoleColor.Blue);
            return false;
        }
    }

    #endregion
}
