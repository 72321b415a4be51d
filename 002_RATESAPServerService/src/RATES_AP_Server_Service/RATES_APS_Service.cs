/*
 * Defines the Windows service whose OnStart makes this process a .NET Remoting server for
 * AP_SharedObject and then starts the background timers. OnStart records version data, clears old
 * cache files, resets the data-access connection, and registers the channel and the well-known
 * type in the mode read from a config file. It then checks the data-storage version and starts the
 * update-check, restart, one-shot and folder-cleanup timers. The cleanup timer fires once, about a
 * minute after start, and deletes aged update, download and backup folders on a worker thread. All
 * entries are written through Program.EventWriter using this instance's event log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using RATES.BL.Helper;
using System.Runtime.Remoting;
using System.IO;
using System.Threading;
using RA.IO.Helper;
using RA.DATA.Types;
using RATES.BL.Cache;
using System.Timers;
using RATES.DAL.Helper;


namespace RATES_AP_Server_Service
{
    public class RATES_APS_Service : System.ServiceProcess.ServiceBase
    {
        /// <summary>
        /// Matches the literal ServiceName, event source and remoting URI used below. Program uses
        /// it for log prefixes, batch file names and finding the installed service.
        /// </summary>
        public static string SVC_NAME = "RATES_APS_Service";
        /// <summary>
        /// Its first line holds the object mode, 1 or 2. OnStart writes 1 when the file is missing
        /// or holds another integer.
        /// </summary>
        private const string RegisterWellKnownServiceTypeFileName = "APS_ServiceType.ini";

        /// <summary>
        /// Starts the interactive /START simulation from another caller. It blocks until the
        /// message box is dismissed.
        /// </summary>
        public static void RunFromEx()
        {
            Program.RUN(new string[] { "/START" });
        }


        private bool deleteFoldersThreadStarted;
        private System.Timers.Timer deleteFolderTimer;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Program.EventWriter writes through EventLog, so every instance sets the Application log
        /// and this source, including the temporary ones it creates.
        /// </summary>
        public RATES_APS_Service()
        {
            this.InitializeComponent();
            EventLog.Log = "Application";
            EventLog.Source = "RATES_APS_Service";
        }
        internal void callOnStart(string[] args)
        {
            this.OnStart(args);
        }
        internal void callOnStop()
        {
            this.OnStop();
        }



        /// <summary>
        /// Scans the top-level folders under AppRunPath. A folder is removed when its name, with
        /// the AppRunPath text taken out, starts with one of the prefixes (case-sensitive) and it
        /// was last written more than 10 days ago; e.g. BKAPS_old last written 12 days ago is
        /// deleted. If Directory.Delete fails, deleteFolder retries entry by entry. Any other error
        /// ends the scan silently.
        /// </summary>
        private void deleteFolders()
        {
            try
            {
                List<string> subs = new List<string>() { "Update Files", "Downloaded", "BKAPS" };
                foreach (string dir in Directory.GetDirectories(RA.IO.Helper.Application.AppRunPath))
                {
                    string folderName = dir.Replace(RA.IO.Helper.Application.AppRunPath, "");
                    foreach (string s in subs)
                    {
                        if (folderName.StartsWith(s))
                        {
                            if (new DirectoryInfo(dir).LastWriteTime < DateTime.Now.AddDays(-10))
                            {
                                try { Directory.Delete(dir, true); }
                                catch { deleteFolder(dir); }
                            }
                        }
                    }
                }
            }
            catch { }

        }
        /// <summary>
        /// Works depth-first: empties subfolders first, resets each file's attributes to Normal so
        /// read-only files can be deleted, then removes the folder. An error stops work at that
        /// level without being reported.
        /// </summary>
        void deleteFolder(string folder)
        {
            try
            {
                foreach (string s in Directory.GetDirectories(folder)) deleteFolder(s);
                foreach (string s in Directory.GetFiles(folder))
                {
                    File.SetAttributes(s, FileAttributes.Normal);
                    File.Delete(s);
                }
                Directory.Delete(folder, true);
            }
            catch { }
        }
        private void deleteFolderTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stopping first makes the cleanup run only once per service start. The work runs on a
            // new thread so the timer callback returns at once.
            deleteFolderTimer.Stop();
            new Thread(new ThreadStart(deleteFolders)).Start();
        }
        protected override void OnStart(string[] args)
        {
            DateTime dtMe = DateTime.Now;
            string startCommand = "";
            if (args.Length != 0)
                startCommand = " Start command is \"" + args[0] + "\"";
            byte ver;
            string ver_S = "";

            try
            {
                ver_S = System.Windows.Forms.Application.ProductVersion;

                // ver is the assembly description parsed as a byte (0-255), and a non-numeric
                // description leaves 0 through TryParse. A missing attribute throws instead, and
                // the catch resets both values to empty and 0.
                byte.TryParse((Attribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(AssemblyDescriptionAttribute)) as AssemblyDescriptionAttribute).Description, out ver);
            }
            catch { ver_S = ""; ver = 0; }

            SMFS.SetThisIsServer(ver_S, ver);
            CacheControl.CleareAllOldAPSCacheFiles();
            Program.EventWriter(this, " started. " + startCommand);
            // All steps from here share one try block. If any step throws, every later step,
            // including all timer starts, is skipped and only the error message is logged.
            try
            {
                DALCaller.ResetConnection(true);
                if (AP_ChannelData.RegisterChannel(true))
                    Program.EventWriter(this, " channel registerd. ");
                else
                    Program.EventWriter(this, " channel alredy registerd. ");

                ActivatedServiceTypeEntry t = new ActivatedServiceTypeEntry(typeof(AP_SharedObject));
                

                WellKnownObjectMode mode = WellKnownObjectMode.Singleton;
                try
                {
                    string filename = RA.IO.Helper.Application.ApplicationConfigFolder+RegisterWellKnownServiceTypeFileName;
                   if(File.Exists(filename))
                   {
                       try
                       {
                           // Line breaks are stripped before parsing. An empty file throws on
                           // index 0 and, like unparsable text, falls back to Singleton without
                           // rewriting the file.
                           int val = int.Parse(File.ReadAllLines(filename)[0].Trim().Replace("\n", "").Replace("\r", "").Replace(Environment.NewLine, ""));
                           switch (val)
                           {
                               // The values 1 and 2 are WellKnownObjectMode.Singleton and
                               // SingleCall. Any other integer resets the file: e.g. a file
                               // holding 3 is rewritten to 1 and the type is registered as
                               // Singleton.
                               case 1:
                               case 2:
                                   mode = (WellKnownObjectMode)val;
                                   break;
                               default:
                                   File.WriteAllText(filename, 1.ToString());
                                   mode = WellKnownObjectMode.Singleton;
                                   break;
                           }
                       }
                       catch
                       {
                           mode = WellKnownObjectMode.Singleton;
                       }
                   }
                   else
                       File.WriteAllText(filename, 1.ToString());
                }
                catch { mode = WellKnownObjectMode.Singleton; }
                // Logs SC2 for SingleCall and ST1 for Singleton.
                Program.EventWriter(this, " Type is: " + (mode== WellKnownObjectMode.SingleCall?"SC2":"ST1"));
                // CustomErrorsModes.Off sends full exception details to remote callers, not only
                // to local ones.
                RemotingConfiguration.CustomErrorsMode = CustomErrorsModes.Off;
                // Publishes AP_SharedObject at the URI RATES_APS_Service. In Singleton mode all
                // callers share one instance; in SingleCall mode each call gets a new one.
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(AP_SharedObject), "RATES_APS_Service", mode);

                // Lets AP_SharedObject write exceptions to this service's event log through the
                // instance EventWriter below.
                AP_SharedObject.EventWriterMethodCaller = new EventWriterMethod(EventWriter);
                Program.EventWriter(this, HSDate.Now.ToString(" DS Checker Started: YYYY/MM/DD HH:mm:ss.ffff"));
                try
                {

                    System.Threading.Thread.Sleep(1000);
                    int iver_DS;
                    string sver_DS;
                    try
                    {
                        sver_DS = DALCaller.GetDsVersion();

                        if (sver_DS.Contains("."))
                            sver_DS = sver_DS.Replace(".", "");
                        iver_DS = int.Parse(sver_DS);

                    }
                    catch { iver_DS = 0; sver_DS = ""; }
                    try
                    {
                        DALCaller.GetDsPatchVersion();
                    }
                    catch
                    {

                    }
                    Program.EventWriter(this, HSDate.Now.ToString(" DS Ver: " + sver_DS + " YYYY/MM/DD HH:mm:ss.ffff"));
                    // Below 2060 an error-level entry is written, but startup carries on.
                    if (iver_DS < 2060)
                        Program.EventWriter(this, " DS VER ERROR:" + HSDate.Now.ToString(" YYYY/MM/DD HH:mm:ss") + Environment.NewLine + "ارتباط با سرور برقرار نشد يا نسخه ي آن صحيح نيست. لطفا نسخه ي صحيح سرويس" + Environment.NewLine + " DS " + Environment.NewLine + "را نصب کنيد.", System.Diagnostics.EventLogEntryType.Error);

                }
                catch (Exception ex)
                {
                    Program.EventWriter(this, " DS Updater ERROR_02: " + HSDate.Now.ToString(" YYYY/MM/DD HH:mm:ss.ffff") + Environment.NewLine + ex.Message + Environment.NewLine + ex.ToString(), System.Diagnostics.EventLogEntryType.Error);
                }

                // Both hourly timers start here. Their handlers in Program act only inside their
                // own time windows.
                Program.UpdateChecker().Start();
                Program.RestartTimer().Start();
                // After 30 seconds, FirstTimeAfterLoadCheker runs the update check once through
                // the first-call pass that ignores the hour.
                TimerForOneTick.StartOneTickTimer(30000,FirstTimeAfterLoadCheker,false);
                // Cleanup timer: its first tick, after 60 seconds, stops it and runs
                // deleteFolders.
                deleteFolderTimer = new System.Timers.Timer();
                deleteFolderTimer.Elapsed += new ElapsedEventHandler(deleteFolderTimer_Elapsed);
                deleteFolderTimer.Interval = 60000;
                deleteFolderTimer.Start();
                Program.EventWriter(this, " started");
            }
            catch (Exception ex)
            {
                Program.EventWriter(this, ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }
            
        }

        /// <summary>
        /// Synchronized locks on the RATES_APS_Service type. Program.UpdateChecker_Elapsed takes
        /// its own lock on Program and never reads its sender or event arguments, so passing nulls
        /// is fine.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [System.Diagnostics.DebuggerNonUserCode]
        internal static void FirstTimeAfterLoadCheker()
        {
            Program.UpdateChecker_Elapsed(null, null);

        }
        protected override void OnStop()
        {

            // Only logs. Program.RUN stops the update checker and saves the cache list after
            // ServiceBase.Run returns, and in /START mode after this call.
            Program.EventWriter(this, " stopped");
        }
        /// <summary>
        /// Matches the EventWriterMethod delegate assigned to AP_SharedObject in OnStart. A null
        /// exception writes an entry holding just the service name; otherwise the entry holds the
        /// message followed by the full exception text.
        /// </summary>
        public void EventWriter(Exception ex, EventLogEntryType type)
        {
            Program.EventWriter(this, ex == null ? "" : ex.Message + Environment.NewLine + ex.ToString(), type);
        }


        #region Component Designer generated code


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ServiceName = "RATES_APS_Service";

        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


    }
}
