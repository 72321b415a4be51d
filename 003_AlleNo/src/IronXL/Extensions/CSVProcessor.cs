/*
 * Defines a family of reader exceptions and a holder for warning and error callbacks.
 * ReaderException is the root and DecodeException narrows it to input that could not be decoded.
 * UnsupportedFormatException, UnexpectedEndOfStreamException and MalformedDataException derive
 * from DecodeException, so catching DecodeException covers all four. ProcessingCallbacks keeps one
 * delegate or event per kind of report. Each Raise method reads the matching handler and returns a
 * preset result when none is attached. Otherwise it passes the message in an arguments object and
 * returns the flag the handler leaves on it.
 */
using System;

namespace IronXL.Extensions
{
    /// <summary>
    /// Its three constructors mirror those of Exception, so callers can attach a message and an
    /// inner cause.
    /// </summary>
    internal class ReaderException : Exception
    {
        public ReaderException()
        {
        }

        public ReaderException(string message) : base(message)
        {
        }

        public ReaderException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class DecodeException : ReaderException
    {
        private const string DefaultMessage = "Input stream could not be decoded";

        /// <summary>
        /// The parameterless constructor supplies a stored default message rather than leaving the
        /// message unset.
        /// </summary>
        public DecodeException() : base(yexryt.qobowp(223927))
        {
        }

        public DecodeException(string message) : base(message)
        {
        }

        public DecodeException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal sealed class UnsupportedFormatException : DecodeException
    {
        private const string DefaultMessage = "Input stream is in a unsupported format";

        public UnsupportedFormatException() : base(yexryt.qobowp(223825))
        {
        }

        public UnsupportedFormatException(string message) : base(message)
        {
        }

        public UnsupportedFormatException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal sealed class UnexpectedEndOfStreamException : DecodeException
    {
        private const string DefaultMessage = "Input stream ended unexpectedly";

        public UnexpectedEndOfStreamException() : base(yexryt.qobowp(223753))
        {
        }

        public UnexpectedEndOfStreamException(string message) : base(message)
        {
        }

        public UnexpectedEndOfStreamException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal sealed partial class MalformedDataException : DecodeException
    {
        /// <summary>
        /// The given text is inserted into a format string, so the resulting Message wraps the
        /// caller's text rather than equalling it.
        /// </summary>
        public MalformedDataException(string message) : base(string.Format(yexryt.qobowp(223785), message))
        {
        }

        /// <summary>
        /// Converts column, row and offset with ToString and forwards them with the message to the
        /// four-string overload; offset is 0 when the caller omits it.
        /// </summary>
        public MalformedDataException(string message, long column, long row, long offset = 0L) : this(message, column.ToString(), row.ToString(), offset.ToString())
        {
        }

        /// <summary>
        /// Both private constructors keep outside code from creating this exception without a
        /// formatted message.
        /// </summary>
        private MalformedDataException() : base()
        {
        }

        private MalformedDataException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal sealed class ProcessingCallbacks
    {
        public event EventHandler<yexnsk> WarningRaised;

        public yexnsm WarningHandler;

        public yexnsn MessageHandler;

        public yexnso ErrorHandler;

        public yexnsp WarningExceptionHandler;

        public yexnsq ErrorExceptionHandler;

        public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(yexryu.abkd(6));

        public bool RaiseWarning(string message, Exception exception)
        {
            // Preset result returned when no handler is attached.
            bool result = yexryu.qobowp(1) != 0;
            // Copying the delegate into a local before the null check means that clearing the
            // field from another thread between check and call cannot cause a
            // NullReferenceException.
            yexnsp handler = WarningExceptionHandler;
            if (handler == null)
            {
                return result;
            }

            yexnsl args = new yexnsl(message, exception);
            handler.Invoke(this, args);
            // The handler may change the flag on the arguments object, and whatever it leaves
            // there becomes the return value.
            return args.mprlpq;
        }

        public bool RaiseError(string message, Exception exception)
        {
            yexnsq handler = ErrorExceptionHandler;
            if (handler == null)
            {
                // With no handler attached this overload returns false directly, without the
                // preset value the other overloads compute.
                return false;
            }

            yexnsl args = new yexnsl(message, exception);
            handler.Invoke(this, args);
            return args.mprlpq;
        }

        public bool RaiseWarning(string message)
        {
            bool result = yexryu.qobowp(0) != 0;
            yexnsm handler = WarningHandler;
            if (handler == null)
            {
                return result;
            }

            yexnsi args = new yexnsi(message);
            handler.Invoke(this, args);
            return args.xfxhpr;
        }

        public bool RaiseError(string message)
        {
            bool result = yexryu.qobowp(0) != 0;
            yexnso handler = ErrorHandler;
            if (handler == null)
            {
                return result;
            }

            yexnsi args = new yexnsi(message);
            handler.Invoke(this, args);
            return args.xfxhpr;
        }

        public bool RaiseWarning(string message, bool flag)
        {
            bool result = yexryu.qobowp(0) != 0;
            // This overload uses the WarningRaised event rather than a delegate field, and the
            // extra flag travels to subscribers inside the event arguments.
            EventHandler<yexnsk> handler = WarningRaised;
            if (handler == null)
            {
                return result;
            }

            yexnsk args = new yexnsk(message, flag);
            handler.Invoke(this, args);
            return args.xfxhpr;
        }
    }
}
