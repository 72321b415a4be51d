/*
 * Keeps a list of spreadsheet range addresses in merged form: after each Add, AddRange or Subtract
 * the list is passed through NormalizeAddresses, which repeatedly fuses pairs that form an exact
 * rectangle. Subtract works cell by cell. It breaks each overlapping range into single cells,
 * drops those inside the removed area, and lets normalization rebuild rectangles from the rest.
 * The static helpers Intersect, Union and CanBeJoined carry the first argument's qajguw into any
 * address they build. BoundingRange and the offset methods read or act on the stored list as it
 * stands.
 */
using AlleNo.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal class RangeAddressCollection:IEnumerable<IronXL.RangeAddress>
    {
        /// <summary>
        /// Kept normalized by every mutating method except OffsetRows and OffsetColumns, which call
        /// ivxhfk and ivxhfl on each entry without rejoining.
        /// </summary>
        List<IronXL.RangeAddress> _rangeAddresses = new List<IronXL.RangeAddress>();
        internal RangeAddressCollection()
        {
        }

        /// <summary>
        /// Wraps the given address in a new RangeAddress built from it rather than storing the
        /// argument itself, unlike Add.
        /// </summary>
        internal RangeAddressCollection(IronXL.RangeAddress rangeAddress)
        {
            _rangeAddresses.Add(new IronXL.RangeAddress(rangeAddress));
        }

        internal RangeAddressCollection(List<IronXL.RangeAddress> rangeAddresses)
        {
            foreach (IronXL.RangeAddress rangeAddress in rangeAddresses)
            {
                _rangeAddresses.Add(new IronXL.RangeAddress(rangeAddress));
            }
        }

        /// <summary>
        /// Enumerates the other collection into a list and reuses the list constructor, so each
        /// entry is rebuilt the same way.
        /// </summary>
        internal RangeAddressCollection(RangeAddressCollection rangeAddresses) : this(rangeAddresses.ToList())
        {
        }


        public IronXL.RangeAddress BoundingRange
        {
            get
            {
                // An empty collection has no bounds, so callers must handle null here.
                if (_rangeAddresses.Count == 0)
                {
                    return null;
                }
                // Takes the smallest first row and column and the largest last row and column over
                // all entries. For example, rows 1–2 cols 1–1 and rows 4–5 cols 3–3 give rows 1–5
                // cols 1–3. qajguw comes from the first entry.
                return new IronXL.RangeAddress(_rangeAddresses.Min(range => range.FirstRow),
                                          _rangeAddresses.Max(range => range.LastRow),
                                          _rangeAddresses.Min(range => range.FirstColumn),
                                          _rangeAddresses.Max(range => range.LastColumn),
                                          _rangeAddresses.FirstOrDefault().qajguw);
            }
        }

        public void Add(IronXL.RangeAddress rangeAddress)
        {
            _rangeAddresses.Add(rangeAddress);
            _rangeAddresses = NormalizeAddresses(_rangeAddresses);
        }

        public void AddRange(RangeAddressCollection rangeAddresses)
        {
            _rangeAddresses.AddRange(rangeAddresses);
            _rangeAddresses = NormalizeAddresses(_rangeAddresses);
        }

        public void Subtract(IronXL.RangeAddress rangeAddress)
        {
            List<IronXL.RangeAddress> NewRanges = new List<IronXL.RangeAddress>();
            foreach (IronXL.RangeAddress CurrentRange in _rangeAddresses)
            {
                if (Intersect(rangeAddress, CurrentRange, out IronXL.RangeAddress Intersection))
                {
                    // Cells are tested one by one against the overlap, so the cost grows with the
                    // area of CurrentRange.
                    List<IronXL.RangeAddress> ListToAdd = DivideIntoCells(CurrentRange).Where(cell => !Intersect(cell, Intersection, out IronXL.RangeAddress _)).ToList();
                    NewRanges.AddRange(ListToAdd);
                }
                else
                {
                    NewRanges.Add(CurrentRange);
                }
            }
            // Normalization merges the leftover single cells back into larger rectangles. For
            // example, row 1 cols 1–3 minus row 1 col 2 leaves col 1 and col 3, which stay
            // separate because they do not touch.
            _rangeAddresses = NormalizeAddresses(NewRanges);
        }

        public void Subtract(RangeAddressCollection rangeAddresses)
        {
            // Each subtraction sees the result of the previous one, so the order of the removed
            // ranges does not change the final covered cells.
            foreach (IronXL.RangeAddress rangeAddress in rangeAddresses)
            {
                Subtract(rangeAddress);
            }
        }

        public IEnumerator<IronXL.RangeAddress> GetEnumerator()
        {
            return _rangeAddresses.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// True only when the union is an exact rectangle: the ranges are identical, or they span
        /// the same columns and their row intervals touch or overlap, or they span the same rows
        /// and their column intervals touch or overlap.
        /// </summary>
        public static bool CanBeJoined(IronXL.RangeAddress range, IronXL.RangeAddress other)
        {
            if (range.IsEqual(other) ||
                (AreSameColumns(range, other) && AreRowIntervalsJoinable(range, other)))
            {

                return true;
            }

            if (AreSameRows(range, other))
            {
                return AreColumnIntervalsJoinable(range, other);
            }
            return false;
        }

        public static bool Intersect(IronXL.RangeAddress range, IronXL.RangeAddress other, out IronXL.RangeAddress intersection)
        {
            int FistColumn = Math.Max(range.FirstColumn, other.FirstColumn);
            int StartRow = Math.Max(range.FirstRow, other.FirstRow);
            int LastColumn = Math.Min(range.LastColumn, other.LastColumn);
            int LastRow = Math.Min(range.LastRow, other.LastRow);
            // An empty overlap on either axis means no shared cell. For example, rows 1–5 and rows
            // 3–8 clip to rows 3–5, while rows 1–2 and rows 4–5 give 4 > 2 and return false.
            if (LastRow < StartRow || LastColumn < FistColumn)
            {
                intersection = null;
                return false;
            }
            intersection = new IronXL.RangeAddress(StartRow,
                                 LastRow,
                                 FistColumn,
                                 LastColumn,
                                 range.qajguw);
            return true;
        }

        public static bool GetContained(IronXL.RangeAddress range, IronXL.RangeAddress other, out IronXL.RangeAddress contained)
        {
            // Returns other when range.ivxhfm(other) holds. Otherwise it returns range when
            // other.ivxhfm(range) holds, and null with false when neither does.
            if (range.ivxhfm(other))
            {
                contained = other;
                return true;
            }
            if (other.ivxhfm(range))
            {
                contained = range;
                return true;
            }
            contained = null;
            return false;
        }

        public static RangeAddressCollection Normalize(RangeAddressCollection rangeAddresses)
        {
            return new RangeAddressCollection(NormalizeAddresses(rangeAddresses.ToList()));
        }

        public static List<IronXL.RangeAddress> NormalizeAddresses(List<IronXL.RangeAddress> rangeAddresses)
        {
            // Works on a new list so the input list is left unchanged.
            List<IronXL.RangeAddress> Normalized = new List<IronXL.RangeAddress>(rangeAddresses);
            bool RepeatJoin;
            do
            {
                RepeatJoin = false;
                // One pass can produce a range that is now joinable with one handled earlier, so
                // passes repeat until one makes no join. Each join removes one entry, so the loop
                // ends.
                Normalized = JoinAdjacent(Normalized, out bool JoindWasDone);
                RepeatJoin = RepeatJoin || JoindWasDone;
            } while (RepeatJoin);
            return Normalized;
        }

        public void OffsetRows(int value)
        {
            foreach (IronXL.RangeAddress rangeAddress in _rangeAddresses)
            {
                rangeAddress.ivxhfk(value);
            }
        }
        public void OffsetColumns(int value)
        {
            foreach (IronXL.RangeAddress rangeAddress in _rangeAddresses)
            {
                rangeAddress.ivxhfl(value);
            }
        }

        static private List<IronXL.RangeAddress> JoinAdjacent(List<IronXL.RangeAddress> rangeAddresses, out bool joinWasDone)
        {
            joinWasDone = false;
            List<IronXL.RangeAddress> Joined = new List<IronXL.RangeAddress>(rangeAddresses.Count);
            // Each incoming range merges into the first entry it can join, and the merged range
            // keeps that entry's position. Otherwise it is appended.
            foreach (IronXL.RangeAddress OneRow in rangeAddresses)
            {
                bool WasJoined = false;
                var ListToCompareWith = new List<IronXL.RangeAddress>(Joined);
                for (int Ctr = 0; Ctr < ListToCompareWith.Count; Ctr++)
                {
                    IronXL.RangeAddress OneRowAssembled = ListToCompareWith[Ctr];
                    if (CanBeJoined(OneRow, OneRowAssembled) && !WasJoined)
                    {
                        Joined.RemoveAt(Ctr);
                        var JoinedRange = Union(OneRow, OneRowAssembled);
                        Joined.Insert(Ctr, JoinedRange);
                        WasJoined = true;
                        joinWasDone = true;
                        break;
                    }
                }
                if (!WasJoined)
                {
                    Joined.Add(OneRow);
                }
            }
            return Joined;
        }

        private static bool AreColumnIntervalsJoinable(IronXL.RangeAddress range, IronXL.RangeAddress other)
        {
            return AreIntervalsJoinable(range.FirstColumn, range.LastColumn,
                                             other.FirstColumn, other.LastColumn);
        }

        private static bool AreRowIntervalsJoinable(IronXL.RangeAddress range, IronXL.RangeAddress other)
        {
            return AreIntervalsJoinable(range.FirstRow, range.LastRow,
                                             other.FirstRow, other.LastRow);
        }

        /// <summary>
        /// Two closed intervals touch or overlap when the span they cover together is no longer
        /// than their lengths added. For example, 1–3 and 4–5 give a span of 5 against 3+2, so they
        /// are joinable. 1–2 and 4–5 give 5 against 4, so they are not.
        /// </summary>
        private static bool AreIntervalsJoinable(int firstStart, int firstEnd, int secondStart, int secondEnd)
        {
            int LowestStartPoint = Math.Min(firstStart, secondStart);
            int HighestEndPoint = Math.Max(firstEnd, secondEnd);
            int NumberOfColumnsLeft = firstEnd - firstStart + 1;
            int NumberOfColumnsRight = secondEnd - secondStart + 1;
            int SumOfColumnsOverall = NumberOfColumnsLeft + NumberOfColumnsRight;
            return (HighestEndPoint - LowestStartPoint + 1) <= SumOfColumnsOverall;
        }

        private static bool AreSameRows(IronXL.RangeAddress range, IronXL.RangeAddress other)
        {
            return range.FirstRow == other.FirstRow && range.LastRow == other.LastRow;
        }

        private static bool AreSameColumns(IronXL.RangeAddress range, IronXL.RangeAddress other)
        {
            return range.FirstColumn == other.FirstColumn && range.LastColumn == other.LastColumn;
        }

        private static IronXL.RangeAddress Union(IronXL.RangeAddress range, IronXL.RangeAddress other)
        {
            // Builds the smallest rectangle covering both ranges. Because it is only called after
            // CanBeJoined, this equals their exact union.
            int FirstRow = Math.Min(range.FirstRow, other.FirstRow);
            int LastRow = Math.Max(range.LastRow, other.LastRow);
            int FirstColumn = Math.Min(range.FirstColumn, other.FirstColumn);
            int LastColumn = Math.Max(range.LastColumn, other.LastColumn);
            return new IronXL.RangeAddress(FirstRow,
                                 LastRow,
                                 FirstColumn,
                                 LastColumn,
                                 range.qajguw);
        }

        private static List<IronXL.RangeAddress> DivideIntoCells(IronXL.RangeAddress range)
        {
            List<IronXL.RangeAddress> Ranges = new List<IronXL.RangeAddress>();
            // Produces rows × columns single-cell addresses in row-major order, each carrying the
            // source range's qajguw.
            for (int RowCtr = range.FirstRow; RowCtr <= range.LastRow; RowCtr += 1)
            {
                for (int ColumnCtr = range.FirstColumn; ColumnCtr <= range.LastColumn; ColumnCtr += 1)
                {
                    Ranges.Add(new IronXL.RangeAddress(RowCtr, RowCtr, ColumnCtr, ColumnCtr, range.qajguw));
                }
            }
            return Ranges;
        }
    }
}
