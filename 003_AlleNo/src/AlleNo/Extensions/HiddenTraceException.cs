using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Same shape as LicensingException: StackTrace and TargetText return the message instead of
    /// frame information.
    /// </summary>
    internal sealed class HiddenTraceException : Exception
    {
        public static void Throw(string message)
        {
            throw new HiddenTraceException(message);
        }

        public HiddenTraceException() : base()
        {
        }

        public HiddenTraceException(string message) : base(message)
        {
        }

        public byte[] StackTraceData
        {
            get
            {
                return null;
            }
        }

        public override string StackTrace
        {
            get
            {
                // Callers that print StackTrace get the message text, not frames.
                return this.Message;
            }
        }

        public string TargetText
        {
            get
            {
                return this.Message;
            }
        }
    }
}
