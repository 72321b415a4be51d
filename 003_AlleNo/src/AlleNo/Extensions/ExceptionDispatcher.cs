/*
 * Raises synchronous notifications about operations, traces, debug points and exceptions to
 * whatever handlers are attached, and returns a flag that a handler can set on the argument
 * object. The Operation event keeps its subscriber list in a private field that is updated by a
 * compare-and-swap loop. The other notifications use public delegate fields that callers assign
 * directly. Each Raise method copies its delegate to a local. If none is attached, it returns a
 * fallback. Otherwise it builds the argument object, invokes the handler on the caller's thread
 * and returns the flag afterwards.
 */
using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Event dispatcher for exceptions
    /// </summary>
    internal sealed class ExceptionDispatcher
    {
        /// <summary>
        /// General operation event, raised synchronously
        /// </summary>

        public event EventHandler<pymojr> Operation
        {
            // Delegate.Combine builds a new delegate rather than changing the stored one.
            // CompareExchange stores it only if the field still holds the delegate that was read.
            // If another thread changed it in between, the loop retries with the new value, so
            // concurrent subscriptions are not lost.
            add
            {
                EventHandler<pymojr> handler, original, updated;
                handler = operation;
                do
                {
                    original = handler;
                    updated = (EventHandler<pymojr>)Delegate.Combine(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref operation, updated, original);
                } while (original != handler);
            }
            // Uses the same retry loop as add. Delegate.Remove returns the list unchanged if the
            // handler is absent, and null when the last handler goes.
            remove
            {
                EventHandler<pymojr> handler, original, updated;
                handler = operation;
                do
                {
                    original = handler;
                    updated = (EventHandler<pymojr>)Delegate.Remove(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref operation, updated, original);
                } while (original != handler);
            }
        }
        /// <summary>
        /// This is the event's backing field, which RaiseOperation invokes directly.
        /// </summary>
        private EventHandler<pymojr> operation;

        /// <summary>
        /// These are plain fields, not events, so any holder of the instance can replace or clear a
        /// whole invocation list.
        /// </summary>
        public pymojt Trace;
        public pymoju Info;
        public pymojv Debug;
        public pymojw FatalException;
        public pymojx RecoverableException;

        public TimeSpan Timeout
        {
            get
            {
                return timeout;
            }
            set
            {
                timeout = value;
            }
        }
        /// <summary>
        /// The default comes from pymsha.mckicm and can be overwritten through Timeout.
        /// </summary>
        private TimeSpan timeout = TimeSpan.FromSeconds(pymsha.mckicm(8));

        /// <summary>
        /// Raise exception error to event handler (Exception, but cancel task)
        /// </summary>
        /// <param name="caller">Caller method</param>
        /// <param name="exception">Exception object</param>
        public bool RaiseFatalException(string caller, Exception exception)
        {
            // The local copy keeps a concurrent reassignment from nulling the delegate between the
            // check and the call.
            var handler = FatalException;
            if (handler == null)
            {
                // With no fatal handler, the result comes from pymsha.mckicj rather than a
                // literal.
                return pymsha.mckicj(1) != 0;
            }
            var args = new pymojs(caller, exception);
            handler(this, args);
            // Every subscriber receives the same args object, so the flag reflects whichever
            // handler set it last.
            return args.xdjdkl;
        }

        /// <summary>
        /// Raise exception error to event handler (Exception, continue task)
        /// </summary>
        /// <param name="caller">Caller method</param>
        /// <param name="exception">Exception object</param>
        public bool RaiseException(string caller, Exception exception)
        {
            var handler = RecoverableException;
            if (handler == null)
            {
                // No recoverable handler means the exception is reported as not handled.
                return false;
            }
            var args = new pymojs(caller, exception);
            handler(this, args);
            return args.xdjdkl;
        }

        /// <summary>
        /// Raise trace operation event
        /// </summary>
        /// <param name="caller">Caller method</param>
        public bool RaiseTrace(string caller)
        {
            var handler = Trace;
            if (handler == null)
            {
                return pymsha.mckicj(0) != 0;
            }
            var args = new pymojp(caller);
            handler(this, args);
            return args.nadsln;
        }

        /// <summary>
        /// Raise debugging operation event
        /// </summary>
        /// <param name="caller">Caller method</param>
        public bool RaiseDebug(string caller)
        {
            var handler = Debug;
            if (handler == null)
            {
                return pymsha.mckicj(0) != 0;
            }
            var args = new pymojp(caller);
            handler(this, args);
            return args.nadsln;
        }

        /// <summary>
        /// Raise general operation event
        /// </summary>
        /// <param name="caller">Caller method</param>
        /// <param name="success">True if success</param>
        public bool RaiseOperation(string caller, bool success)
        {
            var handler = operation;
            if (handler == null)
            {
                // When there are no subscribers, the result comes from pymsha.mckicj, just as in
                // RaiseTrace and RaiseDebug.
                return pymsha.mckicj(0) != 0;
            }
            var args = new pymojr(caller, success);
            handler(this, args);
            return args.nadsln;
        }
    }

}
