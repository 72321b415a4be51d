/*
 * Writes, reads and deletes a license string as a named registry value. The value sits under a
 * subkey built from an assembly's company and product attributes, beneath the hive selected by
 * Root. Each public method maps Root to a base key through GetRootKey, builds the path with
 * GetAssemblySubKey, and then acts on that subkey. Because GetAssemblySubKey is virtual, a
 * subclass can change the path layout without touching the three operations.
 */
using System.Reflection;
using AlleNo.Extensions;
using Microsoft.Win32;

namespace Babel.Licensing
{
    internal class RegistryKeys
    {
        /// <summary>
        /// Each public call reads Root afresh, so changing it redirects later calls to another
        /// hive.
        /// </summary>
        public RegistryHive Root { get; set; } = (RegistryHive)gfviii.cnjjhw(1397);
        private static string LicenseValueName = gfvgif.fmuscf(gfviil.cnjjig("ْٷٽٻٰ٭ٻٕٻ٧", 58600), gfviii.cnjjhw(1401));

        public void CreateLicenseKey(Assembly assmebly, string license)
        {
            RegistryKey root = GetRootKey(Root);
            string subkey = GetAssemblySubKey(assmebly);

            // CreateSubKey opens the key if it already exists, so a second call overwrites the
            // stored license.
            root.CreateSubKey(subkey).SetValue(LicenseValueName, license);
        }

        public string GetLicenseKey(Assembly assmebly)
        {
            RegistryKey root = GetRootKey(Root);
            string subkey = GetAssemblySubKey(assmebly);

            // OpenSubKey returns null for a missing subkey, which makes GetValue throw a
            // NullReferenceException; a value that is not a string comes back as null through the
            // as cast.
            return root.OpenSubKey(subkey).GetValue(LicenseValueName) as string;
        }

        public void DeleteLicenseKey(Assembly assmebly)
        {
            RegistryKey root = GetRootKey(Root);
            string subkey = GetAssemblySubKey(assmebly);

            // DeleteSubKey throws when the subkey is missing or still has child keys.
            root.DeleteSubKey(subkey);
        }

        protected virtual string GetAssemblySubKey(Assembly assembly)
        {
            // The path starts with a fixed prefix, and each non-empty company value and then each
            // non-empty product value is appended after a separator.
            string registry = gfvgif.fmuscf(gfviil.cnjjig("ẐẌẅẗẔẂẑẆ", 63380), gfviii.cnjjhw(1398));
            // The second argument is the inherit flag of GetCustomAttributes.
            foreach (object companyAttribute in assembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), gfviii.cnjjhw(1) != 0))
            {
                AssemblyCompanyAttribute company = ((AssemblyCompanyAttribute)companyAttribute);

                if ((company != null) && !string.IsNullOrEmpty(company.Company))
                {
                    registry += gfvgif.fmuscf(gfviil.cnjjig("ᵐ", 62475), gfviii.cnjjhw(1399)) + company.Company;
                }
            }

            foreach (object productAttribute in assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), gfviii.cnjjhw(1) != 0))
            {
                AssemblyProductAttribute product = ((AssemblyProductAttribute)productAttribute);

                if ((product != null) && !string.IsNullOrEmpty(product.Product))
                {
                    registry += gfvgif.fmuscf(gfviil.cnjjig("ᵐ", 62475), gfviii.cnjjhw(1399)) + product.Product;
                }
            }

            // The fallback applies only when the prefix and both loops left the string empty; the
            // path then becomes the separator followed by the assembly's simple name.
            if (registry.Length <= 0)
            {
                AssemblyName name = assembly.GetName();
                registry = gfvgif.fmuscf(gfviil.cnjjig("ᵐ", 62475), gfviii.cnjjhw(1399)) + name.Name;
            }

            return registry;
        }

        private static RegistryKey GetRootKey(RegistryHive hive)
        {
            // The hive number is shifted by a base value and mapped to a predefined root; case 5
            // and any value out of range resolve to CurrentUser.
            switch ((int)hive - gfviii.cnjjhw(1400))
            {
                case 0:
                    return Registry.ClassesRoot;

                case 1:
                    return Registry.CurrentUser;

                case 2:
                    return Registry.LocalMachine;

                case 3:
                    return Registry.Users;

                case 4:
                    return Registry.PerformanceData;

                case 5:
                    return Registry.CurrentUser;

                default:
                    return Registry.CurrentUser;
            }
        }
    }
}
