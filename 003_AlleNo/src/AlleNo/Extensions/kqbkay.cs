/*
 * Runs a license check for a key and product by passing a fetched seed to kqbkaz.hkfvbn and
 * returning its result.
 */
using AlleNo.BouncyCastle.Bcpg.Sig;
using AlleNo.BouncyCastle.Asn1.X509;
using AlleNo.BouncyCastle.Bcpg;
using AlleNo.Microsoft.Exchange.WebServices.Data;
using AlleNo.Azure.Security.KeyVault.Keys;
using AlleNo.Azure.Security.KeyVault.Secrets;
#pragma warning disable 1591
#pragma warning disable 612
#pragma warning disable 1634, 1591
using System;
using System.Diagnostics.CodeAnalysis;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{ 
internal static class kqbkay {
public static bool omclum( string licenseKey, kqbkdw product) {
// Any failure in the seed lookup or the check is rethrown as a LicensingException for the same
// product, with the trimmed message, or empty text if the message is null.
try{ulong seed=(ulong) kqbkfv.deqiby(954);return kqbkaz.hkfvbn(seed,licenseKey,product);}
catch(Exception ex){kqbkdw failedProduct=product;string message=ex.Message;if(!((message !=null ?1:0) !=0 )){message="";}throw new LicensingException(failedProduct,message.Trim());}
}
}
}
