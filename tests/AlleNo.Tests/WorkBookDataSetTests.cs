using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using IronXL.Grid;
using Xunit;

namespace AlleNo.Tests
{
    public class WorkBookDataSetTests
    {
        [Fact]
        public void WorkBookDataSet_HoldsSheetTables_AndSurvivesSerialization()
        {
            var book = new WorkBookDataSet("Book", "Sheet1");
            var sheet = new WorkSheetDataTable("Sheet1", "Column");
            sheet.Columns.Add("Column1", typeof(string));
            sheet.Rows.Add("A1");
            book.Tables.Add(sheet);

            Assert.Same(sheet, book.Tables[book.DefaultSheetName]);
            Assert.Equal("Column", sheet.DefaultColumnNamePrefix);

            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, book);
                stream.Position = 0;
                var copy = (WorkBookDataSet)formatter.Deserialize(stream);

                Assert.Equal("Book", copy.DataSetName);
                Assert.Equal("A1", copy.Tables["Sheet1"].Rows[0]["Column1"]);
            }
        }
    }
}
