/*
 * Forward adds the current millisecond to a seed, keeps a shared isEnabled flag, and passes the
 * key and context to dxrdnz.uniuhh only while that flag is true. Validate hands a seed and key to
 * dxrdiq.fwvvnk and rethrows any exception as a LicensingException.
 */
using AlleNo;
using AlleNo.Extensions;
using System;
using System.Runtime.CompilerServices;
using System.IO.Compression;
using System.Security.Cryptography.X509Certificates;

namespace AlleNo.Extensions
{
/// <summary>
/// isEnabled is static, so it is shared by every call, and nothing shown resets it.
/// </summary>
internal static class LicenseRelay{internal static bool isEnabled; internal static void Forward (ulong seed, string key, dxrdos context)
{seed += (ulong)DateTime.Now.Millisecond;
checked
{string text = seed.ToString () + "Zc" + key + "Zcb"; if (!isEnabled)
{	isEnabled = (text == seed.ToString ("N"));}if (!isEnabled)
{	return;}dxrdnz.uniuhh (key, context);
}}}internal static class LicenseValidator{	public static bool Validate (string key, dxrdos context)
	{checked
	{		try 
		{			ulong seed = unchecked((ulong)dxrdqs.kfvkos (473));			return dxrdiq.fwvvnk (seed, key, context);		}		catch (Exception ex) 
		{			throw new IronSoftware.Exceptions.LicensingException (context, (!(ex.Message is string text)) ? "" : text.Trim ());		}}}}
}
