/*
 * Flattens a DataTable into one name-to-value dictionary per row, with each value turned into an
 * invariant-culture string, and turns those dictionaries back into a WorkSheetDataTable whose
 * columns are all typed object. The column name prefix is copied from a WorkSheetDataTable source,
 * or generated otherwise, and is handed to the rebuilt table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using IronXL.Grid;

namespace IronXL.Exporting
{
    public class SerializableDataTable
    {
        public string Name { get; set; }

        public string DefaultSheetName { get; set; }

        public string DefaultColumnNamePrefix { get; set; }

        public List<Dictionary<string, object>> Rows { get; }

        public SerializableDataTable WithRow(Dictionary<string, object> row)
        {
            Rows.Add(row);
            return this;
        }

        public SerializableDataTable()
        {
            Rows = new List<Dictionary<string, object>>();
        }

        public SerializableDataTable(DataTable dataTable)
        {
            Name = dataTable.TableName;

            if (dataTable is WorkSheetDataTable sheetDataTable)
            {
                DefaultColumnNamePrefix = sheetDataTable.DefaultColumnNamePrefix;
            }
            else
            {
                DefaultColumnNamePrefix = RandomIdentifierGenerator.GenerateColumnName(0);
            }


            var rows = new List<Dictionary<string, object>>();
            for (var rowId = 0; rowId < dataTable.Rows.Count; rowId++)
            {
                var dataRow = dataTable.Rows[rowId];
                var dataRowDictionary = new Dictionary<string, object>();
                for (var columnIndex = 0; columnIndex < dataTable.Columns.Count; columnIndex++)
                {
                    var dataColumn = dataTable.Columns[columnIndex];
                    // Keys are the table's column names, so each dictionary holds one entry per
                    // column. The stored value is a string, so the original column type is not
                    // kept.
                    dataRowDictionary.Add(dataColumn.ColumnName, GetValue(dataRow[columnIndex]));
                }

                rows.Add(dataRowDictionary);
            }

            Rows = rows;
        }

        private static object GetValue(object o)
        {
            return TypeDescriptor.GetConverter(o).ConvertToString(null, CultureInfo.InvariantCulture, o);
        }

        public DataTable ToDataTable()
        {
            var dataTable = new WorkSheetDataTable(Name, DefaultColumnNamePrefix);
            // With no rows, the result has a name and a prefix but no columns.
            if (Rows == null || Rows.Count < 1)
            {
                return dataTable;
            }

            var columns = new HashSet<string>();
            foreach (var row in Rows)
            {
                // The first row that has any keys fixes the columns, and later rows cannot add
                // more, so any key absent from that row is dropped. For example, rows {A, B} then
                // {B, C} give columns A and B, and the second row becomes [null, its B value].
                if (dataTable.Columns.Count < 1)
                {
                    foreach (var columnName in row.Keys)
                    {
                        if (columns.Add(columnName))
                        {
                            dataTable.Columns.Add(new DataColumn(columnName, typeof(object)));
                        }
                    }
                }

                var rowArray = new object[columns.Count];
                var columnIndex = 0;
                foreach (var columnName in columns)
                {
                    // A key missing from this row leaves null in that cell.
                    if (row.ContainsKey(columnName))
                    {
                        rowArray[columnIndex] = row[columnName];
                    }

                    columnIndex++;
                    if (columnIndex >= columns.Count)
                    {
                        break;
                    }
                }


                dataTable.Rows.Add(rowArray);
            }

            return dataTable;
        }
    }
}
