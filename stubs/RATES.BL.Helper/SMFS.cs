// Stand-in for RATES.BL.Helper.SMFS of the RATES.BL.Helper library (another program's DLL that can't be had):
// what this process is (server, its version) and when the data storage service last answered.
using System;

namespace RATES.BL.Helper
{
    public static class SMFS
    {
        public static bool IsServer { get; private set; }
        public static string ProductVersion { get; private set; }
        public static byte Version { get; private set; }
        public static DateTime DSRealDate { get; internal set; }

        public static void SetThisIsServer(string productVersion, byte ver)
        {
            IsServer = true;
            ProductVersion = productVersion;
            Version = ver;
        }
    }
}
