/*
 * Holds a set of rectangular cell ranges and merges it into fewer rectangles after each Add,
 * AddRange and Subtract. Merging repeats OptimizeIteration until a pass makes no change; a pass
 * folds each range into the first kept range that it equals or that overlaps or touches it along a
 * full shared edge. Subtract splits each range the removed area hits into single cells, drops the
 * hit cells, and lets merging rebuild the blocks.
 */
namespace IronXL.Ranges;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

partial class RangeAddresses : IEnumerable<RangeAddress>
{
	/// <summary>
	/// Each merge replaces this list rather than editing it; the constructors fill it with new
	/// RangeAddress instances, while Add and AddRange insert the instances they are given.
	/// </summary>
	private List<RangeAddress> _rangeAddresses = new ();

	internal RangeAddresses ()
	{
	}

	internal RangeAddresses (RangeAddress address)
	{
		_rangeAddresses.Add (new RangeAddress (address));
	}

	internal RangeAddresses (List<RangeAddress> addresses)
	{
		foreach (RangeAddress range in addresses)
		{
			_rangeAddresses.Add (new RangeAddress (range));
		}
	}

	internal RangeAddresses (RangeAddresses addresses) : this (addresses.ToList ())
	{
	}

	public RangeAddress RectangularRangeAddress
	{
		get
		{
			// Gives the bounding box of all held ranges, on the first range's worksheet, or null
			// when empty; rows 1-2 cols 1-2 plus row 5 col 4 gives rows 1-5, cols 1-4.
			if (_rangeAddresses.Count == 0) return null;
			int firstRow = _rangeAddresses.Min (range => range.FirstRow);
			int lastRow = _rangeAddresses.Max (range => range.LastRow);
			int firstColumn = _rangeAddresses.Min (range => range.FirstColumn);
			int lastColumn = _rangeAddresses.Max (range => range.LastColumn);
			return new RangeAddress (firstRow, lastRow, firstColumn, lastColumn, _rangeAddresses.FirstOrDefault ()._worksheetInternal);
		}
	}

	public void Add (RangeAddress rangeAddress)
	{
		_rangeAddresses.Add (rangeAddress);
		_rangeAddresses = OptimizeRanges (_rangeAddresses);
	}

	public void AddRange (RangeAddresses rangeAddresses)
	{
		_rangeAddresses.AddRange (rangeAddresses);
		_rangeAddresses = OptimizeRanges (_rangeAddresses);
	}

	public void Subtract (RangeAddress addressToSubtract)
	{
		var newRanges = new List<RangeAddress> ();
		foreach (RangeAddress range in _rangeAddresses)
		{
			if (RangesIntersect (addressToSubtract, range, out RangeAddress intersection))
			{
				// Cells that touch the intersection are dropped; one column's rows 1-3 minus row 2
				// leaves rows 1 and 3 as separate cells, since they do not touch. The work grows
				// with the range's cell count.
				List<RangeAddress> intersectionIndividualCells = SplitAddressIntoIndividualCellRanges (range).Where (a => !RangesIntersect (a, intersection, out RangeAddress r)).ToList ();
				newRanges.AddRange (intersectionIndividualCells);
			}
			else
			{
				newRanges.Add (range);
			}
		}
		_rangeAddresses = OptimizeRanges (newRanges);
	}

	public void Subtract (RangeAddresses rangeAddresses)
	{
		foreach (RangeAddress address in rangeAddresses)
		{
			Subtract (address);
		}
	}

	public IEnumerator<RangeAddress> GetEnumerator ()
	{
		return _rangeAddresses.GetEnumerator ();
	}

	IEnumerator IEnumerable.GetEnumerator ()
	{
		return GetEnumerator ();
	}

	public static bool RangesCanBeCombined (RangeAddress address1, RangeAddress address2)
	{
		// Requiring the exact same span on the other axis means the merged bounding box adds no
		// cells that neither range held.
		if (address1.IsEqual (address2)) return true;
		if (InSameColumns (address1, address2) && AdjacentVertically (address1, address2))
			return true;
		if (InSameRows (address1, address2) && AdjacentHorizontally (address1, address2))
			return true;
		return false;
	}

	public static bool RangesAreEnclosed (RangeAddress address1, RangeAddress address2, out RangeAddress enclosingAddress)
	{
		// address1 is tested first, so for two equal ranges address2 is returned.
		if (address1.IsEnclosedBy (address2))
		{
			enclosingAddress = address2;
			return true;
		}

		if (address2.IsEnclosedBy (address1))
		{
			enclosingAddress = address1;
			return true;
		}

		enclosingAddress = null;
		return false;
	}

