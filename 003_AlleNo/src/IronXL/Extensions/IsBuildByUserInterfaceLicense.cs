namespace IronXL.Extensions
{
    using System.Linq;
    using System.Reflection;

    internal sealed class IsBuildByUserInterfaceLicense
    {
        internal static bool IsBuildByUserInterface()
        {
            return Assembly.GetExecutingAssembly().GetName().FullName.ToString().Contains("IronXL.Excel.Api");
        }
    }
}
