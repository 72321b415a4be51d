// Stand-in for RATES.BL.Helper.AP_ChannelData of the RATES.BL.Helper library (another program's DLL that can't be had):
// registers the TCP remoting channel of the application server on 127.0.0.1 (port: appSettings "AP_ChannelPort").
using System.Collections;
using System.Configuration;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace RATES.BL.Helper
{
    public static class AP_ChannelData
    {
        private const string ChannelName = "RATES_APS_Channel";

        public static int Port
        {
            get
            {
                string port = ConfigurationManager.AppSettings["AP_ChannelPort"];
                return string.IsNullOrEmpty(port) ? 8754 : int.Parse(port);
            }
        }

        public static bool RegisterChannel(bool isServer)
        {
            if (ChannelServices.GetChannel(ChannelName) != null)
                return false;
            IDictionary props = new Hashtable();
            props["name"] = ChannelName;
            props["port"] = isServer ? Port : 0;
            props["bindTo"] = "127.0.0.1";
            props["machineName"] = "127.0.0.1";
            ChannelServices.RegisterChannel(new TcpChannel(props, null, null), false);
            return true;
        }
    }
}
