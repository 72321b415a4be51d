using System.Data;

namespace AlleNo.Extensions;

/// <summary>
/// Provides extension methods for <see cref="DataTable"/> operations.
/// </summary>
internal static class DataTableCleanupExtensions
{
    /// <summary>
    /// Replaces all DBNull values in the DataTable columns that can hold a string with empty strings
    /// </summary>
    /// <param name="table">The DataTable to clean up</param>
    /// <returns>The same DataTable instance with DBNull values replaced</returns>
    public static DataTable ReplaceDbNullWithEmpty(this DataTable table)
    {
        foreach (DataRow row in table.Rows)
        {
            // Every column is tested, so a table with no columns leaves each row as it is.
            for (int column = 0; column < table.Columns.Count; column++)
                if (row[column] is DBNull && table.Columns[column].DataType.IsAssignableFrom(typeof(string)))
                    row[column] = string.Empty;
        }

        // The same instance is returned so the call can be chained; the rows are changed in place,
        // not copied.
        return table;
    }
}
