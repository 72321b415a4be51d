/*
 * Holds two bool options as plain properties, each set in the constructor from hkocwy.eudxrm.
 */
namespace IronXL.Extensions;
internal sealed class hknyxo
{
private bool firstOption;
private bool secondOption;
public bool impdtx
{
get
{
return firstOption;
}
set
{
firstOption = value;
}
}
public bool impdty
{
get
{
return secondOption;
}
set
{
secondOption = value;
}
}
public hknyxo()
{
impdtx = hkocwy.eudxrm(0) != 0;
impdty = hkocwy.eudxrm(0) != 0;
}
}
