// Stand-in for RATES.BL.Helper.DALMachineData of the RATES.BL.Helper library (another program's DLL that can't be had):
// re-asks the data storage service for its version every minute after DALCaller.ResetConnection(true).
using System;

namespace RATES.BL.Helper
{
    public static class DALMachineData
    {
        private static System.Timers.Timer timer;

        internal static void StartTimer()
        {
            if (timer != null)
                return;
            timer = new System.Timers.Timer(60000);
            timer.Elapsed += (s, e) => { try { RATES.DAL.Helper.DALCaller.GetDsVersion(); } catch { } };
            timer.Start();
        }

        public static void DisposeTimer()
        {
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
        }
    }
}
