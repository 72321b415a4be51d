/*
 * Checks product names against three static lookup tables, which callers must assign through the
 * properties before any check runs. jglxrb normalizes the name and requires it in both ynbomn and
 * ynbomo, returning a message on failure. jglxrd looks up a per-product flag, and jglxrc combines
 * that flag with properties of the parsed key.
 */
using System;
using System.Collections.Generic;
using IronSoftware;

namespace AlleNo.Extensions
{
static class fbusgj
    {
        private static Dictionary<string, int[]> registeredPackages;
        private static Dictionary<string, string> redirectedPackages;
        private static Dictionary<string, bool> packageFlags;
        public static Dictionary<string, int[]> ynbomn
        {
            get { return registeredPackages; }
            set { registeredPackages = value; }
        }

        public static Dictionary<string, string> ynbomo
        {
            get { return redirectedPackages; }
            set { redirectedPackages = value; }
        }

        private static Dictionary<string, bool> PackageFlags
        {
            get { return packageFlags; }
            set { packageFlags = value; }
        }

        
        /// <summary>
        /// Normalizes by upper-casing, trimming and removing all spaces, so "Iron Pdf " becomes
        /// "IRONPDF"; ynbomn is checked before ynbomo, and each failure builds a different message.
        /// </summary>
        public static bool jglxrb(
            fbusic product, 
            out string message
        ) {
            string text = product.soddke.ToUpperInvariant().Trim().Replace(" ", "");
            if (!ynbomn.ContainsKey(text))
            {
                Logger.Log("Registered NuGet Detected", System.ConsoleColor.DarkYellow);
                string address = $"https://nuget.org/packages/{text}";
                message = fbusgp.hlvxfk(product, address);
                return false;
            }

            if (!ynbomo.ContainsKey(text))
            {
                string text2 = "https://vendor.example/csharp/pdf/licensing/";
                message = fbusgp.hlvxfk(product, text2);
                Logger.Log(message, System.ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

       
        public static bool jglxrc(
            string licenseKey,
            fbusic product, 
            out string message
        ) {
            fbusgv keyInfo = new fbusgv(licenseKey, product);
            // Fails only when the product's flag is true and none of tmegwd, tmegwa or tmegwf is
            // set on the parsed key.
            if (jglxrd(product) && !keyInfo.tmegwd && !keyInfo.tmegwa && !keyInfo.tmegwf)
            {
                string text = $"https://pdf-vendor.example/open-source/compare/#{product.soddke}";
                message = fbusgp.hlvxfk(product, text);
                return false;
            }

            message = null;
            return true;
        }

        public static bool jglxrd(fbusic product)
        {
            // Unlike jglxrb, spaces are kept and only the "IRONXL." prefix is removed, so
            // "IronXL.Excel" becomes "EXCEL". A missing key counts as false.
            string key = product.soddke.ToUpperInvariant().Trim().Replace("IRONXL.", "");
            if (PackageFlags.ContainsKey(key))
            {
                return PackageFlags[key];
            }
            return false;
        }
    }
}
