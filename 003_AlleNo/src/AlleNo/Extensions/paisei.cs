/*
 * Caches a trial expiration date for each machine, signed over its fields so any later change to
 * them fails oqnmnc. The constructor copies the machine id from an existing instance, sets dffyyd
 * and the date, then signs. leidyk is a standalone lookup from a few integer codes to negative
 * values.
 */
using Newtonsoft.Json;
using System;

namespace AlleNo.Extensions
{
[paisdl("TrialStatusCache")]
[paisdm(true)]
#pragma warning disable CS0108, CS0114
internal class paisei : paisdk<paisei>
#pragma warning restore CS0108, CS0114
{
private string rasuvi;
private System.DateTime? rasuvj;
[JsonProperty("MachineId")]
public string mrusjz { get => rasuvi; set => rasuvi = value; }
[JsonProperty("TrialExpirationDate")]
public System.DateTime? mruska { get => rasuvj; set => rasuvj = value; }
#pragma warning disable CS0108, CS0114

/// <summary>
/// A null machine id yields an empty key rather than null.
/// </summary>
public override string oqnmnd { get => mrusjz ?? ""; }
#pragma warning restore CS0108, CS0114

public paisei() { }
public paisei(paisei wkmnji, string wkmnjj, System.DateTime wkmnjk)
{
mrusjz = wkmnji.mrusjz;
dffyyd = wkmnjj;
mruska = wkmnjk;
// The signature is computed last so it covers the new dffyyd and date.
dffyyg = ukdjbk();
}
[JsonIgnore]
public override bool oqnmnc
{
get
{
return string.IsNullOrEmpty(dffyyd) == false
&& mruska != null
&& string.IsNullOrEmpty(dffyyg) == false
&& dffyyg == ukdjbk();
}
}
#pragma warning disable CS0108, CS0114

public override string ukdjbk()
#pragma warning restore CS0108, CS0114
{
var anon = paisfl.wxhjsy(8179);
var anon_1 = string.Format(anon, dffyyd, mrusjz, mruska, dffyyf);
return paiscd.hbseql(anon_1);
}
#pragma warning restore 8618

/// <summary>
/// Listed codes map to fixed values; for example, 75 gives -20 and 104 gives -64. Any other input,
/// including 0, gives -1.
/// </summary>
internal static int leidyk(int wkmnji)
{
switch (wkmnji)
{
case 75: return -20;
case 76: return -28;
case 84: return -22;
case 87: return -55;
case 89: return -19;
case 90: return -57;
case 91: return -60;
case 92: return -48;
case 93: return -53;
case 95: return -50;
case 96: return -59;
case 101: return -47;
case 104: return -64;
default: return -1;
}
}}
}
