/*
 * Routes messages and errors to optional, externally assigned services and to a subscriber event,
 * and reports whether each request was handled. Each service-based Try method copies its service
 * field to a local and returns false when it is null. Otherwise it invokes the service with new
 * event args and returns the args' IsHandled or HasRequestBeenFulfilled flag. TryFormat uses the
 * MessageFormatRequested event instead, whose accessors update the backing delegate without locks.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class SampleGenerator
    {
        /// <summary>
        /// Defaults to three seconds and is exposed unchanged through NewSimRepeatInterval; nothing
        /// else here reads it.
        /// </summary>
        private TimeSpan _newSimRepeatInterval = TimeSpan.FromSeconds(3);

        private EventHandler<MessageFormatEventArgs> _messageFormatRequested;
        public IMessageFormatService Formatter;
        public IWriteToConsoleService WriteToConsoleService;
        public IWriteToDebugConsoleService WriteToDebugConsoleService;
        public IWriteErrorService WriteErrorService;
        public IWriteDebugErrorService WriteDebugErrorService;


        public TimeSpan NewSimRepeatInterval { get => _newSimRepeatInterval; set => _newSimRepeatInterval = value; }

        public event EventHandler<MessageFormatEventArgs> MessageFormatRequested
        {
            add
            {
                EventHandler<MessageFormatEventArgs> handler;
                EventHandler<MessageFormatEventArgs> oldHandler = _messageFormatRequested;

                do
                {
                    handler = oldHandler;
                    var newHandler = (EventHandler<MessageFormatEventArgs>)System.Delegate.Combine(handler, value);
                    // Stores the combined delegate only if the field still equals the snapshot;
                    // otherwise the current value comes back, the loop retries with it, and a
                    // concurrent subscription is not lost.
                    oldHandler = global::System.Threading.Interlocked.CompareExchange(ref _messageFormatRequested, newHandler, handler);
                } while (oldHandler != handler);
            }
            remove
            {
                EventHandler<MessageFormatEventArgs> handler;
                EventHandler<MessageFormatEventArgs> oldHandler = _messageFormatRequested;

                do
                {
                    handler = oldHandler;
                    // Removing a handler that is not present leaves the list unchanged, and
                    // removing the last one leaves the field null.
                    var newHandler = (EventHandler<MessageFormatEventArgs>)System.Delegate.Remove(handler, value);
                    oldHandler = global::System.Threading.Interlocked.CompareExchange(ref _messageFormatRequested, newHandler, handler);
                } while (oldHandler != handler);
            }
        }

        public bool TryWriteError(string message, Exception exception)
        {
            // Reading the field once into a local means a concurrent reset to null between the
            // check and the call cannot cause a null invocation.
            IWriteErrorService handler = WriteErrorService;
            if (handler == null)
            {
                return false;
            }

            var rv = new ErrorMessageEventArgs(message, exception);
            handler.Invoke(this, rv);
            return rv.IsHandled;
        }

        public bool TryWriteDebugError(string message, Exception exception)
        {
            IWriteDebugErrorService handler = WriteDebugErrorService;
            bool result = (handler != null);
            if (!result)
            {
                return result;
            }

            var rv = new ErrorMessageEventArgs(message, exception);
            handler.Invoke(this, rv);
            return rv.IsHandled;
        }

        public bool TryFormatMessage(string message)
        {
            IMessageFormatService handler = Formatter;
            if (handler == null)
            {
                return false;
            }

            var rv = new MessageEventArgs(message);
            handler.Invoke(this, rv);
            return rv.HasRequestBeenFulfilled;
        }

        public bool TryWriteToDebugConsole(string message)
        {
            IWriteToDebugConsoleService handler = WriteToDebugConsoleService;
            if (handler == null)
            {
                return false;
            }

            var rv = new MessageEventArgs(message);
            handler.Invoke(this, rv);
            return rv.HasRequestBeenFulfilled;
        }

        /// <summary>
        /// Attempt to feed in a message. If a handler is hooked up and fulfils the request, true is returned;
        /// otherwise, false is returned.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="flag"></param>
        public bool TryFormat(string message, bool flag)
        {
            var rv = new MessageFormatEventArgs(message, flag);

            // Snapshot of the event's delegate so a concurrent unsubscribe cannot null it between
            // the check and the invoke.
            EventHandler<MessageFormatEventArgs> handler = _messageFormatRequested;
            bool result = (handler != null);
            handler?.Invoke(this, rv);
            // With no subscribers the args are never passed to anyone, so false is returned
            // regardless of their flag.
            return result && rv.HasRequestBeenFulfilled;
        }


    }
}
