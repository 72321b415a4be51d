/*
 * Holds process-wide debug and trace switches and routes named commands to a monitor, a forwarder
 * or stored state. Both switches are nullable fields filled lazily from default resolvers on first
 * read. Their setters log a message, and the debug setter also starts or stops the monitor.
 * OnCommand is the entry point: it dispatches by case-insensitive comparison against looked-up
 * command names, then forwards when tracing is on. The threshold and limit properties pass
 * straight through to the monitor.
 */
#nullable enable
using AlleNo.Extensions;
using System.Diagnostics;

namespace AlleNo.Extensions
{
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    internal static class  DebugRuntime
    {

        /// <summary>
        /// Null means unresolved, and the getter calls the default resolver again on every read
        /// while it stays null.
        /// </summary>
        static bool? debugEnabled = null;

        public static bool DebugEnabled
        {
            get
            {
                if (debugEnabled is null)
                {
                    debugEnabled = GetDefaultDebugEnabled();
                }
                // The default resolver returns null, so reads yield false until a value is
                // assigned.
                if (debugEnabled != null)
                {
                    return (bool)debugEnabled;
                }
                else
                {
                    return false;
                }
            }

            set
            {
                debugEnabled = value;
                // Each assignment calls Start or Stop again, even when the value is unchanged.
                if (debugEnabled == true)
                {
                    IronSoftware.Logger.Log(StringTable.Get(9072), ConsoleColor.DarkBlue);
                    DebugMonitor.Start();
                }
                else
                {
                    IronSoftware.Logger.Log(StringTable.Get(9173), ConsoleColor.DarkBlue);
                    DebugMonitor.Stop();
                }
            }
        }

        /// <summary>
        /// Same lazy scheme as the debug switch, but an unresolved value reads as true.
        /// </summary>
        static bool? traceEnabled = null;



        public static bool TraceEnabled
        {
            get
            {
                if (traceEnabled is null)
                {
                    // This stays null under an attached debugger or before a LogTime exists, so
                    // the getter returns true and asks again on the next read.
                    traceEnabled = GetDefaultTraceEnabled();
                }
                if (traceEnabled != null)
                {
                    return (bool)traceEnabled;
                }
                else
                {
                    return true;
                }
            }

            set
            {
                traceEnabled = value;
                if (traceEnabled == true)
                {
                    IronSoftware.Logger.Log(StringTable.Get(9095), ConsoleColor.DarkBlue);
                }
                else
                {
                    IronSoftware.Logger.Log(StringTable.Get(8851), ConsoleColor.DarkBlue);
                }
            }
        }

        /// <summary>
        /// This is set only by the first matching command in OnCommand, and while it is non-null
        /// every later command is ignored.
        /// </summary>
        static LogTime? activeLogTime;

        public static LogTime? ActiveLogTime
        {
            get { return activeLogTime; }
            private set { activeLogTime = value; }
        }

        static DebugOptions? options;

        public static DebugOptions? Options
        {
            get { return options; }
            private set { options = value; }
        }



        public static System.Decimal ValueThreshold
        {
            get { return DebugMonitor.ValueThreshold; }
            set { DebugMonitor.ValueThreshold = value; }
        }

        public static System.Decimal ValueLimit
        {
            get { return DebugMonitor.ValueLimit; }
            set { DebugMonitor.ValueLimit = value; }
        }

        public static System.TimeSpan TimeThreshold
        {
            get { return DebugMonitor.TimeThreshold; }
            set { DebugMonitor.TimeThreshold = value; }
        }

        #region Middleware

        public static void OnMethodCall(System.Reflection.MethodBase method)
        {
            // Method calls are recorded only while debug is on, which by default is false.
            if (DebugEnabled is false) // debug turned off
            {
                return;
            }

            DebugMonitor.Record(method);
        }


        public static void OnCommand(string command, DebugOptions commandOptions)
        {
            // This check precedes the log call, so ignored commands are neither logged nor
            // forwarded.
            if (ActiveLogTime is not null) // debug ALREADY turned on
            {
                return; // takes priority
            }

            IronSoftware.Logger.Log(StringTable.Get(8908), ConsoleColor.DarkBlue);

            switch (command)
            {
                case { } when command.Equals(StringTable.Get(9001), StringComparison.CurrentCultureIgnoreCase):

                    // This passes whatever Options an earlier options command stored, or null if
                    // none arrived first.
                    ActiveLogTime = LogTime.Create(command, Options);

                    break;
                // This command does nothing here, but it still reaches the forwarding step below.
                case { } when command.Equals(StringTable.Get(9048), StringComparison.CurrentCultureIgnoreCase):
                    break;
                case { } when command.Equals(StringTable.Get(9032), StringComparison.CurrentCultureIgnoreCase):

                    // This command reaches the monitor only while debug is on, unlike the default
                    // branch.
                    if (DebugEnabled is false) // debug turned off
                    {
                        break;
                    }

                    DebugMonitor.Handle(command, commandOptions);
                    break;
                case { } when command.Equals(StringTable.Get(9025), StringComparison.CurrentCultureIgnoreCase):

                    // Stored options take effect only for a LogTime created by a later command.
                    Options = commandOptions;

                    break;
                // This name shares the default branch and goes to the monitor whatever the debug
                // state.
                case { } when command.Equals(StringTable.Get(9016), StringComparison.CurrentCultureIgnoreCase):
                default:
                    DebugMonitor.Handle(command, commandOptions);
                    break;
            }
            // Forwarding runs after every branch, including the ones that did nothing.
            if (TraceEnabled is true)
            {
                DebugForwarder.Forward(command, commandOptions);
            }
        }

        #endregion

        static bool? GetDefaultTraceEnabled()
        {
            if (Debugger.IsAttached is false)
            {
                LogTime? logTime = ActiveLogTime;
                if (logTime is not null)
                {
                    return logTime.TraceEnabled;
                }
            }

            return null;
        }

        /// <summary>
        /// This always returns null, so DebugEnabled stays false until it is set explicitly.
        /// </summary>
        static bool? GetDefaultDebugEnabled()
        {

            return null;
        }

    }




}
