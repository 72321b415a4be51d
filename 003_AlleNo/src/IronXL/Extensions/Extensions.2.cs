/*
 * Provides internal helpers for the spreadsheet library: an eager ForEach over sequences, in-place
 * DBNull cleanup for DataTables, static license guards and an edition check, a collection that
 * keeps rectangular range addresses merged, and a border view over many cells.
 * RangeAddressCollection sends every added address through the static Combine(List) pass, which
 * merges pairs accepted by CanCombine until none remain. WorksheetBorders reads each cell's border
 * through one stored function. It reports a value only when all cells agree, and its setters push
 * the new value to every cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using TorteNo.Exceptions;
using IronXL.Styles;

namespace IronXL.Extensions
{
	internal static class IEnumerableExtensions
	{
		/// <summary>
		/// Runs the action on each item in enumeration order, so a lazy query passed in is
		/// evaluated here.
		/// </summary>
		public static void ForEach<T>(this IEnumerable<T> sequence, Action<T> action)
		{
			foreach (var item in sequence)
			{
				action(item);
			}
		}
	}

	internal static class DataTableExtensions
	{
		/// <summary>
		/// Replaces DBNull with an empty string in place in columns that can hold a string, and returns
		/// the same table so calls can be chained.
		/// </summary>
		public static DataTable toEmpty(this DataTable dt)
		{
			foreach (DataRow dr in dt.Rows)
			{
				// IsAssignableFrom(typeof(string)) is true for string and object columns, so only
				// those get empty strings and typed columns keep DBNull.
				for (int i = 0; i < dt.Columns.Count; i += 1)
					if (dr[i] is DBNull && dt.Columns[i].DataType.IsAssignableFrom(typeof(string)))
						dr[i] = string.Empty;
			}

			return dt;
		}
	}

	internal static class Constants
	{
		internal const string product = "IronXL";
		internal const string logo = "0f5804b6690bad1e";
		internal static readonly string requestUrl = "<svg{0}all/{1}{2}";
		internal static readonly string userAgent = string.Format("{0}/{1}(Version; {2}; {3}; {4}) {5}", License.yobbil(), product, Assembly.GetExecutingAssembly().GetName().Version);
	}

	/// <exclude/>
	internal sealed class LicenseGuard
	{
		private static bool locked;

		/// <summary>
		/// Throws only once the locked flag is set; otherwise returns with no effect.
		/// </summary>
		public static void Authenticate()
		{
			if (locked)
			{
				LicensingException.Throw("IronXL.<svg/><svg>");
			}
		}

		private static void Lock()
		{
			locked = true;
		}
	}

	/// <exclude/>
	internal sealed class SecondaryLicenseGuard
	{
		private static bool locked;

		public static void Authenticate()
		{
			if (locked)
			{
				LicensingException.Throw("IronXL.<svg/><svg>");
			}
		}

		private static void Lock()
		{
			locked = true;
		}
	}

	/// <exclude/>
	internal sealed class EditionInfo
	{
		internal static bool HasEditions()
		{
			// True when the executing assembly's full name contains the text Editions=.
			return Assembly.GetExecutingAssembly().GetName().FullName.ToString().Contains("Editions=");
		}
	}

	internal partial class RangeAddressCollection : IEnumerable<RangeAddress>
	{
		List<RangeAddress> _addresses = new List<RangeAddress>();

		internal RangeAddressCollection()
		{
		}

		/// <summary>
		/// Stores a new RangeAddress built from the argument rather than the argument object
		/// itself.
		/// </summary>
		internal RangeAddressCollection(RangeAddress address)
		{
			_addresses.Add(new RangeAddress(address));
		}

		internal RangeAddressCollection(RangeAddressCollection collection)
		{
			foreach (RangeAddress address in collection)
			{
				_addresses.Add(new RangeAddress(address));
			}
		}

		public void Combine(RangeAddress address)
		{
			// Appends the address itself, unlike the constructors, then re-merges the whole list;
			// the field then points at a new list.
			_addresses.Add(address);
			_addresses = Combine(_addresses);
		}
		public void Combine(RangeAddressCollection collection)
		{
			foreach (RangeAddress address in collection)
			{
				Combine(address);
			}
		}
		/// <summary>
		/// Applies the single-address Except to each address of the given collection in turn.
		/// </summary>
		public void Except(RangeAddressCollection collection)
		{
			foreach (RangeAddress address in collection)
			{
				Except(address);
			}
		}

		public IEnumerator<RangeAddress> GetEnumerator()
		{
			return _addresses.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Two ranges merge when one contains the other, or when they share a column span (or row
		/// span) and touch or overlap. If RowsCount counts rows inclusively, rows 1-3 and 4-6 span
		/// 6 rows against 3+3 and merge, while rows 1-3 and 5-6 span 6 against 5 and do not.
		/// </summary>
		internal static bool CanCombine(RangeAddress address1, RangeAddress address2)
		{
			var sum = Intersection(address1, address2);
			// The intersection equals an operand only when that operand lies wholly inside the
			// other.
			if ((sum != null) && (sum.IsEqual(address1) || sum.IsEqual(address2)))
			{
				return true;
			}

			if (address1.FirstColumn == address2.FirstColumn && address1.LastColumn == address2.LastColumn)
			{
				return (Math.Max(address1.LastRow, address2.LastRow) - Math.Min(address1.FirstRow, address2.FirstRow) + 1
					<= address1.RowsCount + address2.RowsCount);
			}
			if (address1.FirstRow == address2.FirstRow && address1.LastRow == address2.LastRow)
			{
				return (Math.Max(address1.LastColumn, address2.LastColumn) - Math.Min(address1.FirstColumn, address2.FirstColumn) + 1
					<= address1.ColumnsCount + address2.ColumnsCount);
			}
			return false;
		}

		/// <summary>
		/// Returns the bounding box with the first address's archon; it covers extra cells unless
		/// CanCombine approved the pair.
		/// </summary>
		internal static RangeAddress Combine(RangeAddress address1, RangeAddress address2)
		{
			return new RangeAddress(
				Math.Min(address1.FirstRow, address2.FirstRow),
				Math.Max(address1.LastRow, address2.LastRow),
				Math.Min(address1.FirstColumn, address2.FirstColumn),
				Math.Max(address1.LastColumn, address2.LastColumn),
				address1.archon);
		}

		internal static RangeAddress Intersection(RangeAddress address1, RangeAddress address2)
		{
			var startRow = Math.Max(address1.FirstRow, address2.FirstRow);
			var startCol = Math.Max(address1.FirstColumn, address2.FirstColumn);
			var endRow = Math.Min(address1.LastRow, address2.LastRow);
			var endCol = Math.Min(address1.LastColumn, address2.LastColumn);

			// Disjoint ranges yield null, which CanCombine checks before use.
			if (endRow < startRow || endCol < startCol)
			{
				return null;
			}
			return new RangeAddress(startRow, endRow, startCol, endCol, address1.archon);
		}

		/// <summary>
		/// Yields one single-cell address per cell, row by row and then column by column.
		/// </summary>
		internal static List<RangeAddress> SplitIntoCells(RangeAddress address)
		{
			var returnList = new List<RangeAddress>();

			for (int startRow = address.FirstRow; startRow <= address.LastRow; startRow++)
			{
				for (int startCol = address.FirstColumn; startCol <= address.LastColumn; startCol++)
				{
					returnList.Add(new RangeAddress(startRow, startRow, startCol, startCol, address.archon));
				}
			}
			return returnList;
		}

		/// <summary>
		/// Repeats whole passes until one merges nothing, because a widened box may now fit an
		/// entry placed earlier in the result.
		/// </summary>
		internal static List<RangeAddress> Combine(List<RangeAddress> addresses)
		{
			var anyCombines = true;
			while (anyCombines)
			{
				anyCombines = false;
				var result = new List<RangeAddress>();
				foreach (var address in addresses)
				{
					bool wasAdded = false;
					// Loops over a snapshot because result is changed inside the loop.
					var resultCopy = new List<RangeAddress>(result);
					foreach (var addressCopy in resultCopy)
					{
						if (CanCombine(address, addressCopy))
						{
							// Only the first compatible entry absorbs the address; the next pass
							// handles any further merges.
							if (!wasAdded)
							{
								var idx = result.IndexOf(addressCopy);
								result.RemoveAt(idx);
								var sum = Combine(address, addressCopy);
								// Inserting at the same index keeps the result's order stable.
								result.Insert(idx, sum);
								wasAdded = true;
								anyCombines = true;
							}
						}
					}
					if (!wasAdded)
					{
						result.Add(address);
					}
				}
				addresses = result;
			}
			return addresses;
		}
	}

	internal class WorksheetBorders : IBorder
	{
		readonly IEnumerable<Cell> _cellCollection;
		readonly Func<Cell, IBorder> _function;
		internal WorksheetBorders(IEnumerable<Cell> cellCollection, yexmrk cell)
		{
			_cellCollection = cellCollection;
			// Each call looks up the border for the captured cell argument; the per-cell parameter
			// only supplies the workbook.
			_function = c => c.Worksheet.WorkBook.GetCellTopLeftBorder(cell);
		}

		public BorderType Type
		{
			get
			{
				// Distinct().Skip(1).Any() is false when every cell shares one type or there are
				// no cells; with no cells, First then throws.
				if (!_cellCollection.Select(x => _function(x).Type).Distinct().Skip(1).Any())
				{
					return _cellCollection.Select(_function).First().Type;
				}
				// Cells with different types report none.
				return BorderType.none;
			}
		}

		public string Color
		{
			get
			{
				if (!_cellCollection.Select(x => _function(x).Color).Distinct().Skip(1).Any())
				{
					return _cellCollection.Select(_function).First().Color;
				}
				else
				{
					// Cells with different colors report black.
					return "#000000";
				}
			}
			set
			{
				SetColor(value);
			}
		}

		public void SetColor(string rgb)
		{
			// Sets the color on the border returned for every cell, enumerating the collection
			// once.
			_cellCollection.ForEach(delegate (Cell c)
			{
				_function(c).SetColor(rgb);
			});
		}
		public void SetColor(Color color)
		{
			_cellCollection.ForEach(delegate (Cell c)
			{
				_function(c).SetColor(color);
			});
		}
	}
}
