/*
 * Holds seven bool flags and three string lists, each exposed through a plain get/set property
 * with no checks. The constructor sets every flag from hkocwy.eudxrm and gives each list a new
 * empty instance, so freshly built objects can be added to without null checks.
 */
namespace IronXL.Extensions;
internal sealed class hknyxm
{
private bool flag1;
private bool flag2;
private bool flag3;
private System.Collections.Generic.List<string> list1;
private bool flag4;
private bool flag5;
private bool flag6;
private System.Collections.Generic.List<string> list2;
private bool flag7;
private System.Collections.Generic.List<string> list3;
public bool xhssaf
{
get
{
return flag1;
}
set
{
flag1 = value;
}
}
public bool xhssag
{
get
{
return flag2;
}
set
{
flag2 = value;
}
}
public bool xhssah
{
get
{
return flag3;
}
set
{
flag3 = value;
}
}
public System.Collections.Generic.List<string> xhssai
{
get
{
return list1;
}
set
{
list1 = value;
}
}
public bool xhssaj
{
get
{
return flag4;
}
set
{
flag4 = value;
}
}
public bool xhssak
{
get
{
return flag5;
}
set
{
flag5 = value;
}
}
public bool xhssal
{
get
{
return flag6;
}
set
{
flag6 = value;
}
}
public System.Collections.Generic.List<string> xhssam
{
get
{
return list2;
}
set
{
list2 = value;
}
}
public bool xhssan
{
get
{
return flag7;
}
set
{
flag7 = value;
}
}
public System.Collections.Generic.List<string> xhssao
{
get
{
return list3;
}
set
{
list3 = value;
}
}
public hknyxm()
{
xhssaf = hkocwy.eudxrm(0) != 0;
xhssag = hkocwy.eudxrm(0) != 0;
xhssah = hkocwy.eudxrm(1) != 0;
// The list setters store whatever reference they are given, including null. A list assigned from
// outside stays shared with the caller, so later changes on either side are seen by both.
xhssai = new System.Collections.Generic.List<string>();
xhssaj = hkocwy.eudxrm(0) != 0;
xhssak = hkocwy.eudxrm(1) != 0;
xhssal = hkocwy.eudxrm(1) != 0;
xhssam = new System.Collections.Generic.List<string>();
xhssan = hkocwy.eudxrm(1) != 0;
xhssao = new System.Collections.Generic.List<string>();
}
}
