// Plain stand-in for RATES.DAL.Helper.DALCaller of the RATES.BL.Helper library: the data storage service
// RATES_DAL_M_Service it talks to can't be had, so its version is the setting appSettings "RATES_DAL_M_Service.Version"
// (e.g. 2.0.6.0); without the setting the service counts as unreachable.
using System;
using System.Configuration;
using RATES.BL.Helper;

namespace RATES.DAL.Helper
{
    public static class DALCaller
    {
        private static string version;

        public static void ResetConnection(bool keepAlive)
        {
            version = null;
            if (keepAlive)
                DALMachineData.StartTimer();
        }

        public static string GetDsVersion()
        {
            if (version == null)
            {
                string v = ConfigurationManager.AppSettings["RATES_DAL_M_Service.Version"];
                if (string.IsNullOrEmpty(v))
                    throw new InvalidOperationException("The data storage service RATES_DAL_M_Service does not answer.");
                version = v;
            }
            SMFS.DSRealDate = DateTime.Now;
            return version;
        }

        public static string GetDsPatchVersion()
        {
            return new Version(GetDsVersion()).Revision.ToString();
        }
    }
}
