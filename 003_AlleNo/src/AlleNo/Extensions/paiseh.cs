/*
 * Records a yes/no status for a machine and project, signed over its fields so it can be checked
 * later. The constructor copies the ids from a paisdh, maps the flag to one of two response
 * strings and signs last. oqnmnc accepts only the response utplfl with a matching signature.
 * flndpm decides whether the record is stale, and mogetf loads a stored record by the machine and
 * project ids.
 */
using AlleNo.Extensions;
using Newtonsoft.Json;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;

namespace AlleNo.Extensions
{
[paisdl("DevStatus")]
[paisdm(false)]
#pragma warning disable CS0108, CS0114
internal class paiseh : paisdk<paiseh>
#pragma warning restore CS0108, CS0114
{
private static readonly int utplfk = paisfm.wxhjtb(1051);
public static readonly string utplfl = paisfl.wxhjsy(3677);
public static readonly string utplfm = paisfl.wxhjsy(3673);
private string utplfn;
private string utplfo;
private string utplfp;
private string utplfq;
[JsonProperty("MachineId")]
public string dxqkhe { get => utplfn; set => utplfn = value; }
[JsonProperty("ProjectId")]
public string dxqkhf { get => utplfo; set => utplfo = value; }
[JsonProperty("Location")]
public string dxqkhg { get => utplfp; set => utplfp = value; }
[JsonProperty("Response")]
public string dxqkhh { get => utplfq; set => utplfq = value; }
#pragma warning disable CS0108, CS0114

[JsonIgnore]
public override string oqnmnd { get => dxqkhe + paisfl.wxhjsy(3647) + dxqkhf; }
#pragma warning restore CS0108, CS0114


[JsonIgnore]
public override bool flndpm
{
get
{
// A record without dffyyf always counts as stale.
if (dffyyf == null) return true;
// If the response is set and is not utplfm, the result is dffyyk when the response is utplfl and
// true otherwise. A null or utplfm response falls through to the time check.
if (dxqkhh != null && dxqkhh != utplfm)
{
if (dxqkhh == utplfl) return dffyyk;
return true;
}
// The record becomes stale once utplfk seconds have passed since dffyyf, compared against UTC now.
return dffyyf?.AddSeconds(utplfk) < System.DateTime.UtcNow;
}
}
[JsonIgnore]
public override bool oqnmnc
{
get
{
return string.IsNullOrEmpty(dffyyc) == false
&& string.IsNullOrEmpty(dxqkhh) == false
&& string.IsNullOrEmpty(dffyyd) == false
&& dffyye != null
&& string.IsNullOrEmpty(dffyyg) == false
&& dffyyg == ukdjbk()
&& dxqkhh == utplfl;
}
}

public paiseh() { }
public paiseh(paisdh wkmnji, bool wkmnjj, string wkmnjk, System.DateTime wkmnjl, string wkmnjm = null)
{
dffyyc = wkmnji.vtaygn;
dxqkhe = wkmnji.ggerak;
dxqkhf = wkmnji.ggeram;
// A non-null wkmnjm overrides the paisdh location. dxqkhg is not among the signed values in
// ukdjbk, so changing it does not affect oqnmnc.
dxqkhg = wkmnjm ?? wkmnji.ggerao;
dxqkhh = wkmnjj ? utplfl : utplfm;
dffyyd = wkmnjk;
dffyye = wkmnjl;
// Signing last ensures every assigned field is covered.
dffyyg = ukdjbk();
}
#pragma warning disable CS0108, CS0114

public override string ukdjbk()
#pragma warning restore CS0108, CS0114
{
var anon = paisfl.wxhjsy(3649);
var anon_1 = string.Format(anon, dffyyc, dxqkhh, dffyyd, dxqkhe, dxqkhf, dffyye, dffyyf);
return paiscd.hbseql(anon_1);
}
#pragma warning restore 8618

internal static paiseh mogetf(string wkmnji, paisdh wkmnjj)
{
return paisdk<paiseh>.fwobye(wkmnji, wkmnjj.ggerak + paisfl.wxhjsy(3671) + wkmnjj.ggeram);
}
}
}
