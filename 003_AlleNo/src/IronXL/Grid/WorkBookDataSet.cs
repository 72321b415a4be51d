/*
 * DataSet subclass that carries a default sheet name next to its tables. The serialization
 * constructor leaves reconstruction to the base DataSet.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace IronXL.Grid
{
    [Serializable]
    public class WorkBookDataSet : DataSet
    {
        public WorkBookDataSet()
        {
        }

        public WorkBookDataSet(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public WorkBookDataSet(string name, string defaultSheetName) : base(name)
        {
            DefaultSheetName = defaultSheetName;
        }

        public string DefaultSheetName { get; set; }
    }
}
