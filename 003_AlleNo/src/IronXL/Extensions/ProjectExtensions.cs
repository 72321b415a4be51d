/*
 * Extension methods on OpenProcess that register callbacks for normal process exit and for
 * unhandled exceptions, storing them in static fields shared by every OpenProcess. OpenNow hooks
 * AppDomain.ProcessExit, and IfFetalErrorOpenBySelf hooks UnhandledException. When an event fires,
 * the handler looks up OpenProcess.Instance and builds event args. It lets the stored callback
 * fill them, then passes a notice wrapping the args to Report.
 */
using System;

namespace IronXL.Extensions
{
    internal static class ProjectExtensions
    {
        #region Process Exiting

        private static Action<ExitingEventArgs> OnExiting;

        /// <summary>
        /// Register an action to be execute when the application exit
        /// </summary>
        /// <param name="self">The subject</param>
        /// <param name="action"></param>
        /// <returns>The subject</returns>
        public static OpenProcess OpenNow(this OpenProcess self, Action<ExitingEventArgs> action = default)
        {
            lock (self)
            {
                // The callback is replaced even when the hook already exists, so the last call
                // wins, and calling with no action clears it.
                OnExiting = action;
                // The registered DefaultExitHandler also marks the hook as done, so later calls
                // skip hooking and ProcessExit is subscribed at most once. If an ExitHandler was
                // already registered elsewhere, this code never hooks ProcessExit.
                if (ServiceLocator.Current.Resolve(typeof(ExitHandler)) == null)
                {
                    ServiceLocator.Current.Register(typeof(ExitHandler), new DefaultExitHandler());
                    HookProcessExit();
                }
            }
            return self;
        }

        public static bool ReportExit(this OpenProcess self)
        {
            var args = new ExitingEventArgs();
            OnExiting?.Invoke(args);
            return self.Report(new ExitingNotice(args));
        }

        private static void HookProcessExit()
        {
            AppDomain.CurrentDomain.ProcessExit += new EventHandler(DoProcessExit);
        }

        private static void DoProcessExit(object sender, EventArgs e)
        {
            var self = OpenProcess.Instance;
            if (self == null) return;
            self.ReportExit();
        }
        #endregion

        #region Unhandled OS Errors

        private static Action<ExitWithExceptionEventArgs> OnExceptionExit;

        /// <summary>
        /// Register an action to be execute when the application exit due to Exception
        /// </summary>
        /// <param name="self">The subject</param>
        /// <param name="action"></param>
        /// <returns>The subject</returns>
        public static OpenProcess IfFetalErrorOpenBySelf(this OpenProcess self, Action<ExitWithExceptionEventArgs> action = default)
        {
            lock (self)
            {
                OnExceptionExit = action;

                // hook to Unhandled OS Errors
                HookUnhandledException();
            }
            return self;
        }

        public static bool ReportExceptionExit(this OpenProcess self, Exception exception)
        {
            var args = new ExitWithExceptionEventArgs();
            OnExceptionExit?.Invoke(args);
            return self.Report(new ExitWithExceptionNotice(exception, args));
        }

        private static void HookUnhandledException()
        {
            // Removing before adding keeps a single subscription however often this runs, because
            // delegates for the same static method compare equal.
            AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(DoUnhandledExitException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(DoUnhandledExitException);
        }

        private static void DoUnhandledExitException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e?.ExceptionObject == null) return;
            var self = OpenProcess.Instance;
            if (self == null) return;
            // ExceptionObject need not be an Exception; such objects are ignored and nothing is
            // reported.
            var exception = e.ExceptionObject as Exception;

            if (exception != null)
            {
                self.ReportExceptionExit(exception);
            }
        }
        #endregion
    }
}
