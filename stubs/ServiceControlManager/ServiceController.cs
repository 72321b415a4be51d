// Plain stand-in for the Windows service manager behind System.ServiceProcess.ServiceController, which Mono
// does not have (GetServices throws there). In the namespace of the update manager (006) so that its name lookup
// finds this type first. A service is a key HKLM\SYSTEM\CurrentControlSet\Services\<name> with a Type value
// (as the real manager's database); its ImagePath runs under mono-service with mono-service's own lock file
// /tmp/<exe file name>.lock.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using Microsoft.Win32;

namespace UpdateManager
{
    public class ServiceController
    {
        private const string ServicesKey = @"SYSTEM\CurrentControlSet\Services";
        private ServiceControllerStatus status;

        public ServiceController(string serviceName)
        {
            ServiceName = serviceName;
            Refresh();
        }

        public string ServiceName { get; private set; }

        public ServiceControllerStatus Status
        {
            get { return status; }
        }

        private string ImagePath
        {
            get { return Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + ServicesKey + @"\" + ServiceName, "ImagePath", "").ToString().Trim('"'); }
        }

        private string LockFile
        {
            get { return "/tmp/" + Path.GetFileName(ImagePath) + ".lock"; }
        }

        public static ServiceController[] GetServices()
        {
            List<ServiceController> services = new List<ServiceController>();
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServicesKey))
            {
                if (key != null)
                    foreach (string name in key.GetSubKeyNames())
                        using (RegistryKey service = key.OpenSubKey(name))
                            if (service.GetValue("Type") != null)
                                services.Add(new ServiceController(name));
            }
            return services.ToArray();
        }

        public void Refresh()
        {
            status = RunningProcess() != null ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
        }

        public void Stop()
        {
            Process process = RunningProcess();
            if (process == null)
                throw new InvalidOperationException("Cannot stop " + ServiceName + " service: the service has not been started.");
            Process.Start(new ProcessStartInfo("kill", "-TERM " + process.Id) { UseShellExecute = false }).WaitForExit();
            status = ServiceControllerStatus.StopPending;
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            for (Refresh(); status != desiredStatus; Refresh())
                Thread.Sleep(100);
        }

        public void Start()
        {
            // A stop still in progress is waited for, as mono-service would refuse the lock file held by it.
            for (int i = 0; i < 300 && RunningProcess() != null; i++)
                Thread.Sleep(100);
            if (RunningProcess() != null)
                throw new InvalidOperationException("Cannot start " + ServiceName + " service: it is still running.");
            string imagePath = ImagePath;
            string monoService = Path.Combine(Path.GetDirectoryName(typeof(object).Assembly.Location), "mono-service.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\"", monoService, imagePath));
            start.UseShellExecute = false;
            start.WorkingDirectory = Path.GetDirectoryName(imagePath);
            Process.Start(start);
            status = ServiceControllerStatus.StartPending;
        }

        private Process RunningProcess()
        {
            try
            {
                Process process = Process.GetProcessById(int.Parse(File.ReadAllText(LockFile).Trim()));
                return process.HasExited ? null : process;
            }
            catch
            {
                return null;
            }
        }
    }
}
