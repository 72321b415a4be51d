using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace IronXL.Extensions
{
    /// <summary>
    /// Extension methods that report exceptions and feedback through a logger.
    /// </summary>
    internal static class ExceptionLoggingExtensions
    {
        private static Action<yexmyy> exceptionCustomization;

        private static Action<yexmzh> feedbackCustomization;

        /// <summary>
        /// Stores the callback that customizes exception reports and reports
        /// unhandled exceptions of the current domain.
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="customization">An optional callback delegate for customizing the report</param>
        /// <returns>logger</returns>
        public static yexmye EnableExceptionReporting(this yexmye logger, Action<yexmyy> customization = null)
        {
            // The lock is taken on the logger passed in, while the customization field is static,
            // so calls made with different loggers are not serialized against each other.
            lock (logger)
            {
                ExceptionLoggingExtensions.exceptionCustomization = customization;
                // The handler is removed before it is added again, so enabling reporting more than
                // once still reports every unhandled exception only once.
                HookUnhandledExceptions();
            }

            return logger;
        }

        /// <summary>
        /// Reports the specified exception.
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="exception">The exception that you wish to report</param>
        public static bool ReportException(this yexmye logger, Exception exception)
        {
            var ea = new yexmyy();
            // The callback is read once into a local so that a concurrent Enable call cannot swap
            // it between the null check and the call; a callback that throws makes this method
            // throw instead of reporting.
            var cust = ExceptionLoggingExtensions.exceptionCustomization;
            if (cust != null) cust(ea);
            var e = new yexmyu(exception, ea);

            return logger.vjswwc(e);
        }

        private static void HookUnhandledExceptions()
        {
            AppDomain.CurrentDomain.UnhandledException -= OnUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e == null) return;
            // The handler resolves the logger at the time of the event rather than capturing the
            // one passed to EnableExceptionReporting; with no current logger nothing is reported.
            var l = yexmye.gtxhuz;
            if (l == null) return;

            // ExceptionObject can be any object; anything that is not an Exception is dropped
            // silently.
            var ex = e.ExceptionObject as Exception;
            if (ex == null) return;
            l.ReportException(ex);
        }

        /// <summary>
        /// Stores the callback that customizes feedback messages and sends
        /// feedback when the process exits.
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="customization">An optional callback delegate for
        /// customizing the feedback message</param>
        /// <returns>logger</returns>
        public static yexmye EnableFeedback(this yexmye logger,
            Action<yexmzh> customization = null)
        {
            lock (logger)
            {
                ExceptionLoggingExtensions.feedbackCustomization = customization;
                // Registering the marker instance both records the registration and guards the
                // hook below, so ProcessExit is subscribed at most once however often feedback is
                // enabled; the stored customization is still replaced on every call.
                if (yexmxv.llpcrl.ygxnbb(typeof(yexmyz)) == null)
                {
                    yexmxv.llpcrl.pcqhtl(typeof(yexmyz), new yexmzb());
                    HookProcessExit();
                }
            }

            return logger;
        }

        /// <summary>
        /// Logs a feedback message to the log.
        /// </summary>
        /// <param name="logger">The logger</param>
        public static bool ReportFeedback(this yexmye logger)
        {
            var msg = new yexmzh();
            // A null customization sends the feedback message with its default contents.
            var cust = ExceptionLoggingExtensions.feedbackCustomization;
            if (cust != null)
                cust(msg);

            var ctx = new yexmzf(msg);
            return logger.vjswwc(ctx);
        }

        private static void HookProcessExit()
        {
            AppDomain.CurrentDomain.ProcessExit += OnProcessExit;
        }

        private static void OnProcessExit(object sender, EventArgs e)
        {
            // The logger is resolved when the process exits; if there is none at that point, no
            // feedback is sent.
            var l = yexmye.gtxhuz;
            if (l == null) return;

            l.ReportFeedback();
        }
    }

    internal sealed class LogEventArgs : EventArgs
    {
        /// <summary>
        /// Handled starts false and can be set by whoever receives the event; the context is fixed
        /// at construction.
        /// </summary>
        private readonly yexmzi context;
        private bool handled;

        public yexmzi Context
        {
            get { return this.context; }
        }

        public bool Handled
        {
            get { return this.handled; }
            set { this.handled = value; }
        }

        public LogEventArgs(yexmzi ctx)
        {
            this.context = ctx;
        }
    }

    internal sealed class EnvironmentAttacher : ReportAttacher
    {
        private yexmyv settings;

        public EnvironmentAttacher(yexnan logger, yexmyv t) : base(logger)
        {
            this.settings = t;
        }

        public override void Attach()
        {
            var attachedInfo = yexmxv.llpcrl.ygxnbb(typeof(yexmwu))
                as yexmwu;
            // The attached-info entries are written only when that info has been registered; the
            // debugger and process entries are written every time.
            if (attachedInfo != null)
            {
                this.Logger.nwvewy(yexnkv.crgplb(yexryt.qobowp(67728), yexryu.qobowp(1475)),
                    attachedInfo.ewbbia);
                this.Logger.nwvewy(yexnkv.crgplb(yexryt.qobowp(67654), yexryu.qobowp(1476)),
                    attachedInfo.ewbbib);
            }

            this.Logger.nwvewz(yexnkv.crgplb(yexryt.qobowp(67599), yexryu.qobowp(1477)),
                Debugger.IsAttached);

            Process process = Process.GetCurrentProcess();
            this.Logger.nwvewz(yexnkv.crgplb(yexryt.qobowp(67636), yexryu.qobowp(1115)),
                yexnbj.qwjktv(process, this.settings.bpevsh));
        }
    }

    /// <summary>
    /// Base class for attachers that write report details to a logger.
    /// </summary>
    internal abstract class ReportAttacher : yexmyn
    {
        private yexnan logger;

        private readonly List<yexnan> errors;

        public abstract void Attach();

        public List<yexnan> Errors
        {
            get { return this.errors; }
        }

        public yexnan Logger
        {
            get { return this.logger; }
        }

        public ReportAttacher(yexnan logger)
        {
            this.logger = logger;
            this.errors = new List<yexnan>();
        }

        protected void LogErrors(yexnan target)
        {
            // With no collected errors nothing is written, so the target receives no empty error
            // list.
            if (this.Errors.Count == 0)
                return;

            target.nwvewz(yexnkv.crgplb(yexryt.qobowp(69570), yexryu.qobowp(1422)),
                this.Errors);
        }

        protected void AddError(Exception exception)
        {
            // Failures while formatting an error are swallowed so that recording one error can
            // never throw out of an attacher.
            try
            {
                this.Errors.Add(yexnbj.qwjktv(exception, false, true));
            }
            catch (Exception)
            {
            }
        }
    }

    internal sealed class EmptyReportAttacher : ReportAttacher
    {
        public EmptyReportAttacher(yexnan logger) : base(logger)
        {
        }

        public override void Attach()
        {
        }
    }

    internal sealed class DefaultReportAttacher : ReportAttacher
    {
        public DefaultReportAttacher(yexnan logger) : base(logger)
        {
        }

        public override void Attach()
        {
        }
    }
}
