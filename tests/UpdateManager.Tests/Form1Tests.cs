using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace UpdateManager.Tests
{
    public class Form1Tests
    {
        private const string ServiceKey = @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\RATES_APS_Service";
        private const string ServiceExe = "RATES AP Server Service.exe";
        private const string LockFile = "/tmp/" + ServiceExe + ".lock";

        static Form1Tests()
        {
            // HKLM of this test process lives in its own folder, not in the machine's registry.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "UpdateManager.Tests.registry"));
        }

        private static string NewServiceFolder(bool installed)
        {
            string folder = Path.Combine(Path.GetTempPath(), "UpdateManager.Tests", Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            Registry.SetValue(ServiceKey, "ImagePath", "\"" + folder + ServiceExe + "\"");
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\RATES_APS_Service", true))
                if (installed) key.SetValue("Type", 16); else key.DeleteValue("Type", false);
            return folder;
        }

        private static void Click()
        {
            using (Form1 form = new Form1())
                typeof(Form1).GetMethod("btnStartUpdate_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        // mono-service writes its lock before OnStart runs and handles SIGTERM only after it: the service counts as
        // started once its OnStart has written the ini file and finished (about a second later).
        private static int WaitForServiceStarted(string folder, int notPid)
        {
            for (int i = 0; i < 300; i++, Thread.Sleep(100))
            {
                int pid;
                if (File.Exists(LockFile) && int.TryParse(File.ReadAllText(LockFile).Trim(), out pid) && pid != notPid
                    && File.Exists(folder + "Config/APS_ServiceType.ini"))
                {
                    Thread.Sleep(3000);
                    return pid;
                }
            }
            throw new TimeoutException("the service did not start");
        }

        [Fact]
        public void Click_WithRunningService_StopsItWritesFilesStartsItAndRunsUpdaterCore()
        {
            string folder = NewServiceFolder(true);
            string built = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../002_RATESAPServerService/bin/Debug"));
            foreach (string file in Directory.GetFiles(built))
                File.Copy(file, folder + Path.GetFileName(file));
            new ServiceController("RATES_APS_Service").Start();
            int before = WaitForServiceStarted(folder, 0);
            File.Delete(folder + "Config/APS_ServiceType.ini");

            Click();

            int after = WaitForServiceStarted(folder, before);
            new ServiceController("RATES_APS_Service").Stop();
            string stubs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/");
            Assert.Equal(File.ReadAllBytes(stubs + "UpdaterCore/bin/Debug/UpdaterCore.exe"), File.ReadAllBytes(folder + "UpdaterCore.exe"));
            Assert.Equal(File.ReadAllBytes(stubs + "RA.IO.Helper/bin/Debug/RA.IO.Helper.dll"), File.ReadAllBytes(folder + "RA.IO.Helper.dll"));
            Assert.Equal(File.ReadAllBytes(stubs + "RATES.BL.Helper/bin/Debug/RATES.BL.Helper.dll"), File.ReadAllBytes(folder + "RATES.BL.Helper.dll"));
            Assert.True(File.Exists(folder + "UpdaterCore.log"));
            Process.GetProcessById(after).WaitForExit(20000);
        }

        [Fact]
        public void Click_WithoutService_RecreatesUpdateFoldersAndRunsUpdaterCore()
        {
            string folder = NewServiceFolder(false);
            File.WriteAllText(folder + "configs.aps.exe", "");
            Directory.CreateDirectory(folder + "Update Files To 5022/UP/old");

            Click();

            Assert.True(Directory.Exists(folder + "Update Files To 5022/Config"), "needs MONO_IOMAP=all");
            Assert.True(Directory.Exists(folder + "Update Files To 5022/UP"));
            Assert.False(Directory.Exists(folder + "Update Files To 5022/UP/old"));
            Assert.True(File.Exists(folder + "UpdaterCore.log"));
        }

        [Theory]
        [InlineData("   ", "C:")]
        [InlineData("x ", "x ")]
        public void AddBackSlash_AppendsSeparatorOnce(string path, string withoutSeparator)
        {
            string sep = Path.DirectorySeparatorChar.ToString();
            Assert.Equal(withoutSeparator + sep, Form1.AddBackSlash(path));
            Assert.Equal(withoutSeparator + sep, Form1.AddBackSlash(withoutSeparator + sep));
        }
    }
}
