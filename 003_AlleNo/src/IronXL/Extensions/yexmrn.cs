using System.Collections.Generic;
using System.Linq;
using NPOI.SS.UserModel;

namespace IronXL.Extensions
{
    /// <summary>
    /// Represents a range of cells in a spreadsheet.
    /// </summary>
    internal class yexmrn : IEnumerable<Cell>
    {
        private readonly yexmqd addresses;
        private readonly WorkBook workBook;

        /// <summary>
        /// Initializes a new instance of the <see cref="yexmrn" /> class.
        /// </summary>
        /// <param name="workBook">The workbook the cells belong to.</param>
        /// <param name="addresses">The addresses that make up the range.</param>
        internal yexmrn(WorkBook
            workBook,
            yexmqd
            addresses)
        {
            this.workBook = workBook;
            this.addresses = addresses;
        }

        /// <summary>
        /// Gets the addresses.
        /// </summary>
        public yexmqd
            Addresses
        {
            get
            {
                return addresses;
            }
        }

        /// <summary>
        /// Represents the RowCount.
        /// </summary>
        public int RowCount
        {
            get
            {
                // Row counts of all areas are summed, so rows that areas share are counted once
                // per area. A1:B2 plus D1:E2 gives 4, not 2.
                return Addresses.Sum(address => address.RowsCount);
            }
        }

        /// <summary>
        /// Represents the ColumnCount.
        /// </summary>
        public int ColumnCount
        {
            get
            {
                // Column counts are summed the same way, so shared columns are counted once per
                // area.
                return Addresses.Sum(address => address.ColumnsCount);
            }
        }

        /// <summary>
        /// Sets the Value.
        /// </summary>
        public object Value
        {
            set
            {
                var cellValue = value;
                // The value is copied into a local so the lambda captures that copy for every
                // cell.
                yexmpw.ayjajp<Cell>(this, cell => cell.Value = cellValue);
            }
        }

        /// <summary>
        /// Represents the Sheet.
        /// </summary>
        public WorkBook Sheet
        {
            get
            {
                return workBook;
            }
        }

        /// <summary>
        /// Enumerates the cells of the range.
        /// </summary>
        /// <returns>The cells ordered by row and column.</returns>
        public IEnumerator<Cell> GetEnumerator()
        {
            return this.GetCells().GetEnumerator();
        }

        /// <summary>
        /// Enumerates the cells of the range.
        /// </summary>
        /// <returns>The cells ordered by row and column.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Adds the addresses to the range.
        /// </summary>
        /// <param name="addressesToAdd">The addresses to add.</param>
        public void Add(
            yexmqd
            addressesToAdd)
        {
            Addresses.eigubx(addressesToAdd);
        }

        /// <summary>
        /// Adds the address to the range.
        /// </summary>
        /// <param name="address">The address to add.</param>
        public void Add(
            RangeAddress
            address)
        {
            Addresses.eigubx(address);
        }

        /// <summary>
        /// Removes the addresses and clears their cells.
        /// </summary>
        /// <param name="addressesToRemove">The addresses to remove.</param>
        public void Remove(yexmqd addressesToRemove)
        {
            foreach (var address in addressesToRemove) this.Remove(address);
        }

