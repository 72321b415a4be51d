/*
 * Checks a license key by passing it, the context and a seed from vrdcck.jwfyce(587) to
 * vrdbuu.ipmdmf, returning that result and its message; any exception is rethrown as a
 * LicensingException.
 */
using System;
using IronXL.Styles;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyValidator
{
    public static bool IsValid(string licenseKey, vrdcao context, out string message)
{
message = "";

try
            {
ulong seed = (ulong)vrdcck.jwfyce(587);

return vrdbuu.ipmdmf(seed, licenseKey, context, out message);
}
            catch(System.Exception ex)
            {
                // The message written before the throw, text from vrdccj.jwfycb(18761) and the
                // exception's message are joined and trimmed.
                throw new IronSoftware.Exceptions.LicensingException(context, (message + vrdccj.jwfycb(18761) + ex.Message).Trim());
            }
}
}
}
