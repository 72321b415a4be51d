using System;
using System.Reflection;
using IronSoftware;
using TorteNo.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Static license set and read licensing mechanisms.
    /// </summary>
    internal static class LicenseLoader<T> 
        where T : pymolh, new()
    {
        /// <summary>
        /// Loads the license, reporting a licensing error when loading fails.
        /// </summary>
        public static bool TryLoadLicense(string pathToAppSettingsFile, string pathToSection, Assembly ownershipAssembly, out string license)
        {
            license = "";
            try
            {
                // Any exception, including those from the license check, is passed on as a
                // licensing error.
                return pymolj<T>.Loop((ulong)pymsha.mckicj(3334), pathToAppSettingsFile, pathToSection, ownershipAssembly, out license);
            }
            catch (Exception ee)
            {
                LicensingException.Throw(($"{license}" + pymsgz.mckicg(393796) + ee.Message).Trim());
                // Reached only if LicensingException.Throw returns without throwing.
                throw new Exception(pymsgz.mckicg(393799));
            }
        }

    }
}