        /// <summary>
        /// Removes the address, clears its cells and deletes the rows left empty.
        /// </summary>
        /// <param name="address">The address to remove.</param>
        public void Remove(RangeAddress address)
        {
            var removedAddress = address;
            // Intersections are collected before the address is taken out of Addresses, because
            // they are computed against the areas as they stand now. Distinct keeps an area that
            // several existing areas share from being cleared and scanned twice.
            var rangeAddresses = Addresses.Select(existing => yexmqd.eiguby(removedAddress, existing))
                                          .Where(intersection => intersection != null)
                                          .Distinct()
                                          .ToList();

            Addresses.eiguby(removedAddress);
            // ToList gathers every affected cell before any is changed, so the lazy enumeration
            // never runs while cells are being cleared.
            foreach (Cell cell in yexmqd.eigubx(rangeAddresses).SelectMany(this.GetCellsInRange).ToList()) cell.jxntlw.Row.wxxvfp(cell.jxntlw);
            foreach (RangeAddress range in yexmqd.eigubx(rangeAddresses))
                for (int rowIndex = range.LastRow; rowIndex >= range.FirstRow; rowIndex--)
                {
                    var sheet = range.archon;
                    var row = sheet.womytc(rowIndex);
                    // Only a row left with no cells at all is deleted. A row that still holds
                    // cells outside the removed area stays.
                    if (row != null && row.Cells.Count == 0)
                    {
                        sheet.womytb(row);
                        var lastRowNum = sheet.LastRowNum;
                        // When the deleted row was at or past LastRowNum, there is nothing below
                        // it to move up.
                        if (rowIndex < 0 || rowIndex >= lastRowNum) continue;
                        // Rows rowIndex + 1 through lastRowNum move up by one to close the gap.
                        // For example, deleting row 3 with LastRowNum 9 moves rows 4 to 9 up to 3
                        // to 8.
                        sheet.womyts(rowIndex + 1, lastRowNum, -1, true, true);
                    }
                }
        }

        /// <summary>
        /// Sets the Cell Value.
        /// </summary>
        /// <param name="cellAddress">The address of the cell.</param>
        /// <param name="value">The value to set.</param>
        public void SetCellValue(yexmrl cellAddress,
                              object
                              value)
        {
            this.GetCell(cellAddress, cellAddress.qehoky).Value = value;
        }

        /// <summary>
        /// Enumerates the cells of all addresses.
        /// </summary>
        /// <returns>The cells ordered by row and column.</returns>
        internal IEnumerable<Cell> GetCells()
        {
            // Cells from all areas are merged and sorted by row, then column. A cell lying in two
            // overlapping areas is yielded twice.
            foreach (var cell in Addresses.SelectMany(this.GetCellsInRange).OrderBy(c => c.RowIndex).ThenBy(c => c.ColumnIndex))
                yield return cell;
        }

        /// <summary>
        /// Enumerates the cells of one address, creating missing rows and cells.
        /// </summary>
        /// <param name="range">The address to enumerate.</param>
        /// <returns>The cells of the address, row by row.</returns>
        internal IEnumerable<Cell> GetCellsInRange(RangeAddress range)
        {
            var sheet = range.archon;
            for (int rowIndex = range.FirstRow; rowIndex <= range.LastRow; rowIndex++)
            {
                // A row that womytc does not return is taken from womyta instead, so enumerating
                // can change the sheet.
                var row = sheet.womytc(rowIndex) ?? sheet.womyta(rowIndex);
                for (int columnIndex = range.FirstColumn; columnIndex <= range.LastColumn; columnIndex++)
                {
                    var cell = row.wxxvfq(columnIndex) ?? row.wxxvfo(columnIndex);
                    // A new Cell wrapper is made on every pass, so two enumerations give different
                    // objects for the same cell.
                    yield return new Cell(cell, Sheet);
                }
            }
        }

        /// <summary>
        /// Gets the cell at the address, creating it and adding it to the range when missing.
        /// </summary>
        /// <param name="cellAddress">The address of the cell.</param>
        /// <param name="sheet">The sheet that holds the cell.</param>
        /// <returns>The cell.</returns>
        internal Cell GetCell(yexmrl cellAddress, ISheet sheet)
        {
            var row = sheet.womytc(cellAddress.qehoky);
            row = row ?? sheet.womyta(cellAddress.qehoky);
            var cell = row.wxxvfq(cellAddress.qehokz);
            // The single-cell address is added to the range only when the cell was not found. A
            // cell that already exists is returned without changing Addresses.
            if (cell == null)
            {
                cell = row.wxxvfo(cellAddress.qehokz);
                Add(new RangeAddress(cellAddress.qehoky, cellAddress.qehoky, cellAddress.qehokz, cellAddress.qehokz, sheet));
            }
            return new Cell(cell, Sheet);
        }
    }
}
