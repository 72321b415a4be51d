using System.Reflection;

namespace AlleNo.Extensions
{
internal sealed class AssemblyVersionInfo
{
static string cachedVersion = null;
        /// <summary>
        /// Gets the version of the executing assembly, read once and then cached.
        /// </summary>
        public static string CurrentVersion
        {
            get
            {
                if (cachedVersion == null)
                {
                    cachedVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }

                if (cachedVersion == null)
                {
                    cachedVersion = string.Empty;
                }

                return cachedVersion;
            }
        }
}
}
