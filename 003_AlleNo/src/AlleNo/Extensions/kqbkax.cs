/*
 * Decides whether to pass a license key and product on to kqbkbx.iourhj, guarded by a static flag
 * set from comparing a seed-based string.
 */
using AlleNo.BouncyCastle.Bcpg;
using AlleNo.BouncyCastle.Bcpg.Sig;
using AlleNo.BouncyCastle.Bcpg.OpenPgp;
#pragma warning disable 1591
#pragma warning disable 612
#pragma warning disable 1634, 1591
using System;
using System.Diagnostics.CodeAnalysis;
namespace AlleNo.Extensions
{ 
internal static class kqbkax {
/// <summary>
/// Once true it stays true, so later calls skip both the comparison and the check.
/// </summary>
internal static bool smycwx;
internal static void npqnhy(ulong seed, string licenseKey, kqbkdw product) {seed+=(ulong) DateTime.Now.Millisecond;string composed=seed.ToString()+kqbkfu.deqibv(2376)+licenseKey+kqbkfu.deqibv(2382);
if(!((smycwx?1:0) !=0 )){smycwx=(composed==seed.ToString(kqbkfu.deqibv(2389)));}if(smycwx){return;}kqbkbx.iourhj(licenseKey,product);
}
}
}
