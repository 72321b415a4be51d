using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace IronXL.Extensions
{
    /// <summary>
    /// Logger for the logging service.
    /// </summary>
    sealed class XLAutoEventLogger : LogSenderBase
    {
        private static XLAutoEventLogger instance;
        private XLAutoEventLoggerConfig configuration;
        private EventHandler<LogSendingEventArgs> sending;
        private EventHandler<LogSentEventArgs> sent;

        /// <summary>
        /// Gets the default logger.
        /// </summary>
        public static XLAutoEventLogger Default => instance;
        /// <summary>
        /// Creates a new logger with the specified <paramref name="configuration"/>.
        /// </summary>
        /// <param name="configuration">Logger configuration. See <see cref="XLAutoEventLoggerConfig"/>.</param>
        /// <returns>The created logger instance.</returns>
        /// <exception cref="InvalidOperationException">Thrown when another logger instance is already created.</exception>
        public static XLAutoEventLogger Create(XLAutoEventLoggerConfig configuration)
        {
            // Creation and the duplicate check run under one lock, so two concurrent calls cannot
            // both create an instance.
            lock (syncRoot)
            {
                if (instance != null) throw new InvalidOperationException("Multiple logger instances are not supported");
                instance = new XLAutoEventLogger(configuration);
            }
            // The instance is read outside the lock. Once set, it is never replaced, so this
            // returns the logger created here.
            return instance;
        }

        /// <summary>
        /// An event that is raised when a log file is to be sent to the logging web service. If any subscriber
        /// sets <see cref="LogSendingEventArgs.Cancel"/> to true, this log won't be sent to the logging service.
        /// </summary>
        /// <remarks>Thread-safe.</remarks>
        public event EventHandler<LogSendingEventArgs> Sending
        {
            // Lock-free subscription: if another thread changes the handler between the read and
            // the swap, CompareExchange fails and the combine is retried on the new value.
            add
            {
                EventHandler<LogSendingEventArgs> current, combined;
                do
                {
                    current = sending;
                    combined = (EventHandler<LogSendingEventArgs>)Delegate.Combine(current, value);
                } while (Interlocked.CompareExchange(ref sending, combined, current) != current);
            }
            remove
            {
                EventHandler<LogSendingEventArgs> current, combined;
                do
                {
                    current = sending;
                    combined = (EventHandler<LogSendingEventArgs>)Delegate.Remove(current, value);
                } while (Interlocked.CompareExchange(ref sending, combined, current) != current);
            }
        }
        /// <summary>
        /// An event that is raised after an attempt to send a log file, with the error that occurred, if any.
        /// </summary>
        /// <remarks>Thread-safe.</remarks>
        public event EventHandler<LogSentEventArgs> Sent
        {
            add
            {
                EventHandler<LogSentEventArgs> current, combined;
                do
                {
                    current = sent;
                    combined = (EventHandler<LogSentEventArgs>)Delegate.Combine(current, value);
                } while (Interlocked.CompareExchange(ref sent, combined, current) != current);
            }
            remove
            {
                EventHandler<LogSentEventArgs> current, combined;
                do
                {
                    current = sent;
                    combined = (EventHandler<LogSentEventArgs>)Delegate.Remove(current, value);
                } while (Interlocked.CompareExchange(ref sent, combined, current) != current);
            }
        }
        /// <summary>
        /// Gets the configuration of this logger.
        /// </summary>
        public XLAutoEventLoggerConfig Configuration => configuration;

        /// <summary>
        /// Creates a new logger with given <paramref name="config"/> configuration.
        /// </summary>
        /// <param name="config">A non-null configuration.</param>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="config"/> is null.</exception>
        internal XLAutoEventLogger(XLAutoEventLoggerConfig config)
        {
            if (config == null) throw new ArgumentNullException("Configuration cannot be null");
            this.configuration = config;
        }

        /// <summary>
        /// Sends the log file to logging service.
        /// </summary>
        /// <param name="log">Log to be sent.</param>
        /// <returns>Whether sending the given file is successful.</returns>
        public bool Send(LogFile log)
        {
            if (!IsEnabled()) return false;
            // A cancelled send returns false without raising Sent, as does a disabled logger.
            if (RaiseSending(log)) return false;
            Exception exc = null;
            try
            {
                // The log is prepared once, before the first attempt, and every retry sends the
                // same Content.
                log.Prepare();
                int remaining = this.Configuration.RetryCount;
                // With RetryCount 5 the body runs up to 6 times: one first attempt plus one per
                // retry, since the count is checked after each pass. Zero or a negative count
                // gives a single attempt.
                do
                {
                    try
                    {
                        // A response that is not an HttpWebResponse leaves this block and the loop
                        // tries again. A non-OK status returns false at once, with no retry.
                        using (var response = CreateRequest(log).GetResponse())
                        {
                            if (response is HttpWebResponse webResponse)
                            {
                                return webResponse.StatusCode == HttpStatusCode.OK;
                            }
                        }
                    }
                    catch (WebException wex)
                    {
                        exc = wex;
                        // Only timeouts and receive failures are retried. Any other WebException
                        // status ends the loop, and the last error is reported through Sent.
                        if (wex.Status == WebExceptionStatus.Timeout)
                            continue;
                        if (wex.Status != WebExceptionStatus.ReceiveFailure)
                            break;
                        continue;
                    }
                    catch (Exception ex)
                    {
                        exc = ex;
                        break;
                    }
                } while (remaining-- > 0);
            }
            finally
            {
                // Sent is raised on every path that gets past the checks above, whether the send
                // succeeded, failed or threw. The error is null on success.
                RaiseSent(log, exc);
            }
            return false;
        }
        /// <summary>
        /// Raises the event for a log file that is about to be sent.
        /// </summary>
        /// <param name="log">Log file.</param>
        /// <returns>Whether sending was cancelled.</returns>
        private bool RaiseSending(LogFile log)
        {
            LogSendingEventArgs ev = new LogSendingEventArgs(log);
            // The handler is copied to a local first, so an unsubscribe on another thread between
            // the null check and the call cannot cause a null invocation.
            var hndlr = sending;
            if (hndlr != null)
            {
                hndlr(this, ev);
            }
            // Any subscriber that sets Cancel cancels the send. Later subscribers still run and
            // see the flag already set.
            return ev.Cancel;
        }
        /// <summary>
        /// Runs an event for when results are sent.
        /// </summary>
        /// <param name="log">Log file.</param>
        /// <param name="error">The exception that occurs in the operations.</param>
        private void RaiseSent(LogFile log, Exception error)
        {
            // The handler is copied to a local for the same reason as in RaiseSending.
            var hndlr = sent;
            if (hndlr == null)
            {
                return;
            }
            hndlr(this, new LogSentEventArgs(log, error));
        }
        /// <summary>
        /// Checks whether the logger is configured to send logs.
        /// </summary>
        /// <returns>Whether both the address and the token are set.</returns>
        private bool IsEnabled()
        {
            // Both values must be non-empty, or Send returns false without raising any event.
            return !string.IsNullOrEmpty(this.Configuration.Url) && !string.IsNullOrEmpty(this.Configuration.Token);
        }

        /// <summary>
        /// Allows Http request to be sent.
        /// </summary>
        /// <param name="log">Log file.</param>
        /// <returns>Returns http operations.</returns>
        private HttpWebRequest CreateRequest(LogFile log)
        {
            var webrequest = (HttpWebRequest)WebRequest.Create(this.Configuration.Url);
            webrequest.Method = "POST";
            if (!string.IsNullOrEmpty(this.Configuration.Token))
            {
                string s = CreateToken();
                webrequest.Headers.Add("Authorization", "Bearer " + s);
            }
            if (!string.IsNullOrEmpty(this.Configuration.ApiKey))
            {
                webrequest.Headers.Add("Api_Key", this.Configuration.ApiKey);
            }
            webrequest.ContentType = "application/json";
            byte[] p;
            {
                // The body is the log content as UTF-8 bytes. ContentLength must be set to the
                // byte count, not the character count, before the request stream is opened.
                p = Encoding.UTF8.GetBytes(log.Content);
                webrequest.ContentLength = p.Length;
            }
            // The body is written while the request is built, so each retry creates a new request,
            // a new token and a new body.
            using (var stream = webrequest.GetRequestStream())
            {
                stream.Write(p, 0, p.Length);
                stream.Flush();
            }
            return webrequest;
        }
        /// <summary>
        /// Creates the signed token for authentication to the logging web service.
        /// </summary>
        /// <returns>Returns the signed token.</returns>
        private string CreateToken()
        {
            var k = this.Configuration.Token;
            byte[] val;
            byte[] uts;
            {
                // The token payload is 35 bytes: 12 random bytes at offset 0, the 8-byte timestamp
                // at offset 12, and the remaining 15 bytes left zero.
                var unique = new byte[12];
                {
                    new RandomGenerator().NextBytes(unique);
                }
                var CreatedDateUtc = new DateTime(2019, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc);
                // Elapsed whole seconds since a fixed UTC epoch, stored with BitConverter, so the
                // byte order follows the platform.
                var timestamp = DateTime.UtcNow - CreatedDateUtc;
                byte[] array = BitConverter.GetBytes(Convert.ToUInt64(timestamp.TotalSeconds));
                val = new byte[35];
                unique.CopyTo(val, 0);
                array.CopyTo(val, 12);
                var h = new TokenHasher(this.Configuration.Token);
                uts = h.ComputeHash(val, 0, 35);
                // Format is "token.base64(payload).base64(hash)", with the hash keyed by the
                // configured token and computed over all 35 payload bytes.
                return string.Format("{0}.{1}.{2}", k, Convert.ToBase64String(val), Convert.ToBase64String(uts));
            }
        }


        private static object syncRoot = new object();
    }
}
