using System;
using System.Reflection;
using Microsoft.Win32;

namespace IronXL.Extensions
{
    /// <summary>
    ///     Helper class to manage the licensing key stored in the registry.
    /// </summary>
    internal sealed class RegistryLicenseStore
    {
        private RegistryHive registryHive;

        private static readonly string LicenseValueName = "IconSerialNumber";


        /// <summary>
        ///     Gets or sets the <see cref="T:Microsoft.Win32.RegistryHive" /> the can be
        ///     used.
        /// </summary>
        /// <value>
        ///     A <see cref="T:Microsoft.Win32.RegistryHive" /> value.
        /// </value>
        public RegistryHive RegistryHive
        {
            get
            {
                return registryHive;
            }
            set
            {
                registryHive = value;
            }
        }

        /// <summary>
        ///     Constructor
        /// </summary>
        public RegistryLicenseStore()
        {
            registryHive = (RegistryHive)hkocwy.eudxrm(1398);
        }

        /// <summary>
        ///     Method to set the licensing key based upon the specified <see cref="T:System.Reflection.Assembly" />
        ///     details.
        /// </summary>
        /// <param name="assembly">
        ///     The <see cref="T:System.Reflection.Assembly" /> instance to use. Can be obtained via the call
        ///     <see cref="M:System.Reflection.Assembly.GetExecutingAssembly" />.
        /// </param>
        /// <param name="key">A <see cref="T:System.String" /> instance that contains the licensing key.</param>
        public void SetLicensingKey(Assembly assembly, string key)
        {
            RegistryKey registryHive;
            registryHive = GetRegistryHive(this.registryHive);
            string str;
            str = GetRegistryPath(assembly);
            registryHive.CreateSubKey(str).SetValue(LicenseValueName, key);
        }

        /// <summary>
        ///     Method to retrieve the licensing key based upon the specified <see cref="T:System.Reflection.Assembly" />
        ///     details.
        /// </summary>
        /// <param name="assembly">
        ///     The <see cref="T:System.Reflection.Assembly" /> instance to use. Can be obtained via the call
        ///     <see cref="M:System.Reflection.Assembly.GetExecutingAssembly" />.
        /// </param>
        /// <returns>
        ///     A <see cref="T:System.String" /> instance that contains the licensing key.
        /// </returns>
        public string GetLicensingKey(Assembly assembly)
        {
            RegistryKey registryHive;
            registryHive = GetRegistryHive(this.registryHive);
            string str;
            str = GetRegistryPath(assembly);
            return registryHive.OpenSubKey(str).GetValue(LicenseValueName) as string;
        }

        /// <summary>
        ///     Method to delete the licensing key from the registry based upon the 
        ///     specified <see cref="T:System.Reflection.Assembly" /> details.
        /// </summary>
        /// <param name="assembly">
        ///     The <see cref="T:System.Reflection.Assembly" /> instance to use. Can be obtained via the call
        ///     <see cref="M:System.Reflection.Assembly.GetExecutingAssembly" />.
        /// </param>
        public void DeleteLicensingKey(Assembly assembly)
        {
            RegistryKey registryHive;
            registryHive = GetRegistryHive(this.registryHive);
            string str;
            str = GetRegistryPath(assembly);
            registryHive.DeleteSubKey(str);
        }

        /// <summary>
        ///     Method to return the name of the registry subkey based upon the specified <see cref="T:System.Reflection.Assembly" />
        ///     information.
        /// </summary>
        /// <param name="assembly">
        ///     The <see cref="T:System.Reflection.Assembly" /> instance to use. Can be obtained via the call
        ///     <see cref="M:System.Reflection.Assembly.GetExecutingAssembly" />.
        /// </param>
        /// <returns>
        ///     A <see cref="T:System.String" /> instance that contains the registry subkey.
        /// </returns>
        protected string GetRegistryPath(Assembly assembly)
        {
            string result;
            result = string.Empty;
            object[] customAttributes;
            customAttributes = assembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), inherit: true);
            AssemblyCompanyAttribute assemblyCompany = default(AssemblyCompanyAttribute);
            if (customAttributes.Length != 0)
            {
                assemblyCompany = (AssemblyCompanyAttribute)customAttributes[0];
                if (assemblyCompany != null && !string.IsNullOrEmpty(assemblyCompany.Company))
                {
                    result = result + "\\" + assemblyCompany.Company;
                }
            }
            customAttributes = assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), inherit: true);
            if (customAttributes.Length > 0 && (AssemblyProductAttribute)customAttributes[0] != null)
            {
                result = result + "\\" + ((AssemblyProductAttribute)customAttributes[0]).Product;
            }
            if (result.Length == 0)
            {
                AssemblyName name = assembly.GetName();
                result = "\\" + name.Name;
            }
            return result;
        }

        /// <summary>
        ///     Method to obtain the <see cref="T:Microsoft.Win32.RegistryKey" /> instance
        ///     represented by the specified <see cref="T:Microsoft.Win32.RegistryHive" /> instance.
        /// </summary>
        /// <param name="hive">The <see cref="T:Microsoft.Win32.RegistryHive" /> part to retrieve.</param>
        /// <returns>
        ///     A <see cref="T:Microsoft.Win32.RegistryKey" /> instance that represents the required
        ///     hive value.
        /// </returns>
        private static RegistryKey GetRegistryHive(RegistryHive hive)
        {
            switch (hive)
            {
                case RegistryHive.ClassesRoot:
                    return Registry.ClassesRoot;
                case RegistryHive.CurrentUser:
                    return Registry.CurrentUser;
                case RegistryHive.LocalMachine:
                    return Registry.LocalMachine;
                case RegistryHive.Users:
                    return Registry.Users;
                case RegistryHive.PerformanceData:
                    return Registry.PerformanceData;
                case RegistryHive.CurrentConfig:
                    return Registry.CurrentConfig;
                default:
                    return Registry.CurrentUser;
            }
        }
    }
}
