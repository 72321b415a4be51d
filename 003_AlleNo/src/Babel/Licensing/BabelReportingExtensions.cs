/*
 * Extension methods that turn on exception and license-usage reporting for a BabelReporting and
 * hook process-wide events to send those reports. Each Report call stores its options callback in
 * a static field shared across instances. Each Send call builds fresh options, applies the stored
 * callback and passes a report message to Send. The event handlers send through
 * BabelReporting.Instance, not the instance that was configured.
 */
using System;
using AlleNo.Extensions;

namespace Babel.Licensing
{
    /// <summary>
    ///     Provides extension methods for <see cref="BabelReporting" />.
    /// </summary>
    internal static class BabelReportingExtensions
    {
        /// <summary>
        /// These fields are static, so a later Report call replaces the callback for every
        /// instance. A null callback leaves the options at their defaults.
        /// </summary>
        private static Action<ExceptionReportOptions> m_ExceptionReportOptionsAction;
        private static Action<LicenseUsageReportOptions> m_proccessInformationReportOptionsAction;

        /// <summary>
        /// Configures reporting of application exceptions.
        /// </summary>
        public static BabelReporting ReportExceptions(this BabelReporting self, Action<ExceptionReportOptions> configureOptions = null)
        {
            // Locking on the instance serializes configuration through the same object, but calls
            // on different instances still share the static field.
            lock (self)
            {
                m_ExceptionReportOptionsAction = configureOptions;
                HookUnhandledException();
            }

            return self;
        }

        /// <summary>
        /// Sends an exception report.
        /// </summary>
        /// <param name="self">Reporting to send the report to.</param>
        /// <param name="e">Exception that occured.</param>
        /// <returns>A value indicating whether the reports were sent.</returns>
        public static bool SendExceptionReport(this BabelReporting self, Exception e)
        {
            var options = new ExceptionReportOptions();

            // Reading the field once into a local keeps the null check and the invocation on the
            // same delegate if configuration replaces it concurrently.
            var optionsAction = m_ExceptionReportOptionsAction;

            if (optionsAction != null)
            {
                optionsAction(options);
            }

            var report = new ExceptionReportMessage(e, options);

            return self.Send(report);
        }

        private static void HookUnhandledException()
        {
            // Removing the handler before adding it keeps a single subscription no matter how
            // often ReportExceptions runs.
            AppDomain.CurrentDomain.UnhandledException -= OnAppUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += OnAppUnhandledException;
        }

        private static void OnAppUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            var reporting = BabelReporting.Instance;

            if (reporting == null)
            {
                return;
            }

            // ExceptionObject is typed object, so a thrown value that is not an Exception is
            // skipped.
            var exception = e.ExceptionObject as Exception;

            if (exception == null)
            {
                return;
            }

            reporting.SendExceptionReport(exception);
        }

        /// <summary>
        /// Configures reporting of license usage.
        /// </summary>
        public static BabelReporting ReportLicenseUsage(this BabelReporting self, Action<LicenseUsageReportOptions> configureOptions = null)
        {
            BabelReporting reporter = self;

            lock (reporter)
            {
                var licenses = LicenseServices.Current;

                // The callback is replaced on every call, even when a tracker already exists and
                // no hook is added.
                m_proccessInformationReportOptionsAction = configureOptions;

                // Only allow one tracker per app
                if (licenses.GetService(typeof(ILicenseUsageTracker)) == null)
                {
                    licenses.AddService(typeof(ILicenseUsageTracker), new LicenseUsageTracker());
                    HookProcessExit();
                }
            }

            return self;
        }

        public static bool SendLicenseUsageReport(this BabelReporting self)
        {
            var options = new LicenseUsageReportOptions();
            var action = m_proccessInformationReportOptionsAction;

            if (action != null)
            {
                action(options);
            }

            var report = new LicenseUsageReportMessage(options);

            return self.Send(report);
        }

        private static void HookProcessExit()
        {
            // This handler is added without first being removed, and it is reached only when no
            // tracker was registered yet.
            AppDomain.CurrentDomain.ProcessExit += OnAppProcessExit;
        }

        /// <summary>
        /// At process exit, sends the license-usage report through the global instance and returns
        /// quietly when there is none.
        /// </summary>
        private static void OnAppProcessExit(object sender, EventArgs e)
        {
            var reporting = BabelReporting.Instance;

            if (reporting == null)
            {
                return;
            }

            reporting.SendLicenseUsageReport();
        }
    }
}
