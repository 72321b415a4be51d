/*
 * Provides three helpers: a DataTable clean-up, a sequence ForEach, a collection of rectangular
 * sheet ranges and a border wrapper over many IronXL cells. RangeAddressesKeeper holds a list of
 * RangeAddress rectangles that every add or exclude rebuilds through CombineRangeAddresses,
 * merging entries that share exact rows or exact columns and overlap or touch along the other
 * axis. Excluding a range splits each overlapping entry into single cells, drops the cells inside
 * the overlap, then recombines what is left. BorderForCollection presents one border side of many
 * cells as a single IBorder, reading a value only when all cells agree and writing every value to
 * all cells.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using IronXL;
using IronXL.Styles;
using Color = IronSoftware.Drawing.Color;

namespace AlleNo.Extensions
{
    internal static class ExtensionMethodKeeper
    {
        /// <summary>
        /// Rows are changed in place and the same table is returned so calls can be chained. Columns
        /// that cannot accept a string keep their DBNull values.
        /// </summary>
        public static DataTable ReplaceDbNull(this DataTable dataTable)
        {
            foreach (DataRow dataTableRow in dataTable.Rows)
            {
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    // IsAssignableFrom(typeof(string)) holds for string columns and for columns
                    // typed as object or as a type string derives from or implements, so an int or
                    // DateTime column is skipped.
                    if (dataTableRow[i] is DBNull && dataTable.Columns[i].DataType.IsAssignableFrom(typeof(string)))
                    {
                        dataTableRow[i] = string.Empty;
                    }
                }
            }

            return dataTable;
        }        
        
        /// <summary>
        /// Runs the action on each element in enumeration order; if the action throws, the loop
        /// stops and earlier elements stay processed.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> enumerable, Action<T> action)
        {
            foreach (var t in enumerable)
            {
                action(t);
            }
        }
    }

    /// <summary>
    /// Stores rectangles whose public add and exclude operations keep the list combined under the
    /// rules of the two-argument RangesCross, so each stored entry is exactly the union of what was
    /// merged into it.
    /// </summary>
    internal class RangeAddressesKeeper : IEnumerable<RangeAddress>
    {
        private List<RangeAddress> _rangeListAddresses = new List<RangeAddress>();

        internal RangeAddressesKeeper() { }

        /// <summary>
        /// Constructors wrap each given address in a new RangeAddress built from it and do no
        /// combining, so entries passed in may still cross until the next add or exclude.
        /// </summary>
        internal RangeAddressesKeeper(RangeAddress rangeAddress)
        {
            _rangeListAddresses.Add(new RangeAddress(rangeAddress));
        }

        internal RangeAddressesKeeper(List<RangeAddress> addresses)
        {
            foreach (var address in addresses)
            {
                _rangeListAddresses.Add(new RangeAddress(address));
            }
        }

        internal RangeAddressesKeeper(RangeAddressesKeeper rangeAddressesKeeper) : this(rangeAddressesKeeper.ToList()) { }

        /// <summary>
        /// This method returns RangeAddress of whole Range.
        /// </summary>
        public RangeAddress BoundaryRangeAddress
        {
            get
            {
                if (_rangeListAddresses.Count == 0)
                {
                    return null;
                }

                // For entries rows 1-2 cols 1-1 and rows 4-5 cols 3-4 the result spans rows 1-5
                // and cols 1-4, including cells covered by neither entry.
                var firstRow = _rangeListAddresses.Min(row => row.FirstRow);
                var lastRow = _rangeListAddresses.Max(row => row.LastRow);
                var firstCol = _rangeListAddresses.Min(col => col.FirstColumn);
                var lastCol = _rangeListAddresses.Max(col => col.LastColumn);
                
                // The sheet name comes from the first entry only; the sheet names of the other
                // entries are ignored.
                return new RangeAddress(firstRow, lastRow, firstCol, lastCol, _rangeListAddresses.FirstOrDefault().SheetName);
            }
        }

        /// <summary>
        /// This method adds new RangeAddress to range addresses.
        /// If given RangeAddress cross with some other RangeAddress it combine them.
        /// </summary>
        /// <param name="rangeAddress">Range address to be added.</param>
        public void AddRangeAddress(RangeAddress rangeAddress)
        {
            // The given instance itself is stored, unlike the constructors, which store new
            // RangeAddress objects built from the input.
            _rangeListAddresses.Add(rangeAddress);
            _rangeListAddresses = CombineRangeAddresses(_rangeListAddresses);
        }

        /// <summary>
        /// This method adds new RangeAddress's to range addresses.
        /// If provider RangeAddress's cross with any other RangeAddress ot with each other it combine them.
        /// </summary>
        /// <param name="rangeAddress">Range address to be added.</param>
        public void AddRangeAddress(RangeAddressesKeeper rangeAddress)
        {
            // The other keeper's entries are appended as they are; one combine over the whole list
            // then merges them with existing entries and with each other.
            _rangeListAddresses.AddRange(rangeAddress);
            _rangeListAddresses = CombineRangeAddresses(_rangeListAddresses);
        }

        /// <summary>
        /// This method excludes given range from range addresses.
        /// It splits range addresses which cross with given range, and do not cross with it.
        /// </summary>
        /// <param name="rangeAddress">Range address to be excluded.</param>
        public void ExcludeRangeAddress(RangeAddress rangeAddress)
        {
            var newRanges = new List<RangeAddress>();
            foreach (var existingRangeAddress in _rangeListAddresses)
            {
                // This overload needs a true overlap; a range that only touches the excluded one
                // is kept unchanged.
                if (RangesCross(rangeAddress, existingRangeAddress, out var crossPart))
                {
                    // For an entry rows 1-2 cols 1-3 with row 1 col 2 excluded, six single cells
                    // become five, and recombining gives rows 1-2 col 1, rows 1-2 col 3 and row 2
                    // col 2.
                    var splitted = GetSplittedRangeAddresses(existingRangeAddress).Where(x => !x.IsWhollyInside(crossPart)).ToList();
                    newRanges.AddRange(splitted);
                }
                else
                {
                    newRanges.Add(existingRangeAddress);
                }
            }

            // Coordinates alone are compared here; sheet names play no part in crossing, splitting
            // or combining.
            _rangeListAddresses = CombineRangeAddresses(newRanges);
        }

        /// <summary>
        /// This method excludes given range from range addresses.
        /// It splits range addresses which cross with given one, and do not cross with it.
        /// </summary>
        /// <param name="rangeAddress">Range address to be excluded.</param>
        public void ExcludeRangeAddress(RangeAddressesKeeper rangeAddress)
        {
            foreach (var address in rangeAddress)
            {
                ExcludeRangeAddress(address);
            }
        }

        public IEnumerator<RangeAddress> GetEnumerator()
        {
            return _rangeListAddresses.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// This method checks do given RangeAddress's have common line or have common cell.
        /// </summary>
        /// <param name="first">First RangeAddress to check.</param>
        /// <param name="second">Second RangeAddress to check.</param>
        public static bool RangesCross(RangeAddress first, RangeAddress second)
        {
            // Returns true when both are equal, when columns match exactly and the rows overlap or
            // touch, or when rows match exactly and the columns overlap or touch. For example,
            // rows 1-3 and rows 4-5 over cols 2-4 cross because they touch, while rows 1-3 cols
            // 1-3 and rows 2-4 cols 2-4 do not, despite overlapping.
            if (!first.IsEqual(second))
            {
                if (!RangesHaveSameColumns(first, second) || !RangesHaveCommonRow(first, second))
                {
                    if (RangesHaveSameRows(first, second))
                    {
                        return RangesHaveCommonLine(first, second);
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Computes the intersection rectangle: rows 1-3 and 3-5 over equal columns give row 3,
        /// while rows 1-3 and 4-5 give false here even though the two-argument overload returns
        /// true for them.
        /// </summary>
        public static bool RangesCross(RangeAddress first, RangeAddress second, out RangeAddress crossPart)
        {
            int FirstRow = Math.Max(first.FirstRow, second.FirstRow);
            int FirstCol = Math.Max(first.FirstColumn, second.FirstColumn);
            int LastRow = Math.Min(first.LastRow, second.LastRow);
            int LastCol = Math.Min(first.LastColumn, second.LastColumn);

            if (LastRow < FirstRow || LastCol < FirstCol)
            {
                crossPart = null;
                return false;
            }

            crossPart = new RangeAddress(FirstRow, LastRow, FirstCol, LastCol, first.SheetName);
            return true;
        }

        /// <summary>
        /// If one RangeAddress lies wholly inside the other, this method gets the enclosing one.
        /// </summary>
        /// <param name="first">First RangeAddress.</param>
        /// <param name="second">Second RangeAddress.</param>
        /// <param name="dimension">The RangeAddress which encloses the other one.</param>
        public static bool TryTakeRangesCorsses(RangeAddress first, RangeAddress second, out RangeAddress dimension)
        {
            // When the two ranges enclose each other, the first check succeeds and the second
            // argument is returned.
            if (first.IsWhollyInside(second))
            {
                dimension = second;
                return true;
            }

            if (second.IsWhollyInside(first))
            {
                dimension = first;
                return true;
            }

            dimension = null;
            return false;
        }

        /// <summary>
        /// This method replaces all crossing RangeAddress's in given collection with combined RangeAddress.
        /// </summary>
        /// <param name="enumerable">Collection of RangeAddress's.</param>
        public static RangeAddressesKeeper CombineRangeAddresses(RangeAddressesKeeper enumerable)
        {
            // The result is a new keeper, so the given one is left as it was.
            return new RangeAddressesKeeper(CombineRangeAddresses(enumerable.ToList()));
        }

        /// <summary>
        /// This method replaces all crossing RangeAddress's in given collection with combined RangeAddress.
        /// </summary>
        /// <param name="rangeAddresses">Collection of RangeAddress's.</param>
        public static List<RangeAddress> CombineRangeAddresses(List<RangeAddress> rangeAddresses)
        {
            var workingCopy = new List<RangeAddress>(rangeAddresses);

            bool isChanged;

            do
            {
                isChanged = false;

                // Repeats whole passes because a range widened during one pass can newly cross an
                // entry placed earlier in the result; each merge removes one entry, so the loop
                // ends after at most as many changing passes as there are entries.
                workingCopy = CombineRangeAddresses(workingCopy, out var localIsChanged);

                isChanged |= localIsChanged;
            }
            while (isChanged);

            return workingCopy;
        }

        /// <summary>
        /// This method moves all RangeAddress's which locate after given column index.
        /// </summary>
        public void MoveRangeAddressesToRight(int columnIndex)
        {
            // Entries are only shifted, not recombined, so ranges that come to touch after the
            // shift stay separate until the next add or exclude.
            foreach (var rangeAddress in _rangeListAddresses)
            {
                rangeAddress.MoveRightOneStep(columnIndex);
            }
        }

        /// <summary>
        /// This method moves all RangeAddress's which locate after given row index.
        /// </summary>
        public void MoveRangeAddressesDown(int rowIndex)
        {
            foreach (var rangeAddress in _rangeListAddresses)
            {
                rangeAddress.MoveDownOneStep(rowIndex);
            }
        }

        /// <summary>
        /// Single pass: each input range either merges into the first crossing range already in the
        /// result or is appended. For rows 1, 2 and 3 over cols 1-2 the pass yields rows 1-2, then
        /// rows 1-3, and a second pass finds nothing to change.
        /// </summary>
        private static List<RangeAddress> CombineRangeAddresses(List<RangeAddress> rangeAddresses, out bool isChanged)
        {
            isChanged = false;
            var resultAddresses = new List<RangeAddress>(rangeAddresses.Count);

            foreach (var currentRange in rangeAddresses)
            {
                var combined = false;

                var oldResult = new List<RangeAddress>(resultAddresses);

                for (var index = 0; index < oldResult.Count; index++)
                {
                    var oldAddress = oldResult[index];

                    if (RangesCross(currentRange, oldAddress) && !combined)
                    {
                        // The bounding box takes the crossed entry's position, and the index still
                        // matches because the list changes only here before the break.
                        resultAddresses.RemoveAt(index);

                        var replacement = GetCombinedRangeAddress(currentRange, oldAddress);

                        resultAddresses.Insert(index, replacement);

                        combined = true;

                        isChanged = true;

                        break;
                    }
                }

                if (!combined)
                {
                    resultAddresses.Add(currentRange);
                }
            }

            return resultAddresses;
        }

        private static bool RangesHaveCommonLine(RangeAddress first, RangeAddress second)
        {
            return AreLinesCrosses(first.FirstColumn, first.LastColumn, second.FirstColumn, second.LastColumn);
        }

        private static bool RangesHaveCommonRow(RangeAddress first, RangeAddress second)
        {
            return AreLinesCrosses(first.FirstRow, first.LastRow, second.FirstRow, second.LastRow);
        }

        /// <summary>
        /// Treats two inclusive intervals as crossing when their combined span is no longer than
        /// the sum of their lengths. For example, [1,3] and [4,5] span 5 with lengths summing to 5,
        /// so they cross by touching, while [1,3] and [5,6] span 6 against 5 and do not. Each
        /// interval's first point is expected to be at or below its second.
        /// </summary>
        private static bool AreLinesCrosses(int firstLineFirstPoint, int firstLineSecondPoint, int secondLineFirstPoint, int secondLineSecondPoint)
        {
            var firstPoint = Math.Min(firstLineFirstPoint, secondLineFirstPoint);
            var secondPoint = Math.Max(firstLineSecondPoint, secondLineSecondPoint);

            var firstLineLength = firstLineSecondPoint - firstLineFirstPoint + 1;
            var secondLineLength = secondLineSecondPoint - secondLineFirstPoint + 1;

            var sumOfLinesLength = firstLineLength + secondLineLength;

            return secondPoint - firstPoint + 1 <= sumOfLinesLength;
        }

        private static bool RangesHaveSameColumns(RangeAddress first, RangeAddress second)              
        {
            return first.FirstColumn == second.FirstColumn && first.LastColumn == second.LastColumn;
        }

        private static bool RangesHaveSameRows(RangeAddress first, RangeAddress second)                  
        {
            return first.FirstRow == second.FirstRow && first.LastRow == second.LastRow;
        }

        /// <summary>
        /// Bounding box of both; the sheet name is the first argument's, which in the combine pass
        /// is the incoming range.
        /// </summary>
        private static RangeAddress GetCombinedRangeAddress(RangeAddress first, RangeAddress second)
        {
            var startRow = Math.Min(first.FirstRow, second.FirstRow);
            var endRow = Math.Max(first.LastRow, second.LastRow);

            var startCol = Math.Min(first.FirstColumn, second.FirstColumn);
            var endCol = Math.Max(first.LastColumn, second.LastColumn);

            return new RangeAddress(startRow, endRow, startCol, endCol, first.SheetName);
        }

        private static List<RangeAddress> GetSplittedRangeAddresses(RangeAddress address)
        {
            var splittedRangeAddresses = new List<RangeAddress>();
            // Row-major list of single-cell ranges, rows times columns in count, so a large range
            // yields many entries.
            for (var i = address.FirstRow; i <= address.LastRow; i++)
            {
                for (var j = address.FirstColumn; j <= address.LastColumn; j++)
                {
                    splittedRangeAddresses.Add(new RangeAddress(i, i, j, j, address.SheetName));
                }
            }

            return splittedRangeAddresses;
        }
    }

    /// <summary>
    /// Adapts one border side of every cell in a collection to a single IBorder view.
    /// </summary>
    internal class BorderForCollection : IBorder
    {
        private readonly CellCollection _rangeAddresses;
        private readonly Func<Cell, IBorder> _func;

        internal BorderForCollection(CellCollection rangeAddresses, BorderPosition position)
        {
            _rangeAddresses = rangeAddresses;
            // The position is fixed at construction and picks which Style border is read or
            // written for each cell; any other position maps to null.
            _func = cell => position switch
            {
                BorderPosition.Bottom => cell.Style.BottomBorder,
                BorderPosition.Right => cell.Style.RightBorder,
                BorderPosition.Left => cell.Style.LeftBorder,
                BorderPosition.Top => cell.Style.TopBorder,
                BorderPosition.Diagonal => cell.Style.DiagonalBorder,
                _ => null
            };
        }

        public BorderType Type
        {
            get
            {
                // The type is reported only when all cells share it; an empty collection or mixed
                // types give None.
                if (_rangeAddresses.Cells.Any())
                {
                    if (!(_rangeAddresses.Cells.Select(_func).Select(b => b.Type).Distinct().Count() > 1))
                    {
                        return _rangeAddresses.Cells.Select(_func).First().Type;
                    }
                }
                return BorderType.None;
            }
            set => _rangeAddresses.ForEach(cell => _func(cell).Type = value);
        }

        public string Color
        {
            get
            {
                // Mixed colours or an empty collection give "#000000" rather than one cell's
                // colour.
                if (_rangeAddresses.Cells.Any() && _rangeAddresses.Cells.Select(_func).Select(b => b.Color).Distinct().Count() <= 1)
                {
                    return _rangeAddresses.Cells.Select(_func).First().Color;
                }
                
                return "#000000";
            }
            set => SetColor(value);
        }

        public void SetColor(string hexValue) => _rangeAddresses.ForEach(cell => _func(cell).SetColor(hexValue));

        public void SetColor(Color colour) => _rangeAddresses.ForEach(cell => _func(cell).SetColor(colour));

        /// <summary>
        /// The colour is set on every cell first, then the border type, with Thin as the default.
        /// </summary>
        public void SetBorderStyle(string hexValue, BorderType borderType = BorderType.Thin)
        {
            SetColor(hexValue);
            _rangeAddresses.ForEach(cell => _func(cell).Type = borderType);
        }

        public void SetBorderStyle(Color colour, BorderType borderType = BorderType.Thin)
        {
            SetColor(colour);
            _rangeAddresses.ForEach(cell => _func(cell).Type = borderType);
        }
    }
}
