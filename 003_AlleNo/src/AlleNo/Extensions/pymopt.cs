/*
 * Starts the numeric chain at pymopu<b> with a seed from pymsha and Key, and returns its boolean.
 * Any exception is turned into a LicensingException carrying the trimmed message.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class pymopt<b> where b : pymolh,new()
    {
        public static bool ihxcgq (string Key,string Product,Assembly AssemblyBeingLicensed)
        {
        try
        {
        return pymopu<b>.Loop((ulong)pymsha.mckicj(3782), Key);
        }
        catch (Exception _ex)
        {
        var _message = _ex.Message;
        if (_message == null)
        { _message = (@""); }
        TorteNo.Exceptions.LicensingException.Throw(_message.Trim());
        // This line is reached only if LicensingException.Throw returns without throwing.
        throw new Exception(pymsgz.mckicg(395562));
        }
        }
    }
}
