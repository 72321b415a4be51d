/*
 * Finds, names, reads, writes and deletes the license files of type T in the safehouse folder.
 * Every path comes from GetLicenseFilePath, which joins the folder from GetSafehouseFolder with
 * the name from GetLicenseFileName, so saving, loading and single-file removal agree on where a
 * product's file lives. Reading and writing have raw-text and compressed variants, chosen
 * elsewhere by IsRealLicense, so a file must be read the same way it was written. Failures while
 * reading, writing or deleting are logged and swallowed rather than thrown.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using static IronSoftware.Logger;

namespace AlleNo.Extensions
{
    internal abstract partial class ProductLicense<T>
    {
        /// <summary>
        /// Removes all product license files from the safehouse folder
        /// </summary>
        public static void RemoveAllLicensesInSafehouse()
        {
            Log("removeAll", ConsoleColor.DarkYellow);
            string safehouseFolder = GetSafehouseFolder();
            if (!Directory.Exists(safehouseFolder))
            {
                Log($"safehouseNotFound {safehouseFolder}", ConsoleColor.DarkYellow);
                return;
            }
            // Every file in the folder is deleted, whatever its extension or license type, so
            // licenses of other T types go too.
            string[] files = Directory.GetFiles(safehouseFolder);
            for (int i = 0; i < files.Length; i++)
            {
                string str = files[i];
                // The try sits inside the loop so one locked or protected file is logged and
                // skipped while the rest are still removed.
                try
                {
                    File.Delete(str);
                    Log($"jru {str}", ConsoleColor.DarkYellow);
                }
                catch (Exception msg)
                {
                    Log("jrf" + str + " " + msg.Message + "", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Removes only the specified license product type files
        /// </summary>
        public static void RemoveSpecifiedProductLicensesInSafehouse()
        {
            Log("skbp1" + LicenseTag + "skbp2", ConsoleColor.DarkYellow);
            string safehouseFolder = GetSafehouseFolder();
            if (!Directory.Exists(safehouseFolder))
            {
                Log("skbp3" + safehouseFolder + "skbp4", ConsoleColor.DarkYellow);
                return;
            }
            string[] files = Directory.GetFiles(safehouseFolder);
            for (int i = 0; i < files.Length; i++)
            {
                string str = files[i];
                try
                {
                    // Only files whose name ends with "<LicenseTag>.k1l" are deleted. The
                    // File.Exists check skips a file that disappeared after the folder was listed.
                    if (!File.Exists(str) || !str.EndsWith(LicenseTag + "." + LicenseFileExtension))
                    {
                        continue;
                    }
                    File.Delete(str);
                    Log("skjru" + str + "skjtb", ConsoleColor.DarkYellow);
                }
                catch (Exception msg)
                {
                    Log("skjrf" + str + "skjrm " + msg.Message + "skjtb", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Removes the specified product license file from the safehouse folder
        /// </summary>
        public static void RemoveSpecifiedProductLicenseFileInSafehouse(string productName, string projectKey = "")
        {
            Log("musMis" + LicenseTag + " " + productName + "musMisa", ConsoleColor.DarkYellow);
            // An empty or null product name returns early, so the "default" fallback in
            // GetLicenseFileName is never used for removal.
            if (string.IsNullOrEmpty(productName))
            {
                Log("musMis1" + LicenseTag, ConsoleColor.DarkYellow);
                return;
            }
            string licenseFilePath = GetLicenseFilePath(productName, projectKey);
            if (!File.Exists(licenseFilePath))
            {
                Log($"mumLicenseFileNotFound {licenseFilePath}muml", ConsoleColor.DarkYellow);
                return;
            }
            try
            {
                File.Delete(licenseFilePath);
                Log($"musRemovedLicenseFile {licenseFilePath}", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Log("musFailedToRemoveLicenseFile " + licenseFilePath + " " + ex.Message + "\n", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Removes this license file from the safehouse folder
        /// </summary>
        public void RemoveThisLicenseFileInSafehouse()
        {
            Log($"rtlLicMis {LicenseTag}rtlB {FilePath}", ConsoleColor.DarkYellow);
            // FilePath is set only after a license is loaded from or saved to a file, so a license
            // built in memory has nothing to delete.
            if (string.IsNullOrEmpty(FilePath))
            {
                Log("rtlLicFileEmpty", ConsoleColor.DarkYellow);
                return;
            }
            if (!File.Exists(FilePath))
            {
                Log($"rtlLicFileNotFound {FilePath}rtlc", ConsoleColor.DarkYellow);
                return;
            }
            try
            {
                File.Delete(FilePath);
                Log($"rtlRemovedLicenseFile {FilePath}\n", ConsoleColor.DarkYellow);
            }
            catch (Exception msg)
            {
                Log($"rtlFailedToRemoveLicenseFile {FilePath}rtld {msg.Message}", ConsoleColor.DarkYellow);
            }
        }

        private static string GetSafehouseFolder()
        {
            return Helper.EnvironmentApplicationRoot(LicenseFolder);
        }

        /// <summary>
        /// Example with LicenseTag "Trial": ("Pdf", "P1") gives "P1.Pdf.Trial.k1l", ("Pdf", "")
        /// gives "Pdf.Trial.k1l", and (null, "") gives "default.Trial.k1l". The tag and extension
        /// sit at the end so suffix matching can pick out one license type.
        /// </summary>
        private static string GetLicenseFileName(string productName, string projectKey)
        {
            string prefix = string.IsNullOrEmpty(projectKey) ? "" : projectKey + ".";
            return prefix + (productName ?? "default") + "." + LicenseTag + "." + LicenseFileExtension;
        }

        /// <summary>
        /// Returns the license file path for this product
        /// </summary>
        public string GetProductLicenseFileName()
        {
            // The result is the full path, including the safehouse folder, built from this
            // instance's ProductName and ProjectLicenseKey.
            return GetLicenseFilePath(ProductName, ProjectLicenseKey);
        }

        private static string GetLicenseFilePath(string productName, string projectKey)
        {
            Log($"glfp {LicenseTag} {productName}", ConsoleColor.DarkYellow);
            string folder = GetSafehouseFolder();
            string fileName = GetLicenseFileName(productName, projectKey);
            string filePath = Path.Combine(folder, fileName);
            Log($"glfpResult {LicenseTag} {filePath}", ConsoleColor.DarkYellow);
            return filePath;
        }

        /// <summary>
        /// Reads and decompresses the license file
        /// </summary>
        private static string RawDecompressFile(string filePath)
        {
            Log($"rdfLicLoad {LicenseTag}", ConsoleColor.DarkYellow);
            try
            {
                using FileStream fileStream = new FileStream(filePath, FileMode.Open);
                byte[] array = new byte[fileStream.Length];
                fileStream.Read(array, 0, array.Length);
                // The compressed bytes are turned back into JSON text, reversing the
                // Helper.ToCompressed step used when saving.
                string json = Helper.FromCompressed(array);
                return json;
            }
            catch (Exception ex)
            {
                Log($"rdfLicFail {LicenseTag}rdfLicFail2{ex.Message}", ConsoleColor.DarkYellow);
            }
            // A null here makes GetLicenseFromJSON return no license instead of throwing.
            return null;
        }

        /// <summary>
        /// Returns raw text from the license file
        /// </summary>
        private static string RawRead(string filePath)
        {
            Log($"rdfLicReadRaw {LicenseTag}", ConsoleColor.DarkYellow);
            try
            {
                return File.ReadAllText(filePath);
            }
            catch (Exception ex)
            {
                Log($"rdfLicReadFail {LicenseTag}rdfLicReadFail2{ex.Message}", ConsoleColor.DarkYellow);
            }
            // As with the compressed reader, a null result means no license is loaded.
            return null;
        }

        /// <summary>
        /// Saves compressed data to the license file
        /// </summary>
        private static void CompressAndSaveFile(string json, string filePath)
        {
            Log($"caFileSave: {filePath}", ConsoleColor.DarkYellow);
            // Compression runs outside the try, so an exception from Helper.ToCompressed reaches
            // the caller instead of being logged here.
            byte[] array = Helper.ToCompressed(json);
            try
            {
                // FileMode.Create replaces any existing file, so saving again overwrites the
                // previous license.
                using (FileStream fileStream = new FileStream(filePath, FileMode.Create))
                {
                    fileStream.Write(array, 0, array.Length);
                    Log($"caFileSuccess {LicenseTag}", ConsoleColor.DarkYellow);
                }
            }
            catch (Exception ex)
            {
                Log($"caFileFailed {filePath}caFileFailed2{ex.Message}", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Stores the raw JSON license data
        /// </summary>
        private void RawSaveFile(string json, string filePath)
        {
            try
            {
                // WriteAllText also overwrites any existing file. Errors are only logged, so the
                // caller is not told whether the write succeeded.
                File.WriteAllText(filePath, json);
                Log($"rcfLicSaved {LicenseTag}rcfLicSaved2", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Log($"rcfLicFail {filePath}rcfLicSaveFail {ex.Message}", ConsoleColor.DarkYellow);
            }
        }
    }
}