	public static RangeAddresses OptimizeRanges (RangeAddresses rangeAddresses)
	{
		return new RangeAddresses (OptimizeRanges (rangeAddresses.ToList ()));
	}

	public static List<RangeAddress> OptimizeRanges (List<RangeAddress> rangeAddresses)
	{
		List<RangeAddress> optimizedList = new List<RangeAddress> (rangeAddresses);

		// Every pass with a merge outputs fewer ranges than it took in, so the loop ends.
		while (true)
		{
			optimizedList = OptimizeIteration (optimizedList, out bool iterationChanged);

			if (!iterationChanged)
				break;
		}

		return optimizedList;
	}

	/// <summary>
	/// Ranges stored by Add may be the caller's own objects, which then move as well.
	/// </summary>
	public void ShiftRows (int n)
	{
		foreach (RangeAddress range in _rangeAddresses)
			range.ShiftRows (n);
	}

	public void ShiftColumns (int n)
	{
		foreach (RangeAddress range in _rangeAddresses)
			range.ShiftColumns (n);
	}

	private static List<RangeAddress> OptimizeIteration (List<RangeAddress> rangeAddresses, out bool iterationChanged)
	{
		iterationChanged = false;
		List<RangeAddress> optimizedList = new List<RangeAddress> (rangeAddresses.Count);
		// Each address1 is compared against a snapshot of the output so far; only the first
		// combinable entry is replaced by the merged box, and any later matches just stop address1
		// from being appended, leaving them for the next pass.
		foreach (RangeAddress address1 in rangeAddresses)
		{
			bool canBeEliminated = false;
			List<RangeAddress> currentList = new List<RangeAddress> (optimizedList);
			for (int j = 0; j < currentList.Count; j++)
			{
				var address2 = currentList[j];
				if (!RangesCanBeCombined (address1, address2))
					continue;
				if (!canBeEliminated)
				{
					optimizedList.RemoveAt (j);
					var combined = Combine (address1, address2);
					optimizedList.Insert (j, combined);
					iterationChanged = true;
				}
				canBeEliminated = true;
			}
			if (!canBeEliminated)
				optimizedList.Add (address1);
		}
		return optimizedList;
	}

	static bool AdjacentHorizontally (RangeAddress address1, RangeAddress address2)
	{
		return SegmentsAreAdjacent (address1.FirstColumn, address1.LastColumn, address2.FirstColumn, address2.LastColumn);
	}

	static bool AdjacentVertically (RangeAddress address1, RangeAddress address2)
	{
		return SegmentsAreAdjacent (address1.FirstRow, address1.LastRow, address2.FirstRow, address2.LastRow);
	}

	static bool SegmentsAreAdjacent (int segmentStart1, int segmentEnd1, int segmentStart2, int segmentEnd2)
	{
		int min = Math.Min (segmentStart1, segmentStart2);
		int max = Math.Max (segmentEnd1, segmentEnd2);
		int length1 = (segmentEnd1 - segmentStart1) + 1;
		int length2 = (segmentEnd2 - segmentStart2) + 1;
		int combinedLength = length1 + length2;
		// True when the segments overlap or touch: 1-3 and 4-5 span 5 against lengths 3+2=5, so
		// true; 1-3 and 5-6 span 6, so false.
		return (max - min + 1) <= combinedLength;
	}

	static bool InSameRows (RangeAddress address1, RangeAddress address2)
	{
		return (address1.FirstRow == address2.FirstRow) && (address1.LastRow == address2.LastRow);
	}

	static bool InSameColumns (RangeAddress address1, RangeAddress address2)
	{
		return (address1.FirstColumn == address2.FirstColumn) && (address1.LastColumn == address2.LastColumn);
	}

	static RangeAddress Combine (RangeAddress address1, RangeAddress address2)
	{
		int firstRow = Math.Min (address1.FirstRow, address2.FirstRow);
		int lastRow = Math.Max (address1.LastRow, address2.LastRow);
		int firstCol = Math.Min (address1.FirstColumn, address2.FirstColumn);
		int lastCol = Math.Max (address1.LastColumn, address2.LastColumn);
		// The merged range takes address1's worksheet.
		return new RangeAddress (firstRow, lastRow, firstCol, lastCol, address1._worksheetInternal);
	}

	static List<RangeAddress> SplitAddressIntoIndividualCellRanges (RangeAddress address)
	{
		var result = new List<RangeAddress> ();

		// Cells are produced in row-major order, one range per cell.
		for (int r = address.FirstRow; r <= address.LastRow; r++)
		{
			for (int c = address.FirstColumn; c <= address.LastColumn; c++)
				result.Add (new RangeAddress (r, r, c, c, address._worksheetInternal));
		}

		return result;
	}
}
