/*
 * Passes the license key and product, with a seed from pmjcxb.qwfbnn(68), into pmjckn.yqwodw and
 * returns its bool and message.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    // ReSharper disable once InconsistentNaming
    internal static class pmjckm
    {
        public static bool fjsgms(string licenseKey, pmjcve product, out string message)
        {
            message = "";
            try
            {
                ulong seed = (ulong)pmjcxb.qwfbnn(68);
                return pmjckn.yqwodw(seed, licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                // Any exception becomes a LicensingException. Because message is an out argument,
                // it holds whatever the chain wrote before the throw; that text, the text from
                // pmjcxa.qwfbnk(2042) and the exception message are joined and then trimmed.
                throw new LicensingException(product, (message + pmjcxa.qwfbnk(2042) + ex.Message).Trim());
            }
        }
    }
}
