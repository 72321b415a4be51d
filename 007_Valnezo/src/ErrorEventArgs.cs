/*
 * Carries one reported error: its level, message and details, and the local time it was created.
 * It also has a Handled flag that starts false and is the only property handlers can change.
 */
using System;

namespace Valnezo
{
    public class ErrorEventArgs
    {
        public ErrorEventArgs(ErrorLevel level, string message, string details)
        {
            Time = DateTime.Now;
            Message = message;
            Details = details;
            Level = level;
            Handled = false;
        }

        public string Message { get; private set; }
        public string Details { get; private set; }
        public ErrorLevel Level { get; private set; }
        public DateTime Time { get; private set; }
        public bool Handled { get; set; }
    }
}
