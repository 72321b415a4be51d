namespace AlleNo.Extensions
{
    /// <summary>
    /// Process-wide switches and shared state of the logging subsystem: invocation logging,
    /// telemetry and the local datapoint recorder.
    /// </summary>
    internal static partial class LoggingControl
    {
        /// <summary>
        /// Logger that records method invocations.
        /// </summary>
        private static readonly imbfpt logger = new imbfpt();

        /// <summary>
        /// Local datapoint recorder; null while datapoint logging is off.
        /// </summary>
        private static imbfpv datapointRecorder;

        /// <summary>
        /// Lock object guarding <see cref="datapointRecorder"/>.
        /// </summary>
        private static readonly object syncRoot = new object();

        /// <summary>
        /// Cached state of <see cref="LoggingEnabled"/>.
        /// </summary>
        private static System.Nullable<bool> loggingEnabled;

        /// <summary>
        /// Cached state of <see cref="TelemetryEnabled"/>.
        /// </summary>
        private static System.Nullable<bool> telemetryEnabled;

        /// <summary>
        /// Cached state of <see cref="DatapointLoggingEnabled"/>.
        /// </summary>
        private static System.Nullable<bool> datapointLoggingEnabled;

        private static imbfnu currentLicense;

        private static imbfpe currentConfiguration;

        /// <summary>
        /// Global switch for invocation logging. Can only be changed once a license
        /// has been resolved and that license permits it.
        /// </summary>
        public static bool LoggingEnabled
        {
            get
            {
                if (!loggingEnabled.HasValue)
                {
                    // The value is resolved once and cached; later changes to whatever tlwweq
                    // reads have no effect until the setter writes a new value.
                    loggingEnabled = tlwweq();
                }
                // Only reached with no value when the resolver returned null; the cache then stays
                // empty and the resolver runs again on the next read.
                if (loggingEnabled.HasValue)
                {
                    return loggingEnabled.Value;
                }
                return imbfrd.jichoq(0) != 0;
            }
            set
            {
                // Without a resolved license the request is logged and dropped, so the switch
                // keeps its previous value.
                if (License == null)
                {
                    IronSoftware.Logger.Log(imbfrc.jichon(17882), (System.ConsoleColor)imbfrd.jichoq(4));
                    return;
                }
                // A license that does not permit it is treated the same way as a missing one: the
                // value is not stored.
                if (!License.trdokj)
                {
                    IronSoftware.Logger.Log(imbfrc.jichon(17806), (System.ConsoleColor)imbfrd.jichoq(4));
                    return;
                }
                loggingEnabled = new System.Nullable<bool>(value);
                if (value)
                {
                    IronSoftware.Logger.Log(imbfrc.jichon(17980), (System.ConsoleColor)imbfrd.jichoq(4));
                    imbfnu license = License;
                    string licenseKey = license == null ? null : license.trdojo;
                    // License is non-null here because of the check above, so the key passed is
                    // always the license's own key.
                    logger.waiqnl(licenseKey, Configuration);
                    return;
                }
                IronSoftware.Logger.Log(imbfrc.jichon(17937), (System.ConsoleColor)imbfrd.jichoq(4));
                // Turning logging off flushes the invocation logger through the same call Flush
                // uses.
                logger.waiqnm();
            }
        }

        /// <summary>
        /// Global switch for telemetry transmission.
        /// </summary>
        public static bool TelemetryEnabled
        {
            get
            {
                if (!telemetryEnabled.HasValue)
                {
                    telemetryEnabled = ResolveTelemetryDefault();
                }
                if (telemetryEnabled.HasValue)
                {
                    return telemetryEnabled.Value;
                }
                return imbfrd.jichoq(0) != 0;
            }
            set
            {
                // Unlike LoggingEnabled, this setter needs no license and starts or stops nothing;
                // it only stores the value and logs the change.
                telemetryEnabled = new System.Nullable<bool>(value);
                if (telemetryEnabled.Value)
                {
                    IronSoftware.Logger.Log(imbfrc.jichon(18155), (System.ConsoleColor)imbfrd.jichoq(4));
                    return;
                }
                IronSoftware.Logger.Log(imbfrc.jichon(18123), (System.ConsoleColor)imbfrd.jichoq(4));
            }
        }

        /// <summary>
        /// Global switch for local datapoint file logging. Turning it on starts the recorder
        /// when a license and configuration are present; turning it off stops the recorder.
        /// </summary>
        public static bool DatapointLoggingEnabled
        {
            get
            {
                if (!datapointLoggingEnabled.HasValue)
                {
                    datapointLoggingEnabled = tlwweq();
                }
                if (datapointLoggingEnabled.HasValue)
                {
                    return datapointLoggingEnabled.Value;
                }
                return imbfrd.jichoq(0) != 0;
            }
            set
            {
                datapointLoggingEnabled = new System.Nullable<bool>(value);
                if (datapointLoggingEnabled.Value)
                {
                    IronSoftware.Logger.Log(imbfrc.jichon(18092), (System.ConsoleColor)imbfrd.jichoq(4));
                    lock (syncRoot)
                    {
                        // Turning the switch on before Configure only stores the value; the
                        // recorder is created later by Configure through StartDatapointRecorder.
                        if (datapointRecorder == null && License != null && Configuration != null)
                        {
                            // Created and started inside the lock, so a concurrent Flush or
                            // off-switch cannot see a half-started recorder.
                            datapointRecorder = new imbfpv();
                            imbfpv recorder = datapointRecorder;
                            imbfnu license = License;
                            string licenseKey = license == null ? null : license.trdojo;
                            recorder.qdqsty(licenseKey, Configuration);
                        }
                    }
                    return;
                }
                IronSoftware.Logger.Log(imbfrc.jichon(18060), (System.ConsoleColor)imbfrd.jichoq(4));
                lock (syncRoot)
                {
                    if (datapointRecorder != null)
                    {
                        // Turning the switch off stops the recorder with qdqstz, while Flush
                        // disposes it; both leave the field null so a later switch-on can create a
                        // new one.
                        datapointRecorder.qdqstz();
                        datapointRecorder = null;
                    }
                }
            }
        }

        /// <summary>
        /// Resolved license state. Null until <see cref="Configure"/> succeeds.
        /// </summary>
        public static imbfnu License
        {
            get
            {
                return currentLicense;
            }
            private set
            {
                currentLicense = value;
            }
        }

        /// <summary>
        /// Configuration passed to <see cref="Configure"/>.
        /// </summary>
        public static imbfpe Configuration
        {
            get
            {
                return currentConfiguration;
            }
            private set
            {
                currentConfiguration = value;
            }
        }

        /// <summary>
        /// Sets or gets the workflow ID.
        /// </summary>
        public static decimal WorkflowId
        {
            get
            {
                return logger.cwsjng;
            }
            set
            {
                logger.cwsjng = value;
            }
        }

        /// <summary>
        /// Sets or gets the tier ID.
        /// </summary>
        public static decimal TierId
        {
            get
            {
                return logger.cwsjnh;
            }
            set
            {
                logger.cwsjnh = value;
            }
        }

        /// <summary>
        /// Sets the license id.
        /// </summary>
        public static string LicenseId
        {
            set
            {
                logger.cwsjni = value;
            }
        }

        /// <summary>
        /// Records an invocation of the given method with its arguments when logging is enabled.
        /// </summary>
        public static void LogInvocation(System.Reflection.MethodBase method, params object[] arguments)
        {
            // A null method is ignored silently rather than passed to the logger.
            if (!LoggingEnabled || (object)method == null)
            {
                return;
            }
            logger.waiqnn(method, arguments);
        }

        /// <summary>
        /// Resolves the license once and starts every enabled sink with it.
        /// </summary>
        public static void Configure(string licenseKey, imbfpe configuration)
        {
            if (License != null)
            {
                return;
            }
            // Reading the three switches here fills their cached values before License is set, so
            // ResolveTelemetryDefault sees a null license at this point.
            if (LoggingEnabled || TelemetryEnabled || DatapointLoggingEnabled)
            {
                IronSoftware.Logger.Log(imbfrc.jichon(18392), (System.ConsoleColor)imbfrd.jichoq(4));
            }
            try
            {
                License = imbfnu.bngufi(licenseKey, configuration);
            }
            catch (IronSoftware.Exceptions.LicensingException exception)
            {
                IronSoftware.Logger.Log(imbfrc.jichon(18350) + exception.Message, (System.ConsoleColor)imbfrd.jichoq(4));
                return;
            }
            // Configuration is stored only after the license resolved; on a LicensingException
            // both stay unset and no sink is started.
            Configuration = configuration;
            if (LoggingEnabled)
            {
                logger.waiqnl(licenseKey, configuration);
            }
            if (TelemetryEnabled)
            {
                imbfpu.vyohtc(licenseKey, configuration);
            }
            if (DatapointLoggingEnabled)
            {
                StartDatapointRecorder(configuration, licenseKey);
            }
        }

        /// <summary>
        /// Starts the local datapoint recorder unless one is already running.
        /// </summary>
        private static void StartDatapointRecorder(imbfpe configuration, string licenseKey)
        {
            lock (syncRoot)
            {
                // Keeps one recorder at most when Configure and the DatapointLoggingEnabled setter
                // race.
                if (datapointRecorder != null)
                {
                    return;
                }
                datapointRecorder = new imbfpv();
                datapointRecorder.qdqsty(licenseKey, configuration);
            }
        }

        /// <summary>
        /// Appends one double datapoint to the local datapoint file.
        /// </summary>
        public static void RecordDouble(imbfpe configuration, int methodId, string label, double value)
        {
            if (!DatapointLoggingEnabled)
            {
                return;
            }
            // The field is read twice without the lock, so it can become null between this check
            // and the call below if another thread turns the recorder off.
            if (datapointRecorder == null)
            {
                return;
            }
            datapointRecorder.qdqsuk(configuration, methodId, label, value);
        }

        /// <summary>
        /// Appends one long datapoint to the local datapoint file.
        /// </summary>
        public static void RecordLong(imbfpe configuration, bool flag, int methodId, long value)
        {
            if (!DatapointLoggingEnabled)
            {
                return;
            }
            if (datapointRecorder == null)
            {
                return;
            }
            datapointRecorder.qdqsul(configuration, flag, methodId, value);
        }

        /// <summary>
        /// Appends one snapshot of named values to the local datapoint file.
        /// </summary>
        public static void RecordSnapshot(string label, System.Collections.Generic.Dictionary<string, object> values)
        {
            if (!DatapointLoggingEnabled)
            {
                return;
            }
            // Copied to a local first, so the null check and the call below use the same instance
            // even if another thread clears the field in between.
            imbfpv recorder = datapointRecorder;
            if (recorder == null)
            {
                return;
            }
            recorder.qdqsum(label, values);
        }

        /// <summary>
        /// Flushes the invocation logger and disposes the datapoint recorder; safe to call more than once.
        /// </summary>
        public static void Flush()
        {
            // The invocation logger is flushed outside the lock; only the recorder field is
            // guarded by syncRoot.
            logger.waiqnm();
            lock (syncRoot)
            {
                if (datapointRecorder != null)
                {
                    // After disposal the field is cleared, so a second Flush finds nothing to
                    // dispose and only flushes the logger again.
                    datapointRecorder.Dispose();
                    datapointRecorder = null;
                }
            }
        }

        /// <summary>
        /// Default telemetry state: taken from the license while a debugger is attached.
        /// </summary>
        private static System.Nullable<bool> ResolveTelemetryDefault()
        {
            // Without a debugger the default comes from imbfrd.jichoq(0), the same value the
            // getters fall back on.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                imbfnu license = License;
                if (license == null)
                {
                    // Returning null leaves telemetryEnabled uncached, so the default is resolved
                    // again on the next read, possibly after a license has been set.
                    return default(System.Nullable<bool>);
                }
                return new System.Nullable<bool>(license.trdokh);
            }
            return new System.Nullable<bool>(imbfrd.jichoq(0) != 0);
        }
    }
}
