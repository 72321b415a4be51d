using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using RATES.BL.Cache;
using RATES.BL.Helper;
using RATES_AP_Server_Service;
using Xunit;

namespace RATESAPServerService.Tests
{
    public class ServiceTests
    {
        static ServiceTests()
        {
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(Path.GetTempPath(), "RATESAPServerService.Tests.eventlog"));
            // A fresh log store has no Application log yet: reading its entries would throw.
            if (!EventLog.SourceExists("RATES_APS_Service"))
                EventLog.CreateEventSource("RATES_APS_Service", "Application");
        }

        private static readonly string IniFile = RA.IO.Helper.Application.ApplicationConfigFolder + "APS_ServiceType.ini";

        private static string[] StartAndLog()
        {
            using (EventLog log = new EventLog("Application"))
            {
                int before = log.Entries.Count;
                using (RATES_APS_Service svc = new RATES_APS_Service())
                    svc.callOnStart(new string[0]);
                return log.Entries.Cast<EventLogEntry>().Skip(before).Where(en => en.Source == "RATES_APS_Service").Select(en => en.Message).ToArray();
            }
        }

        [Fact]
        public void OnStart_RegistersSharedObjectReachableOverTcpAndWritesIni()
        {
            File.Delete(IniFile);
            StartAndLog();

            Assert.Equal("1", File.ReadAllText(IniFile));
            WellKnownServiceTypeEntry entry = RemotingConfiguration.GetRegisteredWellKnownServiceTypes().Single(e => e.ObjectUri == "RATES_APS_Service");
            Assert.Equal(typeof(AP_SharedObject), entry.ObjectType);
            object remote = Activator.GetObject(typeof(AP_SharedObject), "tcp://127.0.0.1:" + AP_ChannelData.Port + "/RATES_APS_Service");
            Assert.Equal(typeof(AP_SharedObject).FullName, remote.ToString());
        }

        [Theory]
        [InlineData("2", " Type is: SC2", "2")]
        [InlineData("7", " Type is: ST1", "1")]
        public void OnStart_ReadsModeFromIni_BadValueRewrittenToSingleton(string content, string logged, string iniAfter)
        {
            File.WriteAllText(IniFile, content);
            string[] log = StartAndLog();

            Assert.Contains(RATES_APS_Service.SVC_NAME + logged, log);
            Assert.Equal(iniAfter, File.ReadAllText(IniFile));
        }

        [Fact]
        public void Clear_EmptiesCacheFolder()
        {
            string cached = CacheControl.CacheFolder + "entry.dat";
            File.WriteAllText(cached, "x");

            Program.RUN(new[] { "/CLEAR" });

            Assert.False(File.Exists(cached));
        }

        [Theory]
        [InlineData("Update Files To 5022", 11, false)]
        [InlineData("Update Files Young", 9, true)]
        [InlineData("Other Folder", 11, true)]
        public void DeleteFolders_RemovesOnlyOldUpdateFolders(string name, int ageDays, bool kept)
        {
            string dir = RA.IO.Helper.Application.AppRunPath + name;
            Directory.CreateDirectory(Path.Combine(dir, "UP"));
            File.WriteAllText(Path.Combine(dir, "UP", "f.txt"), "x");
            Directory.SetLastWriteTime(dir, DateTime.Now.AddDays(-ageDays));

            using (RATES_APS_Service svc = new RATES_APS_Service())
                typeof(RATES_APS_Service).GetMethod("deleteFolders", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(svc, null);

            Assert.Equal(kept, Directory.Exists(dir));
            if (kept)
                Directory.Delete(dir, true);
        }

        [Fact]
        public void ReStartThisService_WritesRestarterOfDataStorageService()
        {
            string bat = RA.IO.Helper.Folders.ApplicationConfigFolder + "RATES_DAL_M_Service_Restarter.Bat";
            File.Delete(bat);

            Program.ReStartThisService();

            Assert.Contains("net stop RATES_DAL_M_Service", File.ReadAllText(bat));
        }
    }
}
