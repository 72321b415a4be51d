namespace IronXL.Extensions
{
    using System;
    using System.Data;

    internal static class DataTableExtensions
    {
        public static DataTable TrimTrailingDbNulls(this DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    if (Object.ReferenceEquals(row[i] as System.DBNull, null))
                    {
                        continue;
                    }

                    row[i] = string.Empty;
                }
            }

            return table;
        }
    }
}
