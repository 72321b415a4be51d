/*
 * Holds lazily defaulted flags that decide which loggers run, and attaches a worksheet logger
 * once. Each flag's backing field starts null and a get computes its default; a null default falls
 * back to a Constants value without being stored, so it is recomputed on later gets. Setting
 * HasVersionLock also starts or stops ExcelOperationsLogger. AttachForWorkSheet creates the
 * WorkSheetLogger, then initializes ExcelOperationsLogger and JsonDataLogger according to the two
 * flags. The threshold and time-limit properties pass straight through to ExcelOperationsLogger.
 */
#region

using System;
using System.Diagnostics;
using System.Reflection;
using IronSoftware;

#endregion
namespace AlleNo.Extensions
{
    internal static class Extensions
    {
        /// <summary>
        /// GetDefaultHasVersionLock returns null, so until the setter runs, the getter falls
        /// through to Constants.GetInt(0) on every call.
        /// </summary>
        private static bool? publicHasLock;
        private static bool? checkLicenseKey;

        public static bool HasVersionLock {
        get {
                // Initialize on first invocation
                if (!publicHasLock.HasValue) { publicHasLock = GetDefaultHasVersionLock(); }
                return publicHasLock ?? Constants.GetInt(0) != 0;
        }
            set {
                publicHasLock = value;
            if (publicHasLock.Value == true)
            { Logger.Log("License check is Disabled", (ConsoleColor)Constants.GetInt(4)); ExcelOperationsLogger.Start(); }

            else { Logger.Log("License check is Enabled", (ConsoleColor)Constants.GetInt(4)); ExcelOperationsLogger.Stop(); }
            }
        }
        public static bool CheckLicenseKey
        {
            get
            {
                // With a debugger attached and no worksheet logger yet, the default is null and
                // stays unstored, so a get after AttachForWorkSheet picks up that logger's
                // IsDebugMode.
                if (!checkLicenseKey.HasValue) { checkLicenseKey = GetDefaultCheckLicenseKey(); }
                return checkLicenseKey ?? Constants.GetInt(1) != 0;
            }
            set
            {
                checkLicenseKey = value;
                if (value == true)
                {
                    Logger.Log("License check is Disabled", (ConsoleColor)Constants.GetInt(4));
                }

                else { 
                    Logger.Log("License check is Enabled", (ConsoleColor)Constants.GetInt(4)); 
                }
            }
        }
        public static WorkSheetLogger worksheetLogger { get; private set; }

        public static WorkSheetLoggerType LoggerType { get; private set; }

        public static void LogExceptionStackTrace(MethodBase methodBase)
        {
            if (HasVersionLock)
                ExcelOperationsLogger.LogMethod(methodBase);
        }

        public static void AttachForWorkSheet(string filePath, WorkSheetLoggerType debugMode)
        {
            // Later calls return here, so the first file path and logger type are kept.
            if (worksheetLogger is not null)
            {
                           return;
            }
            Logger.Log("Initializing WorkSheetLogger", (ConsoleColor)Constants.GetInt(4));
            LoggerType = debugMode;
            worksheetLogger = WorkSheetLogger.Create(filePath, LoggerType);

            if (HasVersionLock)
                ExcelOperationsLogger.Init(filePath, debugMode);
            // This is read after worksheetLogger is assigned, so under a debugger its default
            // comes from the new logger.
            if (CheckLicenseKey)
                JsonDataLogger.Init(filePath, debugMode);
        }

        public static decimal LogWarningThresholdMegabytes {
        get => ExcelOperationsLogger.WarningThresholdMegabytes;
            set => ExcelOperationsLogger.WarningThresholdMegabytes = value;
        }
        public static decimal LogLimitThresholdMegabytes
        {
            get => ExcelOperationsLogger.LimitThresholdMegabytes;
            set => ExcelOperationsLogger.LimitThresholdMegabytes = value;
        }
        public static TimeSpan LogTimeLimit
        {
            get => ExcelOperationsLogger.TimeLimit;
            set => ExcelOperationsLogger.TimeLimit = value;
        }

        private static bool? GetDefaultCheckLicenseKey()
        {
            if (Debugger.IsAttached)
            {
                WorkSheetLogger logger = worksheetLogger;
                if (logger == null)
                {
                    return null;
                }
                return logger.IsDebugMode;
            }
            // Without a debugger the result does not depend on worksheetLogger.
            return Constants.GetInt(0) != 0;
        }

        private static bool? GetDefaultHasVersionLock()
        {
            return null;
        }
    }
}
