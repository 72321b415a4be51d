/*
 * Provides three shared PresetMode instances, each registered in a static array at its Value so
 * FromValue returns that same instance.
 */
using System.Runtime.CompilerServices;namespace IronXL.Extensions
{
internal sealed class PresetMode
{
public static PresetMode First;public static PresetMode Second;public static PresetMode Third;private int value;private static PresetMode[] all;static PresetMode()
{
// Created before any instance because each constructor stores itself here.
all = new PresetMode[hkocwy.eudxrm(5)];
First = new PresetMode(hkocwy.eudxrm(0));
Second = new PresetMode(hkocwy.eudxrm(3));
Third = new PresetMode(hkocwy.eudxrm(4));
}private PresetMode(int modeValue)
{
value = modeValue;
all[Value] = this;
}public int Value
{
get
{
return value;
}
}public static PresetMode FromValue(int modeValue)
{
return all[modeValue];
}
}
}
