/*
 * Converts a DataSet into a list of SerializableDataTable entries plus a default sheet name, and
 * rebuilds a WorkBookDataSet from them. The sheet name carries over only when the source is a
 * WorkBookDataSet; otherwise it stays null.
 */
using System.Collections.Generic;
using System.Data;
using IronXL.Grid;

namespace IronXL.Exporting
{
    public class SerializableDataSet
    {
        public List<SerializableDataTable> Tables { get; } = new List<SerializableDataTable>();

        public string DefaultSheetName { get; set; }

        public SerializableDataSet()
        {
        }

        public SerializableDataSet(DataSet dataSet)
        {
            if (dataSet is WorkBookDataSet bookDataSet)
            {
                DefaultSheetName = bookDataSet.DefaultSheetName;
            }

            foreach (DataTable t in dataSet.Tables)
            {
                Tables.Add(new SerializableDataTable(t));
            }
        }

        /// <summary>
        /// Returns the same instance, so tables can be chained while a set is built by hand.
        /// </summary>
        public SerializableDataSet WithTable(SerializableDataTable table)
        {
            Tables.Add(table);
            return this;
        }

        public DataSet ToDataSet()
        {
            var dataSet = new WorkBookDataSet {DefaultSheetName = DefaultSheetName};

            foreach (var t in Tables)
            {
                dataSet.Tables.Add(t.ToDataTable());
            }

            return dataSet;
        }
    }
}
