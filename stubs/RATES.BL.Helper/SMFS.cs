// Stand-in for RATES.BL.Helper.SMFS of the RATES.BL.Helper library (another program's DLL that can't be had):
// what this process is (server, its version) and when the data storage service last answered.
using System;

namespace RATES.BL.Helper
{
    public static class SMFS
    {
        private static bool IsServer { get; set; }
        private static string ProductVersion { get; set; }
        private static byte Version { get; set; }
        public static DateTime DSRealDate { get; internal set; }

        public static void SetThisIsServer(string productVersion, byte ver)
        {
            IsServer = true;
            ProductVersion = productVersion;
            Version = ver;
        }
    }
}
