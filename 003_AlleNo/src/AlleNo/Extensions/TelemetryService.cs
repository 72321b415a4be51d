/*
 * Collects per-method usage counts in memory and drives their periodic hand-off. Track is the
 * entry point: it builds a key from the method's full name plus its reduced arguments, then
 * increments or creates a TelemetryData entry in a dictionary guarded by _telemetryDataLock.
 * Initialize must run first, because Track ignores calls while the batch timer is null; it applies
 * product settings, starts both timers and uploads stored chunks at once. Shutdown and Dispose
 * stop the timers, which also stops counting, and pass what is left to DoBatch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace AlleNo.Extensions {

    internal partial class TelemetryService : IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Name of the environment variable whose value, when set, replaces the default endpoint.
        /// </summary>
        private static readonly string telemetryEndpointKey = "TELEMETRY_ENDPOINT";
        private static readonly string DefaultTelemetryEndpoint = "https://telemetry.example/api/telemetry";
        /// <summary>
        /// Static, so identifiers added through PrivacyIdentifier are shared by every instance.
        /// </summary>
        private static string[] _privacyIdentifiers = { "default" };
        private readonly object _telemetryDataLock = new object();
        private readonly Dictionary<string, TelemetryData> _telemetryData = new Dictionary<string, TelemetryData>();
        private Timer _cycleTimer;
        private Timer _batchTimer;
        private string _productKey;
        private UxProduct? _uxProduct;
        /// <summary>
        /// The defaults are 300000 ms (5 minutes) for the cycle and 900000 ms (15 minutes) for the
        /// batch.
        /// </summary>
        private int _cycleIntervalMs = 1000 * 5 * 60;
        private int _batchIntervalMs = 1000 * 5 * 60 * 3;
        private TimeSpan _httpTimeout = TimeSpan.FromSeconds(2);

        #endregion

        #region Public Properties

        /// <summary>
        /// Product key.
        /// </summary>
        public string ProductKey
        {
            get => _productKey;
            set
            {
                // Entries already counted are rewritten under the lock so they carry the new key;
                // entries made later read _productKey in Track.
                lock (_telemetryDataLock)
                {
                    foreach (var telemetryData in _telemetryData.Values)
                    {
                        telemetryData.ProductKey = value;
                    }
                }
                _productKey = value;
            }
        }

        /// <summary>
        /// Ux product.
        /// </summary>
        public UxProduct? UxProduct
        {
            get => _uxProduct;
            set
            {
                lock (_telemetryDataLock)
                {
                    foreach (var telemetryData in _telemetryData.Values)
                    {
                        telemetryData.ProductAcronym = value?.Acronym ?? "";
                        // The version comes from the assembly's full name; a missing name or
                        // version gives an empty string.
                        telemetryData.ProductVersion = value is not null ? new AssemblyName(value.Assembly.FullName ?? "").Version?.ToString() ?? "" : "";
                    }
                }
                _uxProduct = value;
            }
        }

        /// <summary>
        /// Timeout of the upload requests.
        /// </summary>
        public TimeSpan HttpTimeout
        {
            get => _httpTimeout;
            set
            {
                // Seconds is only the seconds component, so a 90-second timeout is logged as
                // 30sec.
                IronSoftware.Logger.Log($"{nameof(HttpTimeout)} => {value.Seconds}sec", ConsoleColor.Blue);
                _httpTimeout = value;
            }
        }

        /// <summary>
        /// Interval of the cycle timer in minutes.
        /// </summary>
        public decimal CycleIntervalMinutes
        {
            // Integer division truncates: 90000 ms gives 90, then 1 minute.
            get => _cycleIntervalMs / 1000 / 60;
            set
            {
                IronSoftware.Logger.Log($"{nameof(CycleIntervalMinutes)} => {value}min", ConsoleColor.Blue);
                // A value of 1.5 gives 90000 ms; a value beyond int range makes the decimal-to-int
                // cast throw OverflowException. Change applies the interval to a running timer,
                // while before Initialize only the field is set and is used when the timer starts.
                _cycleIntervalMs = (int)(value * 1000 * 60);
                _cycleTimer?.Change(_cycleIntervalMs, _cycleIntervalMs);
            }
        }

        /// <summary>
        /// Interval of the batch timer in minutes.
        /// </summary>
        public decimal BatchIntervalMinutes
        {
            get => _batchIntervalMs / 1000 / 60;
            set
            {
                IronSoftware.Logger.Log($"{nameof(BatchIntervalMinutes)} => {value}min", ConsoleColor.Blue);
                // Same conversion as the cycle interval: 15 gives 900000 ms.
                _batchIntervalMs = (int)(value * 1000 * 60);
                _batchTimer?.Change(_batchIntervalMs, _batchIntervalMs);
            }
        }

        /// <summary>
        /// Adds comma separated privacy identifiers.
        /// </summary>
        public string PrivacyIdentifier
        {
            set
            {
                // Null or whitespace-only input is rejected before anything is merged.
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new ArgumentException("PrivacyIdentifier cannot be null.");
                }
                // Only letters, digits, commas and whitespace pass, so a hyphen or a dot throws.
                if (value.Any(c => !char.IsLetterOrDigit(c) && c != ',' && !char.IsWhiteSpace(c)))
                {
                    throw new ArgumentException("PrivacyIdentifier contains invalid characters.");
                }
                var identifiers = new HashSet<string>(_privacyIdentifiers ?? Array.Empty<string>());
                // Input "a, b,,a" adds a and b: empty entries are dropped, names are trimmed, and
                // the HashSet discards duplicates, including ones already present such as default.
                foreach (var identifier in value.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(i => i.Trim()))
                {
                    identifiers.Add(identifier);
                }
                _privacyIdentifiers = identifiers.ToArray();
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the product and starts the timers.
        /// </summary>
        public void Initialize(string productKey, UxProduct uxProduct)
        {
            ProductKey = productKey;
            UxProduct = uxProduct;
            IronSoftware.Logger.Log($"Initializing {nameof(TelemetryService)}: uxProduct={uxProduct?.Acronym}, cycleTimer={CycleIntervalMinutes}min, batchTimer={BatchIntervalMinutes}min, httpTimeout={HttpTimeout.Seconds}sec.", ConsoleColor.Blue);
            StartBatchTimer();
            StartCycleTimer();
            // Uploads stored chunks right away instead of waiting for the first batch tick, which
            // comes only after one full interval.
            _ = UploadAsync();
        }

        /// <summary>
        /// Stops the timers and stores the collected telemetry.
        /// </summary>
        public void Shutdown()
        {
            // Setting the field to null also makes Track ignore any further calls.
            if (_batchTimer is not null)
            {
                _batchTimer.Dispose();
                _batchTimer = null;
            }

            if (_cycleTimer is not null)
            {
                _cycleTimer.Dispose();
                _cycleTimer = null;
            }

            // Passes counts gathered since the last cycle to DoBatch; with nothing counted it
            // returns at once, so a repeated Shutdown or Dispose does no more than skip the null
            // timers.
            DoBatch();
        }

        /// <summary>
        /// Counts a call of the method with its parameters.
        /// </summary>
        public void Track(MethodBase method, params object?[] parameters)
        {
            if (_batchTimer is null)
            {
                return;
            }
            var fullName = GetFullName(method);

            var args = ExtractParameters(method, parameters);

            // Equal method names with equal reduced arguments share one key, such as
            // "Ns.Doc.Save,format:Png,compress:true", so two different non-empty paths count as
            // the same call.
            var key = AddLogStep(fullName, args);
            lock (_telemetryDataLock)
            {
                if (_telemetryData.TryGetValue(key, out var telemetryData))
                {
                    // Lookup, increment and insert share one lock, so concurrent Track calls
                    // neither lose increments nor add the same key twice.
                    telemetryData.UsageCount = telemetryData.UsageCount + 1;
                    return;
                }
                _telemetryData.Add(key, new TelemetryData(_productKey, fullName, UxProduct, args));
            }
        }

        /// <summary>
        /// Adds a log step to count.
        /// </summary>
        public string AddLogStep(string methodFullName, Dictionary<string, object?>? parameters)
        {
            // With no arguments the key is just the method's full name.
            if (parameters == null || parameters.Count == 0)
            {
                return methodFullName;
            }

            // Values already hold SerializeParameter results, so an enum name is kept as it is
            // rather than reduced again to true.
            var paramsHash = string.Join(",", parameters.Select(kvp => $"{kvp.Key}:{(kvp.Value is string ? kvp.Value : SerializeParameter(kvp.Value))}"));
            return $"{methodFullName},{paramsHash}";
        }

        /// <summary>
        /// Current usage count.
        /// </summary>
        public int GetUsageCount(string methodFullName, Dictionary<string, object?>? parameters = null)
        {
            // A string value is used unchanged, so passing a raw string argument gives a different
            // key from the one Track built, where that string had become true or false.
            var key = AddLogStep(methodFullName, parameters);
            lock (_telemetryDataLock)
            {
                if (_telemetryData.TryGetValue(key, out var telemetryData))
                {
                    return telemetryData.UsageCount;
                }
            }
            // An unknown key gives 0 instead of throwing.
            return 0;
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            Shutdown();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Gets a full name of the method.
        /// </summary>
        private static string GetFullName(MethodBase method) => $"{method.DeclaringType.FullName}.{method.Name}";

        #endregion
    }
}
