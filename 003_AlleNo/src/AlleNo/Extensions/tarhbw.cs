/*
 * Pairs a cell position with the sheet that holds it. Both are fixed at construction, built either
 * from row and column numbers or from a reference string that NPOI's CellReference parses.
 */
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace AlleNo.Extensions;

internal class tarhbw
{
	private readonly CellReference cellReference;

	private readonly ISheet sheet;

	internal CellReference kjifeo => cellReference;

	/// <summary>
	/// The row and column are read back from the stored CellReference.
	/// </summary>
	internal int kjifep => kjifeo.Row;

	internal int kjifeq => kjifeo.Col;

	internal ISheet kjifer => sheet;

	internal tarhbw(int row, int column, ISheet sheet)
	{
		cellReference = new CellReference(row, column);
		this.sheet = sheet;
	}

	internal tarhbw(string reference, ISheet sheet)
	{
		cellReference = new CellReference(reference);
		this.sheet = sheet;
	}
}
