using System;
using System.Diagnostics;

namespace TorteNo.Exceptions
{
    /// <summary>
    /// Licensing failure whose StackTrace and TargetSite both return the message text in place of
    /// the call-site details.
    /// </summary>
    internal sealed class LicensingException : Exception
    {
        /// <summary>
        /// Helper method to throw.
        /// </summary>
        [DebuggerHidden]
        public static void Throw(string message)
        {
            // Throwing from a static helper lets callers fail in one statement; DebuggerHidden
            // keeps the debugger from stopping inside it.
            throw new LicensingException(message);
        }

        [DebuggerHidden]
        public LicensingException() : base() { }

        [DebuggerHidden]
        public LicensingException(string message) : base(message) { }

        [DebuggerHidden]
        public byte[] _stackTrace { get { return null; } }

        [DebuggerHidden]
        public override string StackTrace
        {
            get
            {
                // Overriding StackTrace means logs of this exception show only the message.
                return this.Message;
            }
        }

        [DebuggerHidden]
        public string TargetSite
        {
            get
            {
                return this.Message;
            }
        }

    }
}
