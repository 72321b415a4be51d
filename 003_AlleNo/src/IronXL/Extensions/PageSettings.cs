/*
 * Holds an immutable grid description for printing several items on one sheet: the column and row
 * counts, the fill order and the gap between cells. The constructor checks the ranges once, so
 * code that reads the properties can rely on them.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class PageSettings
    {
        private readonly int columnsPerPage;
        private readonly float marginBetweenItems;
        private readonly PageSettingsLayout layout;
        private readonly int rowsPerPage;
        /// <summary>
        /// Counts must be at least 1 and the gap must not be negative; the count checks keep later
        /// divisions by column or row count away from zero.
        /// </summary>
        public PageSettings(int columnsPerPage, int rowsPerPage, PageSettingsLayout layout, float marginBetweenItems)
        {
            if (columnsPerPage < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(columnsPerPage));
            }

            if (rowsPerPage < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(rowsPerPage));
            }

            if (marginBetweenItems < 0f)
            {
                throw new ArgumentOutOfRangeException(nameof(marginBetweenItems));
            }

            this.columnsPerPage = columnsPerPage;
            this.marginBetweenItems = marginBetweenItems;
            this.layout = layout;
            this.rowsPerPage = rowsPerPage;
        }
        public int ColumnsPerPage => columnsPerPage;
        public float MarginBetweenItems => marginBetweenItems;
        public PageSettingsLayout Layout => layout;
        public int RowsPerPage => rowsPerPage;
    }
}
