/*
 * Exposes two static tables through khikjk and khikjl, string keys to int arrays and string keys
 * to strings; both stay null until assigned.
 */
using System.Collections.Generic;
namespace AlleNo.Extensions;
internal static class klvqys
{
	private static Dictionary<string, int[]> intTables;

	private static Dictionary<string, string> stringTable;

	public static Dictionary<string, int[]> khikjk
	{
		get
		{
			return intTables;
		}
		set
		{
			intTables = value;
		}
	}

	public static Dictionary<string, string> khikjl
	{
		get
		{
			return stringTable;
		}
		set
		{
			stringTable = value;
		}
	}
}
