/*
 * Passes messages, warnings, errors, fatal errors and yes/no questions to handler delegates set by
 * the caller, then returns the flag each handler leaves on its argument object. Each On method
 * copies its handler into a local. If no handler is set, it returns a fixed fallback. Otherwise it
 * builds the argument object, calls the handler with this instance as the sender, and reads the
 * flag back once the handler returns.
 */
using System;

#pragma warning disable

namespace AlleNo.Extensions
{
    sealed class
mafgnq
    {
        public event EventHandler<mafgrb> QuestionAsked;
        public mafgrd MessageHandler;
        public mafgre InfoHandler;
        public mafgrf WarningHandler;
        public mafgrg ErrorHandler;
        public mafgrh FatalErrorHandler;
        /// <summary>
        /// The starting number of seconds comes from maflmq.lhgaqd, and the Timeout property only
        /// stores and returns this field.
        /// </summary>
        TimeSpan timeout = TimeSpan.FromSeconds(maflmq.lhgaqd(63));
        public TimeSpan Timeout { get { return timeout; } set { timeout = value; } }
        public bool OnError(String message, Exception exception)
        {
            mafgrc c = default;
            // The handler is copied into a local first, so a concurrent unsubscribe cannot null it
            // between the check and the call.
            mafgrg h = ErrorHandler;
            if (h == null)
            {
                return maflmq.lhgaqa(1) != 0;
            }
            c = new mafgrc(message, exception);
            h(this, c);
            // The handler reports its decision by setting jihsbx. If it leaves it untouched, the
            // value set by mafgrc's constructor is returned.
            return c.jihsbx;
        }
        public bool OnFatalError(String message, Exception exception)
        {
            mafgrc c = default;
            mafgrh h = FatalErrorHandler;
            if (h == null)
            {
                // With no fatal handler the result is always false, whereas OnError falls back to
                // a maflmq.lhgaqa comparison.
                return false;
            }
            c = new mafgrc(message, exception);
            h(this, c);
            return c.jihsbx;
        }
        public bool OnMessage(String message)
        {
            mafgqz c = default;
            mafgrd h = MessageHandler;
            if (h == null)
            {
                return maflmq.lhgaqa(0) != 0;
            }
            c = new mafgqz(message);
            h(this, c);
            return c.gairdu;
        }
        public bool OnWarning(String message)
        {
            mafgqz c = default;
            mafgrf h = WarningHandler;
            if (h == null)
            {
                return maflmq.lhgaqa(0) != 0;
            }
            c = new mafgqz(message);
            h(this, c);
            return c.gairdu;
        }
        public bool OnQuestion(String message, bool value)
        {
            mafgrb c = default;
            EventHandler<mafgrb> h = QuestionAsked;
            if (h == null)
            {
                return maflmq.lhgaqa(0) != 0;
            }
            // The handler receives both the question text and the proposed bool, and its answer is
            // read back from gairdu.
            c = new mafgrb(message, value);
            h(this, c);
            return c.gairdu;
        }
    }
}
