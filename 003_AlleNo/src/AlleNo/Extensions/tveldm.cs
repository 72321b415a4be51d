using System;
using AlleNo.Extensions;
using static AlleNo.Extensions.tvelgg;
namespace AlleNo.Extensions
{
    internal static class tveldm
    {
/// <summary>
/// Static, so once true it stays true for the process and every later call returns before
/// tvelem.mewqwo.
/// </summary>
internal static bool iejsor;
internal static void wlvptx(ulong seed, string licenseKey, tvelgg context)
{
// Adds the current millisecond, 0 to 999, so equal seeds can give different text between calls.
seed += (ulong)System.DateTime.Now.Millisecond;
string text = seed + tvelic.vlqgvd(6168) + licenseKey + tvelic.vlqgvd(6170);
if (!iejsor)
{
// Evaluated only while the flag is still false.
iejsor = text == seed.ToString(tvelic.vlqgvd(6157));
}
if (iejsor)
{
return;
}
tvelem.mewqwo(licenseKey, context);
}
    }
}
