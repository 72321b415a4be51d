// Stands in for the label library's data table (not served): the rows of data printed one label each.
// The rows are kept by System.Data.DataTable.
namespace LabelAPI
{
    public class DataTable : System.Data.DataTable
    {
    }
}
