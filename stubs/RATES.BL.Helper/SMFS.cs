// Stand-in for RATES.BL.Helper.SMFS of the RATES.BL.Helper library (another program's DLL that can't be had):
// when the data storage service last answered.
using System;

namespace RATES.BL.Helper
{
    public static class SMFS
    {
        public static DateTime DSRealDate { get; internal set; }

        public static void SetThisIsServer(string productVersion, byte ver)
        {
        }
    }
}
