/*
 * Declares two attribute types with no behavior of their own; the second, allowed once per module,
 * only stores the integer passed to its constructor.
 */
namespace AlleNo.Extensions;

using System;

[IgnoresAccessChecksTo]
sealed class IgnoresAccessChecksToAttribute : Attribute
{
	public IgnoresAccessChecksToAttribute()
	{
	}
}

[AttributeUsage (AttributeTargets.Module,
                 AllowMultiple = false,
                 Inherited = false)]
[IgnoresAccessChecksTo]
sealed class IgnoreRangeChecksToAttribute : Attribute
{
	public readonly int Value;

	public IgnoreRangeChecksToAttribute(int value)
	{
		Value = value;
	}
}
