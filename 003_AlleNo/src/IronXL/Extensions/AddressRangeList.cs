namespace IronXL.Extensions
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    internal partial class AddressRangeList : IEnumerable<RangeAddress>
    {
        private List<RangeAddress> rangeList = new List<RangeAddress>();

        internal AddressRangeList()
        {
        }

        internal AddressRangeList(RangeAddress address)
        {
            this.rangeList.Add(new RangeAddress(address));
        }

        internal AddressRangeList(AddressRangeList list)
        {
            foreach (RangeAddress address in list)
            {
                this.rangeList.Add(new RangeAddress(address));
            }
        }

        public void Add(RangeAddress address)
        {
            this.rangeList.Add(address);
            this.rangeList = MergeAll(this.rangeList);
        }

        public void Add(AddressRangeList list)
        {
            foreach (RangeAddress address in list)
            {
                this.Add(address);
            }
        }

        public void Remove(RangeAddress address)
        {
            List<RangeAddress> result = new List<RangeAddress>(this.rangeList);
            foreach (RangeAddress item in this.rangeList)
            {
                RangeAddress intersection = Intersect(address, item);
                if (Object.ReferenceEquals(intersection, null))
                {
                    continue;
                }

                List<RangeAddress> separateAddresses = SplitToCells(item).Where(ra => Object.ReferenceEquals(Intersect(ra, intersection), null)).ToList();
                int index = result.IndexOf(item);
                result.RemoveAt(index);
                separateAddresses = MergeAll(separateAddresses);
                result.InsertRange(index, separateAddresses);
            }

            this.rangeList = MergeAll(result);
        }

        public void Remove(AddressRangeList list)
        {
            foreach (RangeAddress address in list)
            {
                this.Remove(address);
            }
        }

        public IEnumerator<RangeAddress> GetEnumerator()
        {
            return this.rangeList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        internal static bool CanMerge(RangeAddress firstAddress, RangeAddress secondAddress)
        {
            RangeAddress intersection = Intersect(firstAddress, secondAddress);

            if ((!Object.ReferenceEquals(intersection, null)) && (intersection.IsEqual(firstAddress) || intersection.IsEqual(secondAddress)))
            {
                return true;
            }

            if (firstAddress.FirstColumn == secondAddress.FirstColumn && firstAddress.LastColumn == secondAddress.LastColumn)
            {
                return Math.Max(firstAddress.LastRow, secondAddress.LastRow) - Math.Min(firstAddress.FirstRow, secondAddress.FirstRow) + 1 <= firstAddress.RowsCount + secondAddress.RowsCount;
            }

            if (firstAddress.FirstRow == secondAddress.FirstRow && firstAddress.LastRow == secondAddress.LastRow)
            {
                return Math.Max(firstAddress.LastColumn, secondAddress.LastColumn) - Math.Min(firstAddress.FirstColumn, secondAddress.FirstColumn) + 1 <= firstAddress.ColumnsCount + secondAddress.ColumnsCount;
            }

            return false;
        }

        internal static RangeAddress Merge(RangeAddress firstAddress, RangeAddress secondAddress)
        {
            return new RangeAddress(
                Math.Min(firstAddress.FirstRow, secondAddress.FirstRow),
                Math.Max(firstAddress.LastRow, secondAddress.LastRow),
                Math.Min(firstAddress.FirstColumn, secondAddress.FirstColumn),
                Math.Max(firstAddress.LastColumn, secondAddress.LastColumn),
                firstAddress.worksheet);
        }

        internal static List<RangeAddress> SplitToCells(RangeAddress address)
        {
            List<RangeAddress> list = new List<RangeAddress>();

            for (int row = address.FirstRow; row <= address.LastRow; row++)
            {
                for (int column = address.FirstColumn; column <= address.LastColumn; column++)
                {
                    {
                        list.Add(new RangeAddress(row, row, column, column, address.worksheet));
                    }
                }
            }

            return list;
        }

        internal static List<RangeAddress> MergeAll(List<RangeAddress> list)
        {
            List<RangeAddress> result;

            while (true)
            {
                bool regenerate = false;
                result = new List<RangeAddress>();

                foreach (RangeAddress address in list)
                {
                    bool merged = false;
                    List<RangeAddress> snapshot = new List<RangeAddress>(result);

                    foreach (RangeAddress existing in snapshot)
                    {
                        if (CanMerge(address, existing))
                        {
                            if (!merged)
                            {
                                int index = result.IndexOf(existing);
                                RangeAddress mergedAddress = Merge(address, existing);
                                result.RemoveAt(index);
                                result.Insert(index, mergedAddress);

                                regenerate = merged = true;
                            }
                        }
                    }

                    if (merged == false)
                    {
                        result.Add(address);
                    }
                }

                list = result;

                if (regenerate)
                {
                    continue;
                }

                break;
            }

            return result;
        }
    }

}
