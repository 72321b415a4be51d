using System;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Win32;

namespace IronXL.Extensions
{
    /// <summary>
    ///     Helper class to track how the application is used.
    /// </summary>
    internal sealed class UsageTracker
    {
        private struct UsageData
        {
            private long lastUsedTicks;

            private int usageCount;

            public long LastUsedTicks
            {
                get
                {
                    return lastUsedTicks;
                }
                set
                {
                    lastUsedTicks = value;
                }
            }

            public int UsageCount
            {
                get
                {
                    return usageCount;
                }
                set
                {
                    usageCount = value;
                }
            }
        }

        private static readonly hknzbp<UsageData> usageStore;

        private static string applicationName;

        /// <summary>
        ///     Gets the name of the application that's running on the client machine.
        /// </summary>
        /// <value>
        ///     A <see cref="T:System.String" /> value.
        /// </value>
        public static string ApplicationName
        {
            get
            {
                if (applicationName == null)
                {
                    try
                    {
                        applicationName = GetApplicationName();
                    }
                    catch (Exception)
                    {
                        applicationName = "Unknown";
                    }
                }
                return applicationName;
            }
        }

        /// <summary>
        ///     Gets the number of times that the application has been used.
        /// </summary>
        /// <value>
        ///     An <see cref="T:System.Int32" /> value.
        /// </value>
        public static int UsageCount => usageStore.ebarsi.UsageCount;

        /// <summary>
        ///     Gets the date and time that the application was first recorded as used.
        /// </summary>
        /// <value>
        ///     A <see cref="T:System.DateTime" /> value.
        /// </value>
        public static DateTime LastUsed => new DateTime(usageStore.ebarsi.LastUsedTicks);

        /// <summary>
        ///     Constructor
        /// </summary>
        static UsageTracker()
        {
            Guid guid;
            guid = hknyzm.qmcenw(Assembly.GetExecutingAssembly().FullName);
            usageStore = new hknzbp<UsageData>(guid.ToString("N"));
            if (usageStore.jddsnu())
            {
                UsageData data = usageStore.ebarsi;
                if (data.LastUsedTicks == 0)
                {
                    data.LastUsedTicks = DateTime.UtcNow.Ticks;
                }
                data.UsageCount++;
                usageStore.ebarsi = data;
            }
        }

        private static string GetApplicationName()
        {
            string text;
            text = null;
            try
            {
                Process currentProcess;
                currentProcess = Process.GetCurrentProcess();
                if (currentProcess != null)
                {
                    text = currentProcess.ProcessName;
                }
            }
            catch (Exception)
            {
            }
            if (text == null)
            {
                Assembly executingAssembly;
                executingAssembly = Assembly.GetExecutingAssembly();
                if (executingAssembly != null)
                {
                    AssemblyName assemblyName;
                    assemblyName = new AssemblyName(executingAssembly.FullName);
                    text = assemblyName.Name;
                }
            }
            if (text == null)
            {
                text = AppDomain.CurrentDomain.FriendlyName;
            }
            return text;
        }
    }
}
