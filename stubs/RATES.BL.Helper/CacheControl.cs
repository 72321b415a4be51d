// Stand-in for RATES.BL.Cache.CacheControl of the RATES.BL.Helper library (another program's DLL that can't be had):
// the cache folder <ApplicationConfigFolder>APSCache: cleared, cleaned of old files, its list serialized.
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using RA.IO.Helper;

namespace RATES.BL.Cache
{
    public static class CacheControl
    {
        public delegate void CacheControlErrorEventHandler(object sender, Exception ex);
        public static event CacheControlErrorEventHandler CacheControlError;

        private const string ListFileName = "CacheList.xml";
        private static System.Timers.Timer cleanTimer;

        public static string CacheFolder
        {
            get
            {
                string folder = Folders.ApplicationConfigFolder + "APSCache" + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static void ClearAllCachedData()
        {
            DeleteFiles(DateTime.MaxValue, "ClearAllCachedData");
        }

        public static void CleareAllOldAPSCacheFiles()
        {
            DeleteFiles(DateTime.Now.AddDays(-1), "CleareAllOldAPSCacheFiles");
            if (cleanTimer == null)
            {
                cleanTimer = new System.Timers.Timer(1000 * 3600);
                cleanTimer.Elapsed += (s, e) => DeleteFiles(DateTime.Now.AddDays(-1), "CleareAllOldAPSCacheFiles");
                cleanTimer.Start();
            }
        }

        public static void SerializeList()
        {
            try
            {
                CacheEntry[] list = new DirectoryInfo(CacheFolder).GetFiles().Where(f => f.Name != ListFileName)
                    .Select(f => new CacheEntry { Name = f.Name, Written = f.LastWriteTime, Size = f.Length }).ToArray();
                using (FileStream fs = File.Create(CacheFolder + ListFileName))
                    new XmlSerializer(typeof(CacheEntry[])).Serialize(fs, list);
            }
            catch (Exception ex)
            {
                OnError("SerializeList", ex);
                throw;
            }
        }

        public static void DisposeTimers()
        {
            if (cleanTimer != null)
            {
                cleanTimer.Dispose();
                cleanTimer = null;
            }
        }

        private static void DeleteFiles(DateTime writtenBefore, string sender)
        {
            try
            {
                foreach (FileInfo f in new DirectoryInfo(CacheFolder).GetFiles())
                    if (f.LastWriteTime < writtenBefore)
                        f.Delete();
            }
            catch (Exception ex)
            {
                OnError(sender, ex);
            }
        }

        private static void OnError(object sender, Exception ex)
        {
            CacheControlErrorEventHandler handler = CacheControlError;
            if (handler != null)
                handler(sender, ex);
        }
    }

    public class CacheEntry
    {
        public string Name;
        public DateTime Written;
        public long Size;
    }
}
