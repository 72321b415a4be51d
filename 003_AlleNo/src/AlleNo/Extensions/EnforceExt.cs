using System;
using System.Collections.Generic;
using AlleNo.Json;
using IronSoftware;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Contains what extensions exist and their minimum versions required to unlock certain features.
    /// </summary>
    internal static class EnforceExt
    {
        private static Dictionary<string, int[]> _Aliases;
        private static Dictionary<string, string> _Filenames;
        private static Dictionary<string, bool> _Conditional;

        /// <summary>
        /// Product name -> DLL files and load order
        /// </summary>
        public static Dictionary<string, int[]> Aliases
        {
            get => _Aliases;
            set => _Aliases = value;
        }

        /// <summary>
        /// Product name -> DLL filenames
        /// </summary>
        public static Dictionary<string, string> Filenames
        {
            get => _Filenames;
            set => _Filenames = value;
        }

        /// <summary>
        /// Product name -> when true will prevent fail hard
        /// </summary>
        private static Dictionary<string, bool> Conditional
        {
            get => _Conditional;
            set => _Conditional = value;
        }

        /// <summary>
        /// Checks if the extension exists.
        /// </summary>
        /// <param name="product">Product name</param>
        /// <param name="message">Output that could contain a value that needs to be displayed</param>
        /// <returns>
        /// Returns true if it exists.
        /// Any other reason needs a warning message displayed.
        /// </returns>
        public static bool Exists(LicenseName product, out string message)
        {
            // Names are normalized the same way in IsConditional so the dictionary keys line up.
            // Upper-casing comes before the replace, and every "IRON" is replaced, so "IronXL"
            // becomes "IRONSOFTWAREXL".
            var name = product.Name.ToUpperInvariant().Trim().Replace("IRON", "IRONSOFTWARE");

            // Checks if it's on the list of supported extensions
            if (!Aliases.ContainsKey(name))
            {
                Logger.Log("List of EXT is off", ConsoleColor.Red);
                var text = $"{name} extension does not exist, contact support";
                message = ExtensionMessages.Format(product, text);
                return false;
            }

            // Checks if it's on the list of known DLL files
            if (!Filenames.ContainsKey(name))
            {
                var text = "DLL file could not be found, contact support";
                message = ExtensionMessages.Format(product, text);
                Logger.Log(message, ConsoleColor.Red);
                return false;
            }

            // The message is null on success and holds formatted text on every false return.
            message = null;
            return true;
        }

        /// <summary>
        /// Check if the extension has the expected DLL.
        /// </summary>
        /// <param name="directory">Location the extension is looked up in</param>
        /// <param name="product">Product name</param>
        /// <param name="message">Output that could contain a value that needs to be displayed</param>
        /// <returns>
        /// Returns true only when files are correct.
        /// Any other reason needs a warning message displayed.
        /// </returns>
        public static bool IsSigned(string directory, LicenseName product, out string message)
        {
            // Only conditional products are checked. Every other product returns true without
            // looking at the assembly state.
            var assembly = new ExtensionAssembly(directory, product);
            if (IsConditional(product))
            {
                // Any one of loaded, referenced or in-folder is enough to pass. The check fails
                // only when all three are false.
                if (!assembly.IsLoaded && !assembly.IsReferenced && !assembly.IsInFolder)
                {
                    var text =
                        $"{product.Name} DLL file is not the correct version. Look for it in your Nuget package manager if using Visual Studio IDE";
                    message = ExtensionMessages.Format(product, text);
                    return false;
                }
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Checks if this extension is in the list of conditional extensions.
        /// </summary>
        /// <param name="product">Product name</param>
        /// <returns>
        /// Returns the listed value, or false when the extension is not listed.
        /// </returns>
        public static bool IsConditional(LicenseName product)
        {
            // This must stay in step with the normalization in Exists, or conditional entries will
            // never match.
            var name = product.Name.ToUpperInvariant().Trim().Replace("IRON", "IRONSOFTWARE");
            // Unlisted names count as not conditional, so IsSigned skips the file check for them.
            if (Conditional.ContainsKey(name)) return Conditional[name];
            // Though Exist() guards against this, but an extra safety net if used elsewhere
            return false;
        }
    }
}
