/*
 * Ends the registration chain. It adds the current millisecond (0 to 999) to the seed and builds a
 * string from the seed, the license key and two looked-up fragments. It then passes the key and
 * product to gpqfkt.nbmwwm unless matched is set.
 */
using System;

namespace AlleNo.Extensions;

internal static class KeyRegistrationFinal
{
    /// <summary>
    /// This flag is static, so every call in the process shares it. This class assigns it only
    /// while it is false, so once it becomes true, every later Run here returns before reaching
    /// gpqfkt.nbmwwm.
    /// </summary>
    internal static bool matched;

    internal static void Run(ulong seed, string licenseKey, gpqflm product)
    {
        // The seed differs between calls made in different milliseconds. The addition is unchecked
        // ulong arithmetic, so it wraps on overflow.
        seed += (ulong)DateTime.Now.Millisecond;
        string text = seed.ToString() + gpqfnl.wbdrww(31834) + licenseKey + gpqfnl.wbdrww(31836);
        if (!matched)
        {
            matched = text == seed.ToString(gpqfnl.wbdrww(31813));
        }
        if (matched)
        {
            return;
        }
        gpqfkt.nbmwwm(licenseKey, product);
    }
}
