/*
 * Shuts down or restarts the computer through the WMI Win32_OperatingSystem class after logging
 * the request. Both methods run the same steps and differ only in the Flags value and the log
 * message. When a marker file exists on the C drive, they instead show a message and exit the
 * application. PrinterSetter exposes the winspool SetDefaultPrinter function through P/Invoke.
 */
using Valnezo.Log;
using System;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Valnezo
{
    public static class Machine
    {
        public static class PrinterSetter
        {
            /// <summary>
            /// Returns false on failure; SetLastError allows the Windows error to be read
            /// afterwards with Marshal.GetLastWin32Error.
            /// </summary>
            [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern bool SetDefaultPrinter(string Name);
        }

        /*
         * Methodes to interact with the machines hardware mainly to shutdown or restart os
         */
        public static void Shutdown()
        {
            // When the marker file exists, the machine keeps running and only this application
            // closes.
            if (File.Exists(@"C:\debug-kasse.txt"))
            {
                MessageBox.Show("SYSTEM SHUTDOWN CATCHED");
                Application.Exit();
                return;
            }
            Manager.Add("Program.Shutdown", "An shutdown was requested", Log.Type.Info);
            ManagementBaseObject results = null;
            ManagementClass mcWin32 = new ManagementClass("Win32_OperatingSystem");
            // Get binds the class to WMI before its method parameters are requested.
            mcWin32.Get();
            // You can't shutdown without security privileges
            mcWin32.Scope.Options.EnablePrivileges = true;
            ManagementBaseObject mboShutdownParams =
                     mcWin32.GetMethodParameters("Win32Shutdown");
            // Flag 1 means we want to shut down the system. Use "2" to reboot.
            mboShutdownParams["Flags"] = "1";
            mboShutdownParams["Reserved"] = "0";
            // The method is invoked on every operating system instance returned.
            foreach (ManagementObject manObj in mcWin32.GetInstances())
            {
                results = manObj.InvokeMethod("Win32Shutdown",
                               mboShutdownParams, null);
            }
        }

        public static void Reboot()
        {
            if (File.Exists(@"C:\debug-kasse.txt"))
            {
                MessageBox.Show("SYSTEM REBOOT CATCHED");
                Application.Exit();
                return;
            }
            // Logged under the same source name as a shutdown, with its own message.
            Manager.Add("Program.Shutdown", "An reboot was requested", Log.Type.Info);
            ManagementBaseObject results = null;
            ManagementClass mcWin32 = new ManagementClass("Win32_OperatingSystem");
            mcWin32.Get();
            // You can't shutdown without security privileges
            mcWin32.Scope.Options.EnablePrivileges = true;
            ManagementBaseObject mboShutdownParams =
                     mcWin32.GetMethodParameters("Win32Shutdown");
            // Flag 1 means we want to shut down the system. Use "2" to reboot.
            mboShutdownParams["Flags"] = "2";
            mboShutdownParams["Reserved"] = "0";
            foreach (ManagementObject manObj in mcWin32.GetInstances())
            {
                results = manObj.InvokeMethod("Win32Shutdown",
                               mboShutdownParams, null);
            }
        }
    }
}
