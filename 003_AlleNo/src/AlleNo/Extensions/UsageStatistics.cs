/*
 * Counts how many times the hosting process has started and records when it first ran. The count
 * and date live in a small record kept by a store whose key comes from a GUID built from the
 * executing assembly's full name. The static constructor loads the record once per AppDomain,
 * stamps the first-run time if needed, adds to the run count and writes the record back, so
 * RunCount and FirstRunDate read the updated values. ProcessName is worked out lazily and cached.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal sealed class UsageStatistics
    {
        private static readonly gfvfzo<UsageRecord> store;
        private static string processName;
        public UsageStatistics()
        { }

        public static string ProcessName
        {
            get
            {
                // A non-null result is cached after the first call; if GetProcessName throws, a
                // fixed fallback string is cached instead, so the lookup is not retried.
                if (processName == null)
                {
                    try
                    {
                        processName = GetProcessName();
                    }
                    catch (Exception)
                    {
                        processName = gfvgif.fmuscf(gfviil.cnjjig("<REDACTED>", 62446), gfviii.cnjjhw(1402));
                    }
                }

                return processName;
            }
        }

        public static int RunCount => store.enanwr.RunCount;
        /// <summary>
        /// The ticks come from DateTime.UtcNow, so this is a UTC instant, although the constructed
        /// DateTime has Unspecified kind.
        /// </summary>
        public static DateTime FirstRunDate => new DateTime(store.enanwr.FirstRunTicks);

        static UsageStatistics()
        {
            Guid serialGuid = gfvfyd.hhcmat(Assembly.GetExecutingAssembly().FullName);
            store = new gfvfzo<UsageRecord>(serialGuid.ToString(gfvgif.fmuscf(gfviil.cnjjig("<REDACTED>", 61312), gfviii.cnjjhw(1403))));
            // The record is changed only when store.phxmpw() returns true; otherwise the stored
            // values stay as they are.
            if (store.phxmpw())
            {
                UsageRecord serial = store.enanwr;
                // Zero marks a record that was never stamped, so the first-run time is set once
                // and kept on later runs.
                if (serial.FirstRunTicks == 0L)
                {
                    serial.FirstRunTicks = DateTime.UtcNow.Ticks;
                }

                serial.RunCount += gfviii.cnjjhw(0);
                // UsageRecord is a struct, so serial is a copy; without this assignment the
                // changes would not reach the store.
                store.enanwr = serial;
            }
        }

        /// <summary>
        /// Tries three sources in order: the current process name, then the executing assembly's
        /// simple name, then the AppDomain friendly name. An exception from the process lookup is
        /// swallowed so that the next source is used.
        /// </summary>
        private static string GetProcessName()
        {
            string name = null;
            try
            {
                Process currentProcess = Process.GetCurrentProcess();
                if (currentProcess != null)
                {
                    name = currentProcess.ProcessName;
                }
            }
            catch (Exception)
            { }

            if (name == null)
            {
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                if (executingAssembly != null)
                {
                    AssemblyName assemblyName = new AssemblyName(executingAssembly.FullName);
                    name = assemblyName.Name;
                }
            }

            if (name == null)
            {
                name = AppDomain.CurrentDomain.FriendlyName;
            }

            return name;
        }

        private struct UsageRecord
        {
            private long firstRunTicks;
            private int runCount;
            public long FirstRunTicks { get => firstRunTicks; set => firstRunTicks = value; }
            public int RunCount { get => runCount; set => runCount = value; }
        }
    }
}
