/*
 * Copies files embedded in the program's resources into a Windows service's folder and runs the
 * bundled updater from there, keeping the window responsive while it waits. The click handler
 * first looks for the service among the installed services. If it is found, the handler stops it,
 * reads the executable's folder from the registry, writes three files there, restarts the service
 * and launches the updater. Otherwise the folder comes from the registry ImagePath of a fixed
 * service name, is accepted only if it holds configs.aps.exe, gets fresh working folders, and
 * receives only the updater. Once the updater exits, the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
namespace UpdateManager
{
    public partial class Form1 : Form
    {
        ServiceController apsService;
        /// <summary>
        /// Set by the click handler to the first installed service whose name matches; it stays
        /// null when none matches, and that selects the folder-based branch.
        /// </summary>
        ServiceController DsService;
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Centres the button in the client area; with the designer sizes, (464 - 118) / 2
            // gives Left = 173 and (121 - 36) / 2 gives Top = 42.
            btnStartUpdate.Left = (ClientSize.Width - btnStartUpdate.Width) / 2;
            btnStartUpdate.Top = (ClientSize.Height - btnStartUpdate.Height) / 2;
        }
        /// <summary>
        /// Writes the data to a fresh temp file, then moves that file to the target path. File.Move
        /// throws when the target already exists, so the catch copies with overwrite instead. The
        /// DoEvents calls keep the window handling messages around the 200 ms pause.
        /// </summary>
        private static void WriteFileBytes(string pathAndName, byte[] data)
        {
            string t = System.IO.Path.GetTempFileName();

            File.WriteAllBytes(t, data);
            Application.DoEvents();
            Application.DoEvents();
            Thread.Sleep(200);
            try
            {
                Application.DoEvents();
                File.Move(t, pathAndName);
                Application.DoEvents();
            }
            catch
            {
                File.Copy(t, pathAndName, true);
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Reads the ImagePath value of the given service under
        /// HKLM\SYSTEM\CurrentControlSet\Services. Each OpenSubKey result is used directly, so a
        /// missing key throws, the message is shown, and an empty string is returned. The
        /// Registry.GetValue lookup runs only when the key exists but the value does not.
        /// </summary>
        internal static string GetApplicatinRegisterdPath(string serviceName)
        {
            string p = string.Empty;
            try
            {
                object o = Registry.LocalMachine.OpenSubKey(@"SYSTEM").OpenSubKey("CurrentControlSet").OpenSubKey("Services").OpenSubKey(serviceName).GetValue("ImagePath");
                if (o != null)
                {
                    p = o.ToString();
                }
                else
                {
                    try
                    {
                        object p1 = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\" + serviceName,
                                 "ImagePath", string.Empty);
                        if (p1 != null)
                            p = p1.ToString();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);

                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            return p;
        }
        /// <summary>
        /// Same lookup as the overload above, with the service name fixed in the code; GetAPSPath
        /// relies on this overload.
        /// </summary>
        internal static string GetApplicatinRegisterdPath()
        {
            string p = string.Empty;
            try
            {
                object o = Registry.LocalMachine.OpenSubKey(@"SYSTEM").OpenSubKey("CurrentControlSet").OpenSubKey("Services").OpenSubKey("RATES_APS_Service").GetValue("ImagePath");
                if (o != null)
                {
                    p = o.ToString();
                }
                else
                {
                    try
                    {
                        object p1 = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\RATES_APS_Service",
                                  "ImagePath", string.Empty);
                        if (p1 != null)
                            p = p1.ToString();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);

                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            return p;
        }
        /// <summary>
        /// An empty or all-blank path becomes "C:" and the separator. Trailing spaces are not trimmed from a
        /// non-blank path, so " x " gets a separator after the space.
        /// </summary>
        public static string AddBackSlash(string path)
        {
            if (path.Trim().Length == 0)
                path = @"C:";
            // Only the last character is compared, so "D:\App" becomes "D:\App\" while "D:\App\"
            // is returned unchanged.
            return (path.Substring(path.Length - 1, 1) == Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
        }
        /// <summary>
        /// Returns the service program folder with a trailing separator. After showing a message,
        /// it returns an empty string instead when the registry path is empty or the folder has no
        /// configs.aps.exe.
        /// </summary>
        string GetAPSPath()
        {
            try
            {
                string saiPath = GetApplicatinRegisterdPath();
                bool found = false;
                if (saiPath != string.Empty)
                {


                    // A quoted ImagePath loses one leading and one trailing quote, each checked
                    // separately.
                    if (saiPath[0] == '\"')
                        saiPath = saiPath.Substring(1);
                    if (saiPath[saiPath.Length - 1] == '\"')
                        saiPath = saiPath.Substring(0, saiPath.Length - 1);
                    // Keeps only the folder, e.g. "C:\Svc\app.exe" gives "C:\Svc".
                    saiPath = Path.GetDirectoryName(saiPath);
                    DirectoryInfo DIR = new DirectoryInfo(saiPath);
                    foreach (FileSystemInfo fi in DIR.GetFiles())
                    {
                        // Lower-casing the name makes the file check ignore case.
                        if (fi.Name.ToLower() == "configs.aps.exe")
                        {
                            found = true;
                            break;
                        }
                    }
                }
                // Also reached when the registry gave an empty path, so both failures end in the
                // same message.
                if (!found)
                    throw new Exception("مسير سرويس برنامه ها معتبر نيست");
                return AddBackSlash(saiPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return string.Empty;
        }
        private void btnStartUpdate_Click(object sender, EventArgs e)
        {
            // Stays disabled for the whole run; only the error paths enable it again.
            btnStartUpdate.Enabled = false;
            // Upper-casing the name makes the match ignore case; the loop stops at the first
            // match.
            foreach (var item in ServiceController.GetServices())
            {
                if (item != null && item.ServiceName != null && item.ServiceName.ToUpper() == "RATES_APS_SERVICE")
                {
                    DsService = item;
                    break;
                }
            }
            if (DsService != null)
            {
                // The path is read while the service is still known to the registry and before any
                // stop attempt.
                string exePath = GetApplicatinRegisterdPath(DsService.ServiceName);
                try
                {
                    if (DsService != null)
                    {
                        // Stop requests the stop and the wait below holds until the service
                        // reports Stopped, so the file writes that follow do not meet files
                        // still locked by the exiting service.
                        DsService.Stop();
                        // With no timeout, this blocks the UI thread until the service reports
                        // Stopped.
                        DsService.WaitForStatus(ServiceControllerStatus.Stopped);
                        DsService.Refresh();
                    }
                    System.Windows.Forms.Application.DoEvents();
                }
                catch (Exception)
                {
                    // A failed stop is reported only if the service is neither stopped nor
                    // stopping; the file writes below run in every case.
                    if (DsService.Status != ServiceControllerStatus.Stopped && DsService.Status != ServiceControllerStatus.StopPending)
                    {
                        MessageBox.Show("خطا در متوقف کردن سرویس APS \r\nابتدا سرویس APS را متوقف کنید و مجددا بروزرسان را اجرا نمایید\r\n");
                    }

                }
                // Removing the executable name and the quotes gives the folder that the file names
                // are appended to; a quoted path ending in that executable name under C:\Svc
                // becomes C:\Svc\.
                exePath = exePath.Replace("RATES AP Server Service.exe", "");
                exePath = exePath.Replace("\"", "");
                try
                {
                    // The service is started again only after all three writes succeed. If any
                    // write fails, the start is skipped, the error is shown and the button is
                    // enabled again.
                    WriteFileBytes(exePath + "UpdaterCore.exe", UpdateManager.Properties.Resources.UpdaterCore);
                    WriteFileBytes(exePath + "RA.IO.Helper.dll", UpdateManager.Properties.Resources.RA_IO_Helper);
                    WriteFileBytes(exePath + "RATES.BL.Helper.dll", UpdateManager.Properties.Resources.RATES_BL_Helper);
                    DsService.Start();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.ToString(), "خطا در به روز رساني 001",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Asterisk);
                    btnStartUpdate.Enabled = true;
                    return;
                }

                try
                {
                    // The updater is launched from the service folder after the service is running
                    // again.
                    System.Diagnostics.Process p = System.Diagnostics.Process.Start(exePath + "UpdaterCore.exe");
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    // The UI thread polls every 100 ms and pumps messages so the window stays
                    // responsive while the updater runs. The form closes only after the updater
                    // exits; if it fails to start, the error is shown and the button is enabled
                    // again.
                    while (!p.HasExited)
                    {
                        System.Threading.Thread.Sleep(100);
                        System.Windows.Forms.Application.DoEvents();
                    }
                    Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.ToString());
                    btnStartUpdate.Enabled = true;
                }
                // Returning here means the branch below runs only when no installed service
                // matched.
                return;
            }
            else
            {
                // GetAPSPath has already shown its own message on failure; an empty result ends
                // the handler with an exception.
                string apsPath = GetAPSPath();
                if (apsPath == string.Empty)
                    throw new Exception("امكان اجراي نرم افزار به روز رسان وجود ندارد");


                string programPath = apsPath + "\\Config";

                // The working folder lies inside the program folder, e.g. "C:\Svc\" yields
                // "C:\Svc\Update Files To 5022\". The Config and UP subfolders are built from it.
                string tempFoldr = string.Format("{0}Update Files To {1}\\", apsPath, "5022");
                string tempConfig = tempFoldr + "\\Config";
                string tempUp = tempFoldr + "\\UP\\";


                // Any earlier working folder is removed so the run starts from an empty one. A
                // failed delete is ignored, and the creation below keeps what remains.
                try
                {
                    if (Directory.Exists(tempFoldr))
                        Directory.Delete(tempFoldr, true);
                }
                catch { }
                // If any folder cannot be created, the error is shown and the form closes without
                // writing or launching anything.
                try
                {

                    if (!Directory.Exists(tempFoldr))
                        Directory.CreateDirectory(tempFoldr);
                    if (!Directory.Exists(tempConfig))
                        Directory.CreateDirectory(tempConfig);
                    if (!Directory.Exists(tempUp))
                        Directory.CreateDirectory(tempUp);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, string.Format("آيا دسترسي  كافي به پوشه سرويس برنامه ها داريد؟." +
                                                        "{0}پس از رفع مشكل به وجود آمده مجددا سعي كنيد." +
                                                        "{0}{1}", Environment.NewLine, ex.ToString()),
                                                        "خطا در به روز رساني 000",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error);
                    Close();
                    return;
                }


                try
                {
                    // In this branch only the updater is written. A write failure is shown, but
                    // the launch below is still attempted.
                    WriteFileBytes(apsPath + "UpdaterCore.exe", UpdateManager.Properties.Resources.UpdaterCore);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.ToString(), "خطا در به روز رساني 001",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Asterisk);
                }
                try
                {
                    // Same launch-and-wait loop as in the service branch: the window keeps pumping
                    // messages every 100 ms until the updater exits.
                    System.Diagnostics.Process p = System.Diagnostics.Process.Start(apsPath + "UpdaterCore.exe");
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    while (!p.HasExited)
                    {
                        System.Threading.Thread.Sleep(100);
                        System.Windows.Forms.Application.DoEvents();
                    }
                    Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.ToString());
                    // Only a failed launch or wait enables the button again; a normal exit has
                    // already closed the form.
                    btnStartUpdate.Enabled = true;
                }
            }
        }
    }
}
