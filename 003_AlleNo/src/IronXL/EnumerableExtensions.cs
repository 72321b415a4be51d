/*
 * Adds two extension helpers: one runs an action on each item of a sequence in order, and the
 * other replaces DBNull cells with empty strings.
 */
namespace IronXL;

using System;
using System.Collections.Generic;
using System.Data;

static class EnumerableExtensions
{
	public static void ForEach<T> (this IEnumerable<T> source, Action<T> action)
	{
		foreach (T item in source)
			action (item);
	}
}

static class DataSetExtensions
{
	/// <summary>
	/// Changes the given table in place and returns that same instance, so calls can be chained.
	/// </summary>
	public static DataTable ZeroNullValues (this DataTable dataTable)
	{
		foreach (DataRow row in dataTable.Rows)
			for (int i = 0; i < dataTable.Columns.Count; i++)
			{
				// DBNull cells in columns that can hold a string become empty strings.
				if (row [i] is DBNull && dataTable.Columns [i].DataType.IsAssignableFrom (typeof (string)))
					row [i] = string.Empty;
			}

		return dataTable;
	}
}
