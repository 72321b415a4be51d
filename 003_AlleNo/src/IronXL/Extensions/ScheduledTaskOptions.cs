using System;

namespace IronXL.Extensions
{
    /// <summary>
    /// Settings used to control the scheduled 
    /// task's execution.
    /// </summary>        
    internal sealed class ScheduledTaskOptions
    {
        private TimeSpan? delay = null;
        /// <summary>
        /// Delay time for scheduled task.
        /// </summary>
        public TimeSpan? Delay
        {
            get { return delay; }
            set { delay = value; }
        }

        private bool periodic;
        /// <summary>
        /// Should the scheduled task be run periodically?
        /// </summary>
        public bool Periodic
        {
            get { return periodic; }
            set { periodic = value; }
        }
    }
}
