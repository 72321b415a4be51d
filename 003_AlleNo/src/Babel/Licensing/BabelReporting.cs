/*
 * Sends reports through the base service's post routine as one process-wide instance, letting
 * subscribers cancel a send beforehand and see its outcome afterwards. Create sets up that
 * instance under a lock, and Instance reads it back. Send raises BeforeSendReport, then builds the
 * report and posts its content with a version parameter, and finally raises AfterSendReport with
 * any caught exception. The two event fields are shared by subscribers and senders and are updated
 * without locks.
 */
using System;
using Babel.Licensing;
using System.Collections.Generic;

namespace Babel.Licensing
{
    internal sealed class BabelReporting : BabelService, IReportSender
    {
        /// <summary>
        /// Stays null until Create succeeds, so Instance returns null to anyone who reads it
        /// earlier.
        /// </summary>
        private static BabelReporting instance;
        private EventHandler<BeforeSendReportEventArgs> beforeSendReport;
        private EventHandler<AfterSendReportEventArgs> afterSendReport;

        public static BabelReporting Instance
        {
            get
            {
                return instance;
            }
        }

        public static BabelReporting Create(BabelServiceConfiguration configuration)
        {
            lock (syncRoot)
            {
                // A second Create throws instead of replacing the instance, so everyone reading
                // Instance after the first call sees the same object.
                if (instance != null) throw new InvalidOperationException("Reporting instance already instantiated.");
                instance = new BabelReporting(configuration);
            }
            return instance;
        }

        public event EventHandler<BeforeSendReportEventArgs> BeforeSendReport
        {
            add
            {
                EventHandler<BeforeSendReportEventArgs> original;
                EventHandler<BeforeSendReportEventArgs> current = this.beforeSendReport;
                // Combines the handler with a snapshot and publishes the result only if the field
                // still holds that snapshot. If another thread changed the field in the meantime,
                // CompareExchange returns the newer delegate and the loop retries with it, so no
                // concurrent subscription is lost.
                do
                {
                    original = current;
                    EventHandler<BeforeSendReportEventArgs> updated = (EventHandler<BeforeSendReportEventArgs>)System.Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.beforeSendReport, updated, original);
                } while (current != original);
            }

            remove
            {
                EventHandler<BeforeSendReportEventArgs> original;
                EventHandler<BeforeSendReportEventArgs> current = this.beforeSendReport;
                // Same retry loop as add, but with Remove; removing a handler that was never
                // subscribed leaves the delegate unchanged.
                do
                {
                    original = current;
                    EventHandler<BeforeSendReportEventArgs> updated = (EventHandler<BeforeSendReportEventArgs>)System.Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.beforeSendReport, updated, original);
                } while (current != original);
            }
        }

        public event EventHandler<AfterSendReportEventArgs> AfterSendReport
        {
            add
            {
                EventHandler<AfterSendReportEventArgs> original;
                EventHandler<AfterSendReportEventArgs> current = this.afterSendReport;
                // Same lock-free retry pattern as BeforeSendReport.
                do
                {
                    original = current;
                    EventHandler<AfterSendReportEventArgs> updated = (EventHandler<AfterSendReportEventArgs>)System.Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.afterSendReport, updated, original);
                } while (current != original);
            }

            remove
            {
                EventHandler<AfterSendReportEventArgs> original;
                EventHandler<AfterSendReportEventArgs> current = this.afterSendReport;
                do
                {
                    original = current;
                    EventHandler<AfterSendReportEventArgs> updated = (EventHandler<AfterSendReportEventArgs>)System.Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.afterSendReport, updated, original);
                } while (current != original);
            }
        }

        internal BabelReporting(BabelServiceConfiguration configuration)
            : base(configuration)
        {
        }

        public bool Send(Report report)
        {
            // A cancelled send returns false without building the report and without raising
            // AfterSendReport. An exception thrown by a Before handler escapes Send, because this
            // call sits outside the try.
            if (OnBeforeSendReport(report)) return false;
            Dictionary<string, string> parameters = default(Dictionary<string, string>);
            bool sent = false;
            Exception ex = null;
            try
            {
                report.Build();
                parameters = new Dictionary<string, string>();
                // The platform version is the only parameter sent besides the report's content.
                parameters.Add(((char)((int)'v' ^ 15763    ^ 15680)).ToString() + ((char)((int)'e' ^ 63236   ^ 63334)).ToString() + ((char)((int)'r' ^ 2466    ^ 2396)).ToString() + ((char)((int)'s' ^ 45724   ^ 45799)).ToString() + ((char)((int)'i' ^ 36916   ^ 36990)).ToString() + ((char)((int)'o' ^ 23514   ^ 23561)).ToString() + ((char)((int)'n' ^ 10202   ^ 10157)).ToString(), getPlatformVersion());
                // Any exception from Build or from doPost lands in the catch below.
                doPost(((char)((int)'/' ^ 54585   ^ 54624)).ToString() + ((char)((int)'r' ^ 35580   ^ 35638)).ToString() + ((char)((int)'e' ^ 26125   ^ 26183)).ToString() + ((char)((int)'p' ^ 6216    ^ 6146)).ToString() + ((char)((int)'o' ^ 15830   ^ 15872)).ToString() + ((char)((int)'r' ^ 19052   ^ 19042)).ToString() + ((char)((int)'t' ^ 41217   ^ 41296)).ToString() + ((char)((int)'/' ^ 5796    ^ 5806)).ToString() + ((char)((int)'c' ^ 10894   ^ 10852)).ToString() + ((char)((int)'r' ^ 58195   ^ 58290)).ToString() + ((char)((int)'a' ^ 15412   ^ 15493)).ToString() + ((char)((int)'s' ^ 926     ^ 857)).ToString() + ((char)((int)'h' ^ 45809   ^ 45871)).ToString(), report.BaseAddress, report.Content, parameters);
                sent = true;
                return sent;
            }
            catch (Exception exc)
            {
                ex = exc;
                // Failures are passed to subscribers through AfterSendReport's error argument
                // instead of being rethrown.
                return false;
            }
            finally
            {
                // Runs on both success and failure, after the return value is already fixed; ex is
                // null when the post succeeded. An exception thrown by an After handler still
                // propagates out of Send.
                OnAfterSendReport(report, ex);
            }
        }

        private bool OnBeforeSendReport(Report report)
        {
            BeforeSendReportEventArgs args = new BeforeSendReportEventArgs(report);
            // The local copy keeps a concurrent unsubscribe from nulling the field between the
            // check and the call.
            EventHandler<BeforeSendReportEventArgs> handler = beforeSendReport;
            if (handler != null) handler(this, args);
            // All handlers share one args object, so the Cancel value left by the last handler to
            // run decides the result.
            return args.Cancel;
        }

        private void OnAfterSendReport(Report report, Exception error)
        {
            EventHandler<AfterSendReportEventArgs> handler = afterSendReport;
            // With no subscribers, the args object is never created.
            if (handler == null) return;
            handler(this, new AfterSendReportEventArgs(report, error));
        }

        /// <summary>
        /// Guards only the check-and-set in Create; the event add and remove accessors do not use
        /// it.
        /// </summary>
        private static object syncRoot = new object();
    }
}
