// Stand-in for RA.IO.Helper.Folders of the RA.IO.Helper library (another program's DLL that can't be had).
namespace RA.IO.Helper
{
    public static class Folders
    {
        public static string ApplicationConfigFolder
        {
            get { return Application.ApplicationConfigFolder; }
        }
    }
}
