using System.Resources;

namespace DYMO.DCDesktop.Resources.Localization
{
    // Localized texts of the desktop, read from DesktopLoc.resx in the current UI culture.
    public class DesktopLoc
    {
        private static readonly ResourceManager ResourceManager = new ResourceManager(typeof(DesktopLoc));

        public static string Of
        {
            get { return ResourceManager.GetString("Of"); }
        }
    }
}
