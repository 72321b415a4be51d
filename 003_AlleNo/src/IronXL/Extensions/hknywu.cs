using System;

namespace IronXL.Extensions
{
    /// <summary>
    /// Event data that pairs an hknyxz source with an exception. The constructor sets both, and
    /// wseedr and wseeds expose them read-only.
    /// </summary>
    internal sealed class hknywu : EventArgs
    {
        private readonly hknyxz source;
        private readonly Exception exception;

        public hknyxz wseedr
        {
            get
            {
                return source;
            }
        }

        public Exception wseeds
        {
            get
            {
                return exception;
            }
        }

        /// <summary>
        /// Both arguments are stored as given, with no null check, so either property can return
        /// null.
        /// </summary>
        public hknywu(hknyxz source, Exception exception)
        {
            this.source = source;
            this.exception = exception;
        }
    }
}
