// Stand-in for RA.IO.Helper.TimerForOneTick of the RA.IO.Helper library (another program's DLL that can't be had):
// runs a callback once after a delay.
using System;
using System.Collections.Generic;
using System.Threading;

namespace RA.IO.Helper
{
    public static class TimerForOneTick
    {
        // holds the timers until they fire, so that none is collected before its tick
        private static readonly HashSet<Timer> pending = new HashSet<Timer>();

        public static void StartOneTickTimer(int dueTimeMs, Action callback, bool throwOnError)
        {
            Timer timer = null;
            timer = new Timer(state =>
            {
                lock (pending) pending.Remove(timer);
                timer.Dispose();
                try { callback(); }
                catch { if (throwOnError) throw; }
            });
            lock (pending) pending.Add(timer);
            timer.Change(dueTimeMs, Timeout.Infinite);
        }
    }
}
