/*
 * Holds process-wide diagnostic state in static fields. RegisterHelp records a log path and
 * DiagnosticInfo once and starts a LogHelp, and that LogHelp then supplies the default values of
 * the EnableAssemblyHelp and EnableDebug switches. Both switches are resolved lazily and cached.
 * Turning assembly help on or off registers or clears the shared DiagnosticHelper, which also
 * holds the threshold, delay and timeout settings exposed here. StartRuntimeMethodLogging passes a
 * method to that helper only while assembly help is on, so RegisterHelp is expected to run before
 * the switches or logging are used.
 */
using System;
using System.Reflection;
using AlleNo.Internal;
using IronSoftware;

namespace AlleNo.Extensions
{
    internal static class HelpersHolder
    {
        /// <summary>
        /// A single helper is shared by every member, and the Debug* timing properties read and
        /// write its settings directly.
        /// </summary>
        private static readonly DiagnosticHelper _diagnosticHelper = new DiagnosticHelper();

        /// <summary>
        /// Null means not yet resolved; the getters fill these fields on first read.
        /// </summary>
        private static bool? _enableAssemblyHelp = null;
        private static bool? _enableDebug = null;
        private static LogHelp _debugHelp = null;
        private static DiagnosticInfo _diagnosticInfo = null;


        public static bool EnableAssemblyHelp
        {
            get
            {
                // GetEnableAssemblyHelp yields null while no help is registered, so the cache
                // stays null and is retried on later reads, returning false meanwhile.
                if (_enableAssemblyHelp == null)
                {
                    _enableAssemblyHelp = GetEnableAssemblyHelp();
                }
                return _enableAssemblyHelp ?? default;
            }
            set
            {
                // Changes are ignored, with a log message, until RegisterHelp has started a
                // LogHelp and that LogHelp reports a valid license.
                if (DebugHelp == null)
                {
                    Logger.Log(Messages.DiagnosticHelperBlockedByLicense, ConsoleColor.DarkRed);
                    return;
                }

                if (DebugHelp.IsLicenseValid == false)
                {
                    Logger.Log(Messages.DiagnosticHelperBlockedByLicense, ConsoleColor.DarkRed);
                    return;
                }

                _enableAssemblyHelp = value;

                if (value)
                {
                    Logger.Log(Messages.AssemblyHelpEnabled, ConsoleColor.DarkRed);
                    // Registers with the same log path and DiagnosticInfo that RegisterHelp
                    // recorded.
                    _diagnosticHelper.TryRegister(DebugHelp?.LogFilePath, DiagnosticInfo);
                }
                else
                {
                    Logger.Log(Messages.AssemblyHelpDisabled, ConsoleColor.DarkRed);
                    _diagnosticHelper.TryClear();
                }
            }
        }

        public static bool EnableDebug
        {
            get
            {
                // Without an attached debugger, false is cached for good; with a debugger attached
                // but no help registered, the null result is retried on the next read.
                if (_enableDebug == null)
                {
                    _enableDebug = GetEnableDebug();
                }
                return _enableDebug ?? default;
            }
            set
            {
                // There is no license check and no registration with DebugLogHelper here; only the
                // flag and a log line change.
                _enableDebug = value;
                if (_enableDebug.Value)
                {
                    Logger.Log(Messages.DebugEnabled, ConsoleColor.DarkRed);
                }
                else
                {
                    Logger.Log(Messages.DebugDisabled, ConsoleColor.DarkRed);
                }
            }
        }
        public static LogHelp DebugHelp
        {
            get
            {
                return _debugHelp;
            }
            private set
            {
                _debugHelp = value;
            }
        }
        public static DiagnosticInfo DiagnosticInfo
        {
            get
            {
                return _diagnosticInfo;
            }
            private set
            {
                _diagnosticInfo = value;
            }
        }
        public static decimal DebugDiagnosticThreshold
        {
            get
            {
                return _diagnosticHelper.DiagnosticThreshold;
            }
            set
            {
                _diagnosticHelper.DiagnosticThreshold = value;
            }
        }
        public static decimal DebugOperationDelay
        {
            get
            {
                return _diagnosticHelper.OperationDelay;
            }
            set
            {
                _diagnosticHelper.OperationDelay = value;
            }
        }
        public static TimeSpan DebugOperationDebugTimeout
        {
            get
            {
                return _diagnosticHelper.OperationTimeout;
            }
            set
            {
                _diagnosticHelper.OperationTimeout = value;
            }
        }
        public static void StartRuntimeMethodLogging(MethodBase op)
        {
            // Reading EnableAssemblyHelp may resolve and cache the switch as a side effect.
            if (EnableAssemblyHelp == false) return;
            if(op == null) return;
            _diagnosticHelper.AssemblyHelpLargeOperationTimeoutRestart(op, "");
        }

        
        public static void RegisterHelp(string logFIlePath, DiagnosticInfo diagnosticInfo)
        {
            // Only the first registration takes effect; later calls return without touching any
            // state.
            if (DebugHelp is not null)
            {
                return;
            }
            Logger.Log(Messages.HelpStarted, ConsoleColor.DarkRed);
            // DiagnosticInfo is stored before LogHelp.Start, so the started help and later setter
            // calls use the same instance.
            DiagnosticInfo = diagnosticInfo;
            DebugHelp = LogHelp.Start(logFIlePath, DiagnosticInfo);

            // This is read after DebugHelp is set, so a switch that is still unresolved now takes
            // the registered help's setting.
            if (EnableAssemblyHelp)
            {
                _diagnosticHelper.TryRegister(logFIlePath, diagnosticInfo);
            }

            if (EnableDebug)
            {
                DebugLogHelper.Register(logFIlePath, diagnosticInfo);
            }
        }
                
        /// <summary>
        /// Returns the debug setting of the registered help while a debugger is attached, otherwise false.
        /// </summary>
        private static bool? GetEnableDebug()
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                return DebugHelp?.EnableDebug;
            }
            return false;
        }
        /// <summary>
        /// Returns the method tracing setting of the registered help, if any.
        /// </summary>
        private static bool? GetEnableAssemblyHelp()
        {
            return DebugHelp?.EnableMethodTracing;
        }
    }
}
