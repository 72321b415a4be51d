/*
 * Adds the current millisecond (0 to 999) to the seed and builds a marker string around the
 * license key. It then calls epdfiw.lqvymj unless the suppressed flag is true or becomes true.
 */
#nullable enable
using System.Runtime.CompilerServices;
using System;
namespace AlleNo.Extensions;
internal static class LicenseNoticeTrigger
{
    /// <summary>
    /// Shared by every call. Once true it is never reset here, so each later call returns before
    /// the final call.
    /// </summary>
    internal static bool suppressed = false;
    internal static void Run(ulong seed, string? licenseKey, epdflf product)
    {
        seed += (ulong)DateTime.Now.Millisecond;
        // A null licenseKey concatenates as an empty string, so the marker is still built.
        string marker = seed.ToString() + epdfnd.vyicfx(45359) + licenseKey + epdfnd.vyicfx(45345);
        if (!suppressed)
        {
            suppressed = (marker == seed.ToString(epdfnd.vyicfx(45274)));
        }

        if (suppressed)
        {
            return;
        }

        epdfiw.lqvymj(licenseKey, product);
    }
}
