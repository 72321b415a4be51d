/*
 * Static helpers shared across the application: BinaryFormatter serialization, image Base64
 * conversion, single-byte bit rotation, and the executable's link time read from its PE header. It
 * also launches the admin and updater executables that sit beside the program, and raises the
 * error event that delivers ErrorEventArgs to subscribers. Finally it holds process-wide state
 * such as the current purchase, user, admin group and form, which any code may read or replace.
 */
using Microsoft.Win32;
using Valnezo.Forms;
using Valnezo.LocalDatabase.Tables;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Diagnostics;

namespace Valnezo
{
    public static class Global
    {
        public static string Version = "3.1.8";
        public static string AnyDeskPath = @"C:\Program Files (x86)\AnyDesk\AnyDesk.exe";
        public static string HeidiPath = @"C:\Program Files\HeidiSQL\heidisql.exe";
        public static string SupportPassword = "<SUPPORT_PASSWORD>";

        /// <summary>
        /// Serializes with BinaryFormatter into a memory stream; the object's type must be
        /// serializable or Serialize throws.
        /// </summary>
        public static byte[] ObjectToByteArray(this object obj)
        {
            BinaryFormatter bf = new BinaryFormatter();
            using (var ms = new MemoryStream())
            {
                bf.Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        public static object ByteArrayToObject(this byte[] arrBytes)
        {
            using (var memStream = new MemoryStream())
            {
                var binForm = new BinaryFormatter();
                memStream.Write(arrBytes, 0, arrBytes.Length);
                // Rewinding is required because writing leaves the position at the end, where
                // Deserialize would find no data.
                memStream.Seek(0, SeekOrigin.Begin);
                return binForm.Deserialize(memStream);
            }
        }

        public static string BuildDate
        {
            get
            {
                // PE format offsets: the 32-bit value at byte 60 of the DOS header gives the start
                // of the PE header. The linker timestamp sits 8 bytes past that start, after the
                // signature, machine and section count fields.
                const int PeHeaderOffset = 60;
                const int LinkerTimestampOffset = 8;
                // Only the first 2048 bytes are read, so the PE header must begin within them or
                // the second ToInt32 throws.
                byte[] b = new byte[2048];
                using (FileStream fs = new FileStream(Application.ExecutablePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    fs.Read(b, 0, b.Length);
                }
                int peHeaderStart = BitConverter.ToInt32(b, PeHeaderOffset);
                int secondsSince1970 = BitConverter.ToInt32(b, peHeaderStart + LinkerTimestampOffset);
                DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, kind: DateTimeKind.Utc);
                // The timestamp counts seconds since the Unix epoch in UTC. ToString formats that
                // UTC value unchanged in the current culture, without converting it to local time.
                return start.AddSeconds(secondsSince1970).ToString();
            }
        }

        public static ProgressHandlingFormInterface ProgressForm { get; set; } = null;

        /// <summary>
        /// Looks for the admin executable beside the running one and blocks the calling thread
        /// until it exits; a missing file only shows a notice.
        /// </summary>
        public static void StartAdminInterface()
        {
            string path = Path.Combine(new FileInfo(Application.ExecutablePath).DirectoryName, "KasseAdministration.exe");
            if (File.Exists(path))
            {
                Process p = Process.Start(path);
                p.WaitForExit();
            }
            else
            {
                MessageBox.Show("Interface konnte nicht geladen werden: " + path, "Hinweis");
            }
        }

        /// <summary>
        /// Uses the same launch-and-wait pattern for the updater.
        /// </summary>
        public static void CheckForUpdates()
        {
            string path = Path.Combine(new FileInfo(Application.ExecutablePath).DirectoryName, "QuasimixUpdater.exe");
            if (File.Exists(path))
            {
                Process p = Process.Start(path);
                p.WaitForExit();
            }
            else
            {
                MessageBox.Show("Updater konnte nicht geladen werden: " + path, "Hinweis");
            }
        }

        public static void PerformDatabaseUpdate()
        {
        }

        public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);
        public static event ErrorEventHandler OnError;

        /// <summary>
        /// With no subscribers the report is dropped silently; the null-conditional invoke avoids a
        /// NullReferenceException.
        /// </summary>
        public static void Error(object sender, ErrorLevel Level, string Message, string Details)
        {
            OnError?.Invoke(sender, new ErrorEventArgs(Level, Message, Details));
        }

        public static void Error(object sender, ErrorLevel Level, string Message)
        {
            OnError?.Invoke(sender, new ErrorEventArgs(Level, Message, ""));
        }

        public static KaufProzess CurrentKaufProzess { get; set; }
        public static User CurrentUser { get; set; }
        public static uint AdminGroupId { get; set; }
        public static Form CurrentForm { get; set; }

        /// <summary>
        /// Rotates right one bit at a time, so 8 steps return the input unchanged and 9 steps equal
        /// 1.
        /// </summary>
        public static byte ROR(this byte src, byte bits)
        {
            for (int i = 0; i < bits; ++i) src = src.ROR();
            return src;
        }
        public static byte ROR(this byte src)
        {
            // Example: 0x01 shifts to 0x00 and its low bit moves to the top, giving 0x80.
            return (byte)((src >> 1 & 0x7F) | (src & 0x1) << 7);
        }

        public static byte ROL(this byte src, byte bits)
        {
            for (int i = 0; i < bits; ++i) src = src.ROL();
            return src;
        }
        public static byte ROL(this byte src)
        {
            // Mirror of ROR: 0x80 becomes 0x01.
            return (byte)((src << 1 & 0xFE) | (src & 0x80) >> 7);
        }

        public static string ToBase64(this Image i)
        {
            string tmp = String.Empty;
            using (MemoryStream ms = new MemoryStream())
            {
                i.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                tmp = Convert.ToBase64String(ms.ToArray());
            }
            return tmp;

        }
        /// <summary>
        /// Prefixes the PNG Base64 text with a data URI header, so the image can be used where a
        /// URL is expected.
        /// </summary>
        public static string ImageToB64Uri(this Image i)
        {
            string b64 = i.ToBase64();
            return "data:image/png;base64," + b64;
        }

        /// <summary>
        /// An empty string decodes to no bytes and returns a 1x1 bitmap instead of failing. Invalid
        /// Base64 throws FormatException from Convert.
        /// </summary>
        public static Image FromBase64String(this string base64)
        {
            byte[] data = Convert.FromBase64String(base64);
            Image result = new Bitmap(1, 1);
            if(data.Length > 0)
            {
                // GDI+ needs the source stream to stay open for the image's lifetime, so it is
                // left open here and released together with the image.
                result = Image.FromStream(new MemoryStream(data));
            }
            return result;
        }

        /// <summary>
        /// Adds a value for the executable only when none exists, so an existing setting is kept,
        /// and uninstall removes that value. Any failure is swallowed, including a missing
        /// FeatureControl key, which makes OpenSubKey return null.
        /// </summary>
        public static void EnsureBrowserEmulationEnabled(string exename = "", bool uninstall = false)
        {
            if (exename == "") exename = new System.IO.FileInfo(Application.ExecutablePath).Name;

            // Enable Browser Control Control compatibility with IE11
            try
            {
                using (var regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION", true))
                {
                    if (!uninstall)
                    {
                        object val = regkey.GetValue(exename);
                        if (val == null)
                            regkey.SetValue(exename, (UInt32)0x2AF9, RegistryValueKind.DWord);  // 11001 = IE11 emulation ; 10001 = IE10
                    }
                    else
                    {
                        regkey.DeleteValue(exename);
                    }
                }
            }
            catch
            {

            }
        }
    }
}
