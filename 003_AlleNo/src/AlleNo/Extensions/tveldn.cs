using System;
using AlleNo.Extensions;
using IronXL;
namespace AlleNo.Extensions
{
    internal static class tveldn
    {
/// <summary>
/// Entry point. It starts the chain with a fixed seed.
/// </summary>
public static bool qapjkh(string licenseKey, tvelgg context)
{
try
{
ulong seed = (ulong)tvelid.vlqgvg(952);
return tveldo.pemohf(seed, licenseKey, context);
}
catch (Exception ex)
{
tvelgg licenseContext = context;
string text = ex.Message;
// A null message becomes empty so Trim cannot throw.
if (text == null)
{
text = "";
}
// Any failure in the chain surfaces as a LicensingException carrying only the trimmed message.
throw new IronSoftware.Exceptions.LicensingException(licenseContext, text.Trim());
}
}
    }
}
