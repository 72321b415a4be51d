/*
 * Hosts the RATES_APS_Service either under the Windows service controller or as an interactive
 * simulation, chosen by the first command-line argument, and also offers stop and cache-clear
 * commands. Main hands the arguments to RUN, which blocks while the service runs, then stops the
 * hourly update checker and serializes the cache list. Main then disposes the cache and
 * machine-data timers and exits. The service's OnStart starts the two hourly timers created here:
 * one logs a daily status entry and saves the cache, the other restarts this service and the
 * data-storage service through generated batch files. All logging goes through EventWriter, which
 * never throws.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.ServiceProcess;
using System.Windows.Forms;
using RATES.BL.Cache;
using RATES.BL.Helper;
using RA.IO.Helper;
using RA.DATA.Types;
using System.Threading;
using System.Timers;
using System.Runtime.CompilerServices;

namespace RATES_AP_Server_Service
{
    static class Program
    {
        /// <summary>
        /// Lets the first call of UpdateChecker_Elapsed run at any hour. After that, calls only do
        /// work between 03:00 and 04:00.
        /// </summary>
        private static bool FirstCallForUpdateChecker =true; 
        /// <summary>
        /// Batch file path made from the config folder and the service name. ReStartThisService
        /// writes this file and launches it.
        /// </summary>
        private static string APSRestarterFilename = string.Format("{0}{1}_Restarter.Bat", Folders.ApplicationConfigFolder, RATES_APS_Service.SVC_NAME);
        /// <summary>
        /// Static initializers run in textual order, so this name must stay above
        /// DSRestarterFilename, which reads it. If it were moved below, it would still be null when
        /// that path is built.
        /// </summary>
        private static readonly string RATES_DS_Service_SVC_NAME = "RATES_DAL_M_Service"; 
        private static string DSRestarterFilename = string.Format("{0}{1}_Restarter.Bat", Folders.ApplicationConfigFolder, RATES_DS_Service_SVC_NAME);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            try
            {
                // With no arguments, /NOSERVICE is passed, which lands in RUN's default branch and
                // runs as a real service.
                if (args.Length != 0)
                    RUN(args);
                else
                    RUN(new string[] { "/NOSERVICE" });
            }
            catch (Exception ex)
            {
                Program.EventWriter(ex);
            }
            try
            {

                // Runs after RUN returns or fails, so the cache and machine-data timers are
                // released on every exit path. Failures here are only logged.
                CacheControl.DisposeTimers();
                DALMachineData.DisposeTimer();
            }
            catch (Exception er)
            {
                Program.EventWriter(er);
            }

            try { System.Windows.Forms.Application.Exit(); }
            catch (Exception er) { Program.EventWriter(er); }
        }
        internal static void RUN(string[] args)
        {

            // Main guarantees args has at least one element. Any value other than /STOP, /CLEAR or
            // /START, including /NOSERVICE, runs under the service controller.
            switch (args[0].ToUpper())
            {
                case "/STOP":
                    try
                    {
                        // Matches the installed service by case-insensitive name and stops the
                        // first match. It returns at once, so the shutdown steps after the switch
                        // are skipped; if nothing matches, control falls through to them.
                        ServiceController[] services = ServiceController.GetServices();
                        foreach (ServiceController service in services)
                        {
                            if (service.ServiceName.ToUpper() == RATES_APS_Service.SVC_NAME.ToUpper())
                            {
                                service.Stop();
                                return;
                            }
                        }
                    }
                    catch { return; }
                    break;
                case "/CLEAR":
                    try
                    {
                        // /CLEAR only wipes the cached data and returns, skipping the
                        // update-checker stop and the cache serialization. Any error is swallowed.
                        CacheControl.ClearAllCachedData();
                    }
                    catch { }
                    return;

                case "/START":
                    // Simulation mode: OnStart runs in this process, the message box blocks until
                    // the user presses OK, and then OnStop runs. Cache errors show as message
                    // boxes instead of event-log entries.
                    svc = new RATES_APS_Service();
                    CacheControl.CacheControlError += new CacheControl.CacheControlErrorEventHandler(CacheControl_CacheControlErrorForm);
                    svc.callOnStart(args);
                    MessageBox.Show(RATES_APS_Service.SVC_NAME + " simulated. Press <OK> to exit.");
                    svc.callOnStop();
                    break;


                default:
                    // ServiceBase.Run blocks until the service controller stops the service. svc
                    // is kept in the static field so later log entries use its event log.
                    Thread.Sleep(500);
                    svc = new RATES_APS_Service();
                    ServiceBase[] ServicesToRun = new ServiceBase[] { svc };
                    CacheControl.CacheControlError += new CacheControl.CacheControlErrorEventHandler(CacheControl_CacheControlError);
                    ServiceBase.Run(ServicesToRun);
                    break;
            }
            try
            {
                // UpdateChecker() creates the timer if none exists, so this call does no harm in
                // modes that never started it.
                UpdateChecker().Stop();
            }
            catch (Exception ex)
            {
                Program.EventWriter(svc, " Stop Live Update Err: " + ex.ToString());
            }
            // Saves the cache list once more on the way out. SerializeCacheList logs its own
            // errors and never throws.
            SerializeCacheList();

        }
        

        /// <summary>
        /// Shared one-hour timer (3,600,000 ms), created lazily by UpdateChecker and started in
        /// OnStart.
        /// </summary>
        private static System.Timers.Timer _UpdateChecker = null;

        /// <summary>
        /// Returns the same instance on every call, so OnStart's Start and RUN's Stop act on one
        /// timer.
        /// </summary>
        internal static System.Timers.Timer UpdateChecker()
        {
            if (_UpdateChecker == null)
            {
                _UpdateChecker = new System.Timers.Timer(1000 * 3600);
                _UpdateChecker.Elapsed += new ElapsedEventHandler(UpdateChecker_Elapsed);

            }

            return _UpdateChecker;
        }
        static RATES_APS_Service svc = null;

        /// <summary>
        /// Synchronized locks on the Program type. Hourly ticks and the one-shot call from
        /// FirstTimeAfterLoadCheker therefore never overlap, and FirstCallForUpdateChecker is read
        /// and cleared under that lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [DebuggerNonUserCode]
        internal static void UpdateChecker_Elapsed(object sender, ElapsedEventArgs e)
        {
            double hourOfDay =  DateTime.Now.TimeOfDay.TotalHours;
            // Example: at 03:30 hourOfDay is 3.5 and the body runs; at 04:00 it is 4.0 and the
            // call returns. Because the timer ticks hourly, typically only one tick a day falls in
            // this window.
            if (!FirstCallForUpdateChecker && (hourOfDay < 3 || hourOfDay  >=4))
                return;
            FirstCallForUpdateChecker = false;
            SerializeCacheList();
            // The entry combines the current time with SMFS.DSRealDate. If reading or formatting
            // that value fails, the exception text goes into the entry instead.
            string info = " Live Update Time: " + new HSDate(DateTime.Now).ToString("YYYY/MM/DD HH:mm:ss.ffff");
            string message;
            try
            {
                message = info + Environment.NewLine + " Data Storage Server Last Checked DateTime Is: " + new HSDate(SMFS.DSRealDate).ToString("YYYY/MM/DD HH:mm:ss.ffff");
            }
            catch (Exception ex)
            {
                message = info + Environment.NewLine + " Live Update Err_2: " + ex.ToString();
            }
            Program.EventWriter(svc, message);

        }

        /// <summary>
        /// Wraps CacheControl.SerializeList with start, finish and error entries stamped with the
        /// time of day. Exceptions are logged, not rethrown.
        /// </summary>
        private static void SerializeCacheList()
        {
            EventWriter(svc, " CacheControl.SerializeList Started: " + DateTime.Now.TimeOfDay.ToString());
            try
            {

                CacheControl.SerializeList();
                EventWriter(svc, " CacheControl.SerializeList Finished: " + DateTime.Now.TimeOfDay.ToString());

            }
            catch (Exception ex)
            {
                EventWriter(svc, " CacheControl.SerializeList Err: " + ex.ToString());
            }
        }


        /// <summary>
        /// Second one-hour timer, also started in OnStart, that triggers the nightly restart.
        /// </summary>
        private static System.Timers.Timer _RestartTimer;

        internal static System.Timers.Timer RestartTimer()
        {
            if (_RestartTimer == null)
            {
                _RestartTimer = new System.Timers.Timer(1000 * 3600);
                _RestartTimer.Elapsed += new ElapsedEventHandler(_RestartTimer_Elapsed);

            }

            return _RestartTimer;
        }
        private static void _RestartTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            double hourOfDay = DateTime.Now.TimeOfDay.TotalHours;
            // Goes on only when the hour is strictly between 1 and 2, e.g. 1.5 (01:30). Exactly
            // 01:00, or any time from 02:00 on, returns.
            if (hourOfDay <= 1 || hourOfDay >= 2)
                 return;
            // Stopping the timer first means a later tick cannot launch the restart a second time.
            _RestartTimer.Stop();
            ReStartThisService();
            
        }

        /// <summary>
        /// Writes one batch file per service, then launches the data-storage file first and this
        /// service's file second. Each "ping localhost -n N" waits about N-1 seconds, so, ignoring
        /// the time net stop takes, this service stops near 19 s and the data-storage service near
        /// 49 s. The data-storage service starts again near 148 s, before this one near 318 s.
        /// </summary>
        internal static void ReStartThisService()
        {
            try
            {
                File.WriteAllText(APSRestarterFilename,
                   string.Format("ping localhost -n 20 {0}\r\nnet stop {1}{0}\r\nping localhost -n 300 {0}\r\nnet start {1} {0}", Environment.NewLine, RATES_APS_Service.SVC_NAME));
                File.WriteAllText(DSRestarterFilename,
                   string.Format("ping localhost -n 50 {0}\r\nnet stop {1}{0}\r\nping localhost -n 100 {0}\r\nnet start {1} {0}", Environment.NewLine, RATES_DS_Service_SVC_NAME));


            }
            catch { 
            
            
            }


            try
            {
                // Each launch only checks that its file exists, so a file left from an earlier run
                // is used if writing failed above. Launch failures are swallowed.
                if (File.Exists(DSRestarterFilename))
                    System.Diagnostics.Process.Start(DSRestarterFilename);
            }
            catch { }

            try
            {
                if (File.Exists(APSRestarterFilename))
                    System.Diagnostics.Process.Start(APSRestarterFilename);
            }
            catch { }
          
        }
        /// <summary>
        /// Handler attached in service mode: cache errors go to the event log.
        /// </summary>
        private static void CacheControl_CacheControlError(object sender, Exception ex)
        {

            EventWriter(ex);
        }
        private static void CacheControl_CacheControlErrorForm(object sender, Exception ex)
        {
            // Handler attached in /START mode: shows the sender, the message and the full
            // exception in a message box that blocks until dismissed.
            MessageBox.Show((sender == null ? " " : sender.ToString()) + Environment.NewLine + ex.Message + Environment.NewLine + ex.ToString());
        }
        public static void EventWriter(Exception ex)
        {
            // Logs only ex.Message at Error level, without the stack trace, through a temporary
            // service instance.
            EventWriter(null, ex.Message, EventLogEntryType.Error);
        }
        public static void EventWriter(RATES_APS_Service srv, string data)
        {
            EventWriter(srv, data, EventLogEntryType.Information);
        }
        /// <summary>
        /// The entry text is SVC_NAME followed directly by data, which is why callers begin data
        /// with a space. With no service given, a temporary RATES_APS_Service is built to reach its
        /// event log and then disposed. Any failure is swallowed, so logging never throws into the
        /// caller.
        /// </summary>
        public static void EventWriter(RATES_APS_Service srve, string data, EventLogEntryType type)
        {
            try
            {
                bool isMustDispose = false;
                if (srve == null)
                {
                    isMustDispose = true;
                    srve = new RATES_APS_Service();
                }
                srve.EventLog.WriteEntry(RATES_APS_Service.SVC_NAME + data, type);
                if (isMustDispose)
                    srve.Dispose();
            }
            catch { }
        }

    }




}
