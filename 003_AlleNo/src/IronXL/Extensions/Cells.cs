using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.SS.UserModel;
using IronXL.Collections.Generic;

namespace IronXL.Extensions
{
    internal class Cells : IEnumerable<Cell>
    {
        private readonly RangeAddressList addressList;
        private readonly WorkBook workBook;

        /// <summary>
        /// Range addresses covered by this collection
        /// </summary>
        public RangeAddressList AddressList => addressList;
        /// <summary>
        /// No of rows in this collection.
        /// </summary>
        public int RowsCount => AddressList.Select(x => x.RowsCount).Sum();
        /// <summary>
        /// No of columns in this collection
        /// </summary>
        public int ColumnsCount => AddressList.Select(x => x.ColumnsCount).Sum();
        /// <summary>
        /// Reference to the Excel Workbook
        /// </summary>
        public WorkBook WorkBook => workBook;


        /// <summary>
        /// Instantiate a collection
        /// </summary>
        /// <param name="workBook">WorkBook</param>
        /// <param name="addressList">Address List</param>
        internal Cells(WorkBook workBook, RangeAddressList addressList)
        {
            this.workBook = workBook;
            this.addressList = addressList;
        }

        /// <summary>
        /// Cells in this collection
        /// </summary>
        /// <returns>Cells</returns>
        public IEnumerator<Cell> GetEnumerator()
        {
            foreach (var item in GetCells())
            {
                yield return item;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Adds the specified cell address list to this collection
        /// </summary>
        /// <param name="addressList">The list of addresses to add</param>
        public void SetRange(RangeAddressList addressList) => AddressList.AddAll(addressList);

        /// <summary>
        /// Adds a single address to the collection. No cells are created or cleared.
        /// </summary>
        public void SetRange(RangeAddress address) => AddressList.Add(address);


        /// <summary>
        /// Removes the specified cell address list from this collection
        /// </summary>
        /// <param name="addressList">The addresses to remove</param>
        public void RemoveRange(RangeAddressList addressList)
        {
            foreach (var range in addressList)
            {
                RemoveRange(range);
            }
        }

        /// <summary>
        /// Removes the specified cell address from this collection, clears its cells and deletes rows left empty
        /// </summary>
        /// <param name="address">The address to remove</param>
        public void RemoveRange(RangeAddress address)
        {
            int lastRowNum = 0;

            // The overlaps with the stored ranges are collected before the address is dropped from
            // the list. Only cells inside those overlaps are cleared, so an address outside the
            // collection clears nothing.
            var ranges = AddressList.Select(x => RangeAddressList.Intersect(address, x)).Where(x => x != null).Distinct().ToList();
            AddressList.Remove(address);

            // The cells are gathered into a list before removal, because removing cells while the
            // lazy enumeration walks the rows would change the collection it reads.
            foreach (var cell in RangeAddressList.GetRanges(ranges).SelectMany(x => GetCells(x)).ToList())
            {
                cell.NativeCell.Row.RemoveCell(cell.NativeCell);
            }

            foreach (var range in RangeAddressList.GetRanges(ranges))
            {
                for (int row = range.LastRow; row >= range.FirstRow; row--)
                {
                    var sheet = range.Sheet;
                    var currentRow = sheet.GetRow(row);
                    if (currentRow != null)
                    {
                        // Only rows left with no cells at all are deleted; a row that still holds
                        // cells outside the cleared overlap stays.
                        if (currentRow.Cells.Count == 0)
                        {
                            sheet.RemoveRow(currentRow);

                            if (row >= 0)
                            {
                                lastRowNum = sheet.LastRowNum;

                                // A removed row at or past the sheet's last row has nothing below
                                // it to pull up, so no shift is made.
                                if (row >= lastRowNum)
                                {
                                    continue;
                                }

                                // Each emptied row is removed and every later row moves up one, so
                                // the rows of the range are walked from last to first. A row index
                                // already visited is then never reached again after a shift.
                                sheet.ShiftRows(row + 1, lastRowNum, -1, true, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets value for the specified cell address
        /// </summary>
        /// <param name="address">The cell address to be filled with value</param>
        /// <param name="value">A value to set</param>
        public void SetValue(CellAddress address, object value)
        {
            // The cell is looked up on the sheet named by the address itself, and it is created
            // when missing.
            GetCell(address, address.Sheet).Value = value;
        }

        /// <summary>
        /// Cells in index
        /// </summary>
        /// <returns>Cells</returns>
        internal IEnumerable<Cell> GetCells()
        {
            // Cells from all ranges are sorted by row and then column, so overlapping ranges can
            // yield the same cell more than once.
            foreach (var item in AddressList.SelectMany(x => GetCells(x)).OrderBy(x => x.RowIndex).ThenBy(x => x.ColumnIndex))
            {
                yield return item;
            }
        }

        internal IEnumerable<Cell> GetCells(RangeAddress range)
        {
            // Walking a range creates any missing row or cell on the sheet. Even a plain read
            // therefore fills the sheet up to the whole range.
            for (var rowIndex = range.FirstRow; rowIndex <= range.LastRow; rowIndex++)
            {
                for (var columnIndex = range.FirstColumn; columnIndex <= range.LastColumn; columnIndex++)
                {
                    var sheet = range.Sheet;
                    var row = sheet.GetRow(rowIndex);

                    if (row == null)
                    {
                        row = sheet.CreateRow(rowIndex);
                    }

                    var cell = row.GetCell(columnIndex);

                    if (cell == null)
                    {
                        cell = row.CreateCell(columnIndex);
                    }

                    yield return new Cell(cell, WorkBook);
                }
            }
        }


        /// <summary>
        /// Gets the cell at the specified address, creating it when missing.
        /// </summary>
        /// <param name="address">Cell address</param>
        /// <param name="sheet">Sheet</param>
        /// <returns>Cell</returns>
        internal Cell GetCell(CellAddress address, ISheet sheet)
        {
            IRow sheetRow = sheet.GetRow(address.RowIndex);
            if (sheetRow == null)
                sheetRow = sheet.CreateRow(address.RowIndex);
            ICell cell = sheetRow.GetCell(address.ColumnIndex);
            if (cell == null)
            {
                cell = sheetRow.CreateCell(address.ColumnIndex);
                // A cell that did not exist is added to the collection as a one-cell range. An
                // existing cell is returned without changing the address list.
                SetRange(new RangeAddress(address.RowIndex, address.RowIndex, address.ColumnIndex, address.ColumnIndex, sheet));
            }
            return new Cell(cell, WorkBook);
        }
    }
}
