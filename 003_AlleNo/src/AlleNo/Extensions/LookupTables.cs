/*
 * Holds two static, settable dictionaries keyed by string: one of integer arrays and one of
 * strings.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions;

internal static partial class LookupTables
{
	public static Dictionary<string, int[]> IntArrayLookup
	{
		get;
		set;
	}

	public static Dictionary<string, string> StringLookup
	{
		get;
		set;
	}
}
