using CsvHelper;
using CsvHelper.Configuration;
using IronSoftware.Drawing.Common;
using System.Dynamic;

namespace IronXL
{
	static partial class Util
{
	
}    
}
