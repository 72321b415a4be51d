/*
 * Holds seven bool switches read by hknyxk.wvylod. jitbwz gates the host fields, and each of the
 * other six adds exactly one collector when set.
 */
namespace IronXL.Extensions;
internal sealed class hknyxn
{
private bool hostInfoEnabled;
private bool collectorAEnabled;
private bool collectorBEnabled;
private bool collectorCEnabled;
private bool collectorDEnabled;
private bool collectorEEnabled;
private bool collectorFEnabled;
public bool jitbwz
{
get
{
return hostInfoEnabled;
}
set
{
hostInfoEnabled = value;
}
}
public bool jitbxa
{
get
{
return collectorAEnabled;
}
set
{
collectorAEnabled = value;
}
}
public bool jitbxb
{
get
{
return collectorBEnabled;
}
set
{
collectorBEnabled = value;
}
}
public bool jitbxc
{
get
{
return collectorCEnabled;
}
set
{
collectorCEnabled = value;
}
}
public bool jitbxd
{
get
{
return collectorDEnabled;
}
set
{
collectorDEnabled = value;
}
}
public bool jitbxe
{
get
{
return collectorEEnabled;
}
set
{
collectorEEnabled = value;
}
}
public bool jitbxf
{
get
{
return collectorFEnabled;
}
set
{
collectorFEnabled = value;
}
}
/// <summary>
/// Each switch starts from hkocwy.eudxrm. The collectors run in the order hknyxk adds them (jitbxd,
/// then jitbxa, jitbxb, jitbxc, jitbxe and jitbxf), not in this property order.
/// </summary>
public hknyxn()
{
jitbwz = hkocwy.eudxrm(0) != 0;
jitbxa = hkocwy.eudxrm(0) != 0;
jitbxb = hkocwy.eudxrm(0) != 0;
jitbxc = hkocwy.eudxrm(0) != 0;
jitbxd = hkocwy.eudxrm(0) != 0;
jitbxe = hkocwy.eudxrm(0) != 0;
jitbxf = hkocwy.eudxrm(0) != 0;
}
}
