/*
 * Holds a list of paisdg entries, serialized as ApiUsageDataList, and protects it with a
 * signature. ukdjbk joins every entry's ucsdgf and ucsdgg with the four base fields and passes the
 * result through paiscd.hbseql. The constructor stores that result in dffyyg, and oqnmnc
 * recomputes it so any later change to the list or fields fails the check.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
namespace AlleNo.Extensions
{
[paisdl("ApiUsage")]
[paisdm(true)]
#pragma warning disable CS0108, CS0114
internal class paiseg : paisdk<paiseg>
#pragma warning restore CS0108, CS0114
{
#pragma warning disable CS0108, CS0114
/// <summary>
/// Timestamp captured when the object is created and exposed through oqnmnd.
/// </summary>
private string yqonrl = DateTime.Now.ToString(paisfl.wxhjsy(3615));
#pragma warning restore CS0108, CS0114
private List<paisdg> yqonrk;
[JsonProperty("ApiUsageDataList")]
public List<paisdg> oqnmnb { get => yqonrk; set => yqonrk = value;
}
[JsonIgnore]
public override bool oqnmnc
{
get
{
// A null or empty list fails here, because a null Count compared with > 0 is false.
return string.IsNullOrEmpty(dffyyc) == false
&& string.IsNullOrEmpty(dffyyd) == false
&& oqnmnb?.Count > 0
&& dffyyg != null
&& dffyyg == ukdjbk();
}
}
#pragma warning disable CS0108, CS0114

[JsonIgnore]
public override string oqnmnd { get => yqonrl; set => yqonrl = value; }
#pragma warning restore CS0108, CS0114


#pragma warning disable CS0108, CS0114
public override string ukdjbk()
#pragma warning restore CS0108, CS0114
{
var strb = new StringBuilder();
// A null list adds nothing, so the signature still covers the base fields.
if(oqnmnb != null)
{
foreach (var anon in oqnmnb)
{
strb.Append(anon.ucsdgf);
strb.Append(anon.ucsdgg);
}
}
strb.Append(dffyyc);
strb.Append(dffyyd);
strb.Append(dffyye);
strb.Append(dffyyf);
return paiscd.hbseql(strb.ToString());
}
public paiseg() { }
public paiseg(string wkmnji, string wkmnjj, List<paisdg> wkmnjk)
{
yqonrl = DateTime.Now.ToString(paisfl.wxhjsy(3631));

dffyyc = wkmnji;
dffyyd = wkmnjj;
oqnmnb = wkmnjk;
// Must run after the three assignments above, or the stored signature would not match what oqnmnc
// recomputes.
dffyyg = ukdjbk();
}
#pragma warning restore 8618
}
}
