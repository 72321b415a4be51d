/*
 * Attribute restricted to modules that records one int version, plus a static lookup from selected
 * ints to fixed negative values.
 */
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices;

[global::System.AttributeUsage(global::System.AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
internal sealed partial class RefSafetyRulesAttribute : global::System.Attribute
{
	public RefSafetyRulesAttribute(int version)
	{
		Version = version;
	}

	/// <summary>
	/// Ten listed inputs each map to their own fixed value; any other input, including zero or
	/// negatives, returns -1.
	/// </summary>
	internal static int LookupValue(int value)
	{
		switch (value)
		{
		case 106:
			return -8;
		case 109:
			return -28;
		case 110:
			return -10;
		case 111:
			return -4;
		case 112:
			return -25;
		case 113:
			return -5;
		case 115:
			return -29;
		case 116:
			return -27;
		case 117:
			return -26;
		case 121:
			return -245;
		default:
			return -1;
		}
	}
}
