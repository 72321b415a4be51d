using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Provides object based information about the current process and environment.
    /// </summary>
    internal sealed class LicensingEnvironmentInformation : Babel.Licensing.IEnvironmentInformation
    {
        /// <summary>
        /// Singleton instance of the <see cref="LicensingEnvironmentInformation"/> object.
        /// </summary>
        public static readonly LicensingEnvironmentInformation dvdoym = new LicensingEnvironmentInformation();

        /// <summary>
        /// Gets a value of boolean type that indicates if the current process is
        /// running in a virtual environment.
        /// </summary>
        public bool IsVirtualEnvironment
        {
            get { return gfvfzh.ueprvb; }
        }

        /// <summary>
        /// Gets the name of the running virtual environment if the <see cref="IsVirtualEnvironment"/>
        /// property is true.
        /// </summary>
        public string VirtualEnvironment
        {
            get { return gfvfzh.ueprvc; }
        }

        /// <summary>
        /// Gets a value indicating whether a rollback of the system clock has been detected.
        /// </summary>
        public bool IsSystemClockRollback
        {
            get { return gfvfzg.umplyn(null); }
        }

        /// <summary>
        /// Gets the name of the current application.
        /// </summary>
        public string ApplicationName
        {
            get { return gfvfyz.lqdiff; }
        }
    
        /// <summary>
        /// Gets the name of the current process or executable file.
        /// </summary>
        public string ProcessName
        {
            get { return ApplicationName; }
        }

        /// <summary>
        /// Gets number of running instances of the current process.
        /// </summary>
        public int InstanceCount
        {
            get
            {
                try
                {
                    return gfvfyz.lqdifg;
                }
                catch (Exception)
                {
                    return System.Diagnostics.Process.GetProcessesByName(
                        System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length;
                }
            }
        }

        /// <summary>
        /// Gets the current version of the <see cref="ApplicationName"/> process or file.
        /// </summary>
        public string ApplicationVersion
        {
            get { return gfvfzg.umplyo(); }
        }

        /// <summary>
        /// Gets a value indicating whether a 64-bit process has been started.
        /// </summary>
        public bool Is64BitProcess
        {
            get { return Environment.Is64BitProcess; }
        }

        /// <summary>
        /// Gets the license usage mode string information.
        /// </summary>
        /// <param name="context">The Babel <see cref="Babel.Licensing.ILicenseContext"/> instance.</param>
        /// <returns>string that represents the current LicenseContext object.</returns>
        public string GetLicenseUsageMode(Babel.Licensing.ILicenseContext context)
        {
            int missing;
            if (context != null)
            {
                missing = 0;
            }
            else
            {
                missing = 1;
            }
            if (((missing != 0 ? gfviii.cnjjhw(0) : gfviii.cnjjhw(1)) == 0 ? 0 : 1) == 0)
            {
                return context.ContextName;
            }
            return string.Empty;
        }
    }
}
