/*
 * Provides three shared PresetKind instances, each stored in a static array at its Value so
 * FromValue maps an integer back to that instance.
 */
using System.Runtime.CompilerServices;namespace IronXL.Extensions
{
internal sealed class PresetKind
{
public static PresetKind First;public static PresetKind Second;public static PresetKind Third;private int value;private static PresetKind[] all;static PresetKind()
{
// Allocated first because each constructor writes into it.
all = new PresetKind[hkocwy.eudxrm(5)];
First = new PresetKind(hkocwy.eudxrm(0));
Second = new PresetKind(hkocwy.eudxrm(3));
Third = new PresetKind(hkocwy.eudxrm(4));
}private PresetKind(int kindValue)
{
value = kindValue;
all[Value] = this;
}public int Value
{
get
{
return value;
}
}public static PresetKind FromValue(int kindValue)
{
return all[kindValue];
}
}
}
