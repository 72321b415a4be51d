// Stand-in for RATES.BL.Helper.AP_SharedObject of the RATES.BL.Helper library (another program's DLL that can't be had):
// the object the application server publishes by remoting; errors go to the service's event writer.
using System;
using System.Diagnostics;

namespace RATES.BL.Helper
{
    public delegate void EventWriterMethod(Exception ex, EventLogEntryType type);

    public class AP_SharedObject : MarshalByRefObject
    {
        public static EventWriterMethod EventWriterMethodCaller;
    }
}
