/*
 * Holds file extension constants and a lookup table built once by the static constructor. swvuog
 * lowercases an extension and reports whether it appears in that table.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class tarhbu
{
	public const string xhpmos = ".csv";

	public const string xhpmot = ".tsv";

	public const string xhpmou = ".json";

	public const string xhpmov = ".xml";

	public const string xhpmow = ".xls";

	public const string xhpmox = ".xlsx";

	public const string xhpmoy = ".xlsm";

	public const string xhpmoz = ".xlt";

	public const string xhpmpa = ".xltx";

	/// <summary>
	/// The table used by swvuog. Its length and entries are set in the static constructor, and
	/// slots it does not assign stay null.
	/// </summary>
	public static readonly string[] xhpmpb;

	static tarhbu()
	{
		string[] extensions = new string[tarhnv.ewqdju(23)];
		extensions[tarhnv.ewqdju(0)] = tarhnu.ewqdjr(24864);
		extensions[tarhnv.ewqdju(1)] = tarhnu.ewqdjr(24872);
		extensions[tarhnv.ewqdju(5)] = tarhnu.ewqdjr(24881);
		extensions[tarhnv.ewqdju(6)] = tarhnu.ewqdjr(24892);
		extensions[tarhnv.ewqdju(7)] = tarhnu.ewqdjr(24839);
		extensions[tarhnv.ewqdju(8)] = tarhnu.ewqdjr(24833);
		extensions[tarhnv.ewqdju(4)] = tarhnu.ewqdjr(24843);
		xhpmpb = extensions;
	}

	public static bool swvuog(string extension)
	{
		// Only the argument is lowercased, so the table entries must already be lowercase to
		// match. A null argument throws.
		return xhpmpb.Contains(extension.ToLower());
	}
}
