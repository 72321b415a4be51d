/*
 * Builds the environment part of a shared report. When options are present, it may add host
 * fields, then creates one collector per enabled option flag, all writing into a fresh report.
 * Each collector runs with its failures passed to opmiyp. The finished report goes to opmiyo and
 * is then stored under a key through sxtvau.hbbsqp.
 */
namespace IronXL.Extensions;
internal sealed class hknyxk : hknyxa
{
private hknyxn options;
private hknywe hostInfo;
public hknyxk(hknyzh data, hknyxn options) : base(data)
{
this.options = options;
}
public override void wvylod()
{
// With no options, nothing is collected and no report is attached at all.
if(options == null)
{
return;
}
hknyzh report = new hknyzh();
// The lookup is by type, and the as-cast yields null for a missing or mismatched entry;
// AddHostInfo then skips host fields.
hostInfo = hknywi.kytmnu.yewtlx(typeof(hknywe)) as hknywe;
AddHostInfo(report);
System.Collections.Generic.List<hknyxa> collectors = new System.Collections.Generic.List<hknyxa>();
if(options.jitbxd)
{
collectors.Add(new hknyxg(report));
}
if(options.jitbxa)
{
collectors.Add(new hknyxi(report));
}
if(options.jitbxb)
{
collectors.Add(new hknyxj(report));
}
if(options.jitbxc)
{
collectors.Add(new hknyxb(report));
}
if(options.jitbxe)
{
collectors.Add(new hknyxc(report));
}
if(options.jitbxf)
{
collectors.Add(new hknyxh(report));
}
// Collectors run in the order added, with jitbxd's first. A throwing collector is reported and the
// loop continues, so one failure never stops the rest.
foreach(hknyxa collector in collectors)
{
try
{
collector.wvylod();
}
catch(System.Exception e)
{
opmiyp(e);
}
}
opmiyo(report);
sxtvau.hbbsqp(hknzkg.nwhvvs(hkocxb.eudxrw("", 57379), hkocwy.eudxrm(918)), report);
}
private void AddHostInfo(hknyzh report)
{
if(!options.jitbwz)
{
return;
}
if(hostInfo == null)
{
return;
}
// If one of these reads throws, the fields added before it stay in the report.
try
{
report.hbbsqr(hknzkg.nwhvvs(hkocxb.eudxrw("", 59049), hkocwy.eudxrm(919)), hostInfo.povhqa);
report.hbbsqr(hknzkg.nwhvvs(hkocxb.eudxrw("", 63002), hkocwy.eudxrm(920)), hostInfo.povhqc);
report.hbbsqr(hknzkg.nwhvvs(hkocxb.eudxrw("", 58128), hkocwy.eudxrm(921)), hostInfo.povhqb);
report.hbbsqr(hknzkg.nwhvvs(hkocxb.eudxrw("", 63479), hkocwy.eudxrm(922)), hostInfo.povhqp);
report.hbbsqr(hknzkg.nwhvvs(hkocxb.eudxrw("", 60603), hkocwy.eudxrm(923)), hostInfo.povhqo);
}
catch(System.Exception e)
{
opmiyp(e);
}
}
}
