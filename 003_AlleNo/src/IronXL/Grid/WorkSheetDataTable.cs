/*
 * DataTable subclass that stores a default column name prefix next to the table name passed to the
 * base constructor.
 */
using System;
using System.Data;

namespace IronXL.Grid
{
    [Serializable]
    public class WorkSheetDataTable : DataTable
    {
        public WorkSheetDataTable()
        {
        }

        public WorkSheetDataTable(string tableName, string defaultColumnNamePrefix) : base(tableName)
        {
            DefaultColumnNamePrefix = defaultColumnNamePrefix;
        }

        public string DefaultColumnNamePrefix { get; set; }
    }
}
