/*
 * Last link of the KeyCheckStep chain. It compares a seed-built string with the seed's formatted
 * text and, while isConfirmed stays false, passes the key to gpqfkt.nbmwwl.
 */
using System;

namespace AlleNo.Extensions;

internal static class KeyCheckFinal
{
    /// <summary>
    /// Static, so once it is set to true it stays true for every later call in the process.
    /// </summary>
    internal static bool isConfirmed;

    internal static void Run(ulong seed, string licenseKey, gpqflm product)
    {
        seed += (ulong)DateTime.Now.Millisecond;
        string text = seed + (gpqfnl.wbdrww(25603) + licenseKey + gpqfnl.wbdrww(25605));
        if (!isConfirmed)
        {
            isConfirmed = text == seed.ToString(gpqfnl.wbdrww(25614));
        }
        if (!isConfirmed)
        {
            gpqfkt.nbmwwl(licenseKey, product);
        }
    }
}
