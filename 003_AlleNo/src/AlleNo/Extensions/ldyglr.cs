/*
 * Passes a license key and product to a seeded check and wraps any exception in a
 * LicensingException.
 */
#nullable enable
using System;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions;

internal static class ldyglr
{
public static bool ruirhq(string? licenseKey, ldygwm product, out string? message)
{
message="";
try
{
ulong seed = (ulong) ldygyl.efufku(68);
return ldygls.ksmpqp(seed, licenseKey, product, out message);
}
catch (Exception ex)
{
// The message built so far comes before the exception text, and Trim removes outer whitespace.
throw new LicensingException(product, (message+ldygyk.efufkr(5678)+ex.Message).Trim());
}
}
}
