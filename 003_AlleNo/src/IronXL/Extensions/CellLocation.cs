/*
 * Pairs a sheet with a cell position that is held as an NPOI CellReference. The position is built
 * either from row and column indexes or from an address string. Row and Column are read back from
 * that reference.
 */
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace IronXL.Extensions
{
	internal class CellLocation
	{
		internal CellLocation(int row, int column, ISheet sheet)
		{
			this.cellReference = new CellReference(row, column);
			this.sheet = sheet;
		}

		/// <summary>
		/// The address is parsed by CellReference, so Row and Column reflect that parse.
		/// </summary>
		internal CellLocation(string address, ISheet sheet)
		{
			this.cellReference = new CellReference(address);
			this.sheet = sheet;
		}

		internal CellReference Reference
		{
			get
			{
				return this.cellReference;
			}
		}

		internal int Row
		{
			get
			{
				return this.Reference.Row;
			}
		}

		internal int Column
		{
			get
			{
				return this.Reference.Col;
			}
		}

		internal ISheet Sheet
		{
			get
			{
				return this.sheet;
			}
		}

		private readonly CellReference cellReference;

		private readonly ISheet sheet;
	}
}
