/*
 * Extracts the entries of a zip stream into a directory, reads an app setting from configuration
 * files, and runs a license check through a chain of generic step classes. ZipResourceExtractor
 * wraps the stream in ZipArchiveReader, whose Entries wraps each filtered archive item in a
 * ZipArchiveEntryInfo. ConfigurationSettingReader hands lookups to AppSettingsSource, which tries
 * the web or process configuration first and then the configuration file next to a given assembly.
 * LicenseCheck.Validate passes a starting number through three steps; each step either hands it to
 * the next one or stops with an error message.
 */
using System;
using System.IO;
using System.Linq;
using TorteNo.Exceptions;

namespace AlleNo.Extensions
{
    internal sealed class ZipResourceExtractor
    {
        /// <summary>
        /// For each entry, the target folder is created before the size test, so zero-size entries
        /// still leave their folders behind. The full path computed here is used only for creating
        /// the folder and for the existence and length check; Extract receives the root directory
        /// instead.
        /// </summary>
        internal static void ExtractTo(Stream stream, string directory)
        {
            string path = null;
            // Calls that pass the same string object wait for each other here.
            lock (directory)
            {
                var reader = new ZipArchiveReader(stream, default(gfvgwp), false);
                try {

                  foreach (var entry in reader.Entries) {
                    // GetFullPath resolves the combined path. For example, directory C:\out with
                    // entry a/b.txt gives C:\out\a\b.txt, whose folder C:\out\a is created on the
                    // next line.
                    path = Path.GetFullPath(Path.Combine(directory, entry.FullName));
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
                    if (entry.Size == 0) {
                      continue;
                    }
                    // An empty Name means FullName ends in a separator, so it names a folder and
                    // nothing is extracted. An existing file is kept when its length equals the
                    // entry size: a 1024-byte entry over a 1024-byte file is not rewritten,
                    // because only the length is compared.
                    if (!string.IsNullOrEmpty(entry.Name) && (!File.Exists(path) || new FileInfo(path).Length != entry.Size)) {
                      // Passing true selects the lower-casing naming mode in
                      // ZipArchiveEntryInfo.Extract.
                      entry.Extract(System.IO.Path.GetFullPath(directory), true);
                    }
                  }
                } finally {
                    // Runs even when extraction throws, so the archive opened from the stream is
                    // released.
                    if ((reader != null)) {
                      (reader as IDisposable).Dispose();
                    }
                }
            }
        }
    }
    internal sealed class ZipArchiveReader : IDisposable
    {
       private gfvgoh archive;
       public ZipArchiveReader(Stream stream, gfvgwp options, bool leaveOpen)
       {
         archive = gfvgoh.wijtlr(stream);
       }
       public System.Collections.Generic.IEnumerable<ZipArchiveEntryInfo> Entries
       {
         get {
           // Lazy: items are read and filtered only while the caller enumerates, so the archive
           // must stay open until the caller's loop ends. Items whose xewsfd is true are skipped.
           foreach (var entry in archive.Where(p => !p.xewsfd)) yield return new ZipArchiveEntryInfo(entry);
         }
       }
       void IDisposable.Dispose()
       {
         archive.Dispose();
         // Clearing the field after disposal means any later use of this reader has no archive to
         // work with.
         archive = null;
       }
    }
    internal sealed class ZipArchiveEntryInfo
    {
      private readonly gfvgpf entry;
      public ZipArchiveEntryInfo(gfvgpf entry)
      {
        this.entry = entry;
      }
      public int Size
      {
        get {
			 // The value is narrowed to int by the cast before the size comparisons in ExtractTo.
			 return (int)entry.xewsfa;
        }
      }
      public string Name
      {
        get {

          // Takes the last segment of the entry path. For example, "dir/file.txt" gives
          // "file.txt", and "dir/" gives an empty string.
          return Path.GetFileName(entry.xewseo);
        }
      }

      public string FullName
      {
        get {
          return entry.xewseo;
        }
      }
      internal void Extract(string directory, bool lowerCaseNames)
      {
        // A true value for lowerCaseNames selects gfvgov.LowerCasing, and false selects
        // gfvgov.Unchanged.
        entry.rnlsed(directory, (!lowerCaseNames) ? gfvgov.Unchanged : gfvgov.LowerCasing);
      }
    }
    internal sealed class ConfigurationSettingReader
    {
      private gfvgwv source;
      private string configurationPath;
      private gfvgwu mode;
      public ConfigurationSettingReader()
      {
        Initialize();
      }
      /// <summary>
      /// With a non-empty configurationPath, GetSetting uses the four-argument lookup with this
      /// path and mode. The parameterless constructor leaves the path null.
      /// </summary>
      public ConfigurationSettingReader(string configurationPath, gfvgwu mode)
      {
        Initialize();
        this.mode = mode;
        this.configurationPath = configurationPath;
      }

      private void Initialize()
      {
        source = new AppSettingsSource();
      }
      public string GetSetting(string key, System.Reflection.Assembly assembly)
      {
        // A null or empty path falls back to the two-argument overload, which itself forwards an
        // empty path and gfvgwu.Fixed.
        if (string.IsNullOrEmpty(configurationPath))
        {
          return source.dyxvnu(key, assembly);
        }
        return source.dyxvnu(key, assembly, configurationPath, mode);
      }
    }
    internal sealed class AppSettingsSource : gfvgwv
    {
      public string dyxvnu(string key, System.Reflection.Assembly assembly)
      {
        return dyxvnu(key, assembly, "", gfvgwu.Fixed);
      }

      /// <summary>
      /// The first lookup opens the web configuration when an HTTP context exists, and the process
      /// configuration otherwise. If that yields null or only whitespace, a second lookup reads the
      /// configuration file beside assembly.Location.
      /// </summary>
      public string dyxvnu(string key, System.Reflection.Assembly assembly, string configurationPath, gfvgwu mode)
      {
        System.Configuration.Configuration configuration;
        if (System.Web.HttpContext.Current != null)
        {
                configuration = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration(configurationPath);
        }
        else
        {
          configuration = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
        }

        // SingleOrDefault returns null when no setting has this key, and throws if more than one
        // matches.
        System.Configuration.KeyValueConfigurationElement keyValueConfigurationElement = (from x in configuration.AppSettings.Settings.OfType<System.Configuration.KeyValueConfigurationElement>()
                                                                                          where x.Key == key
                                                                                          select x).SingleOrDefault<System.Configuration.KeyValueConfigurationElement>();
        string value = (keyValueConfigurationElement == null) ? null : keyValueConfigurationElement.Value;
        if (value == null)
        {
          // When the opened file has no such key, ConfigurationManager.AppSettings is tried before
          // moving on.
          value = System.Configuration.ConfigurationManager.AppSettings[key];
        }
        string text = value;

        // A whitespace-only value counts as missing, so the lookup goes on to the assembly's own
        // configuration.
        if (!string.IsNullOrWhiteSpace(text))
        {
          return text;
		}

        System.Configuration.Configuration configuration2 = System.Configuration.ConfigurationManager.OpenExeConfiguration(assembly.Location);
        System.Configuration.KeyValueConfigurationElement keyValueConfigurationElement2 = (from x in configuration2.AppSettings.Settings.OfType<System.Configuration.KeyValueConfigurationElement>()
                                                                                           where x.Key == key
                                                                                           select x).SingleOrDefault<System.Configuration.KeyValueConfigurationElement>();
        string value2 = (keyValueConfigurationElement2 == null) ? null : keyValueConfigurationElement2.Value;
        if (value2 == null)
        {
          value2 = System.Configuration.ConfigurationManager.AppSettings[key];
        }
        text = value2;
        // The second result is returned as found, even if it is null or whitespace.
        return text;
      }
    }
    internal static class LicenseCheck<TLicense> where TLicense : gfvgww, new()
  {
      public static bool Validate(string key, string product, System.Reflection.Assembly assembly, out string message)
      {
        message = "";
        try
        {
          // The chain starts with a number taken from gfviii.cnjjhw. Message is set to an empty
          // string first, so it is assigned even if the chain throws.
          return LicenseCheckStep1<TLicense>.Loop((ulong)gfviii.cnjjhw(2813), key, product, assembly, out message);
        }
        catch (Exception ex)
        {
          // Any exception from the chain is rethrown as a licensing error that carries the message
          // text gathered so far. The plain Exception below is reached only if Throw returns.
          LicensingException.Throw((message + " Logging Error has occurred: " + ex.Message).Trim());
          throw new Exception("Licensing Error");
        }
      }
    }
  internal static class LicenseCheckStep1<TLicense> where TLicense : gfvgww, new()
  {
      /// <summary>
      /// The number is reduced with a modulus first. A result at or above the threshold goes
      /// straight to the next step; otherwise it may be XOR-ed, and a string derived from its hash
      /// must be long enough, or the check fails with code E221.
      /// </summary>
      internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
      {
        pointless_number %= (ulong)gfviii.cnjjhw(2814);
        if (pointless_number >= (ulong)gfviii.cnjjhw(2815))
        {
          return LicenseCheckStep2<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
        if (pointless_number % (ulong)gfviii.cnjjhw(2816) < (ulong)gfviii.cnjjhw(12))
        {
          pointless_number ^= (ulong)gfviii.cnjjhw(2817);
        }
        ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(2818);
        int hashCode = remainder.ToString("0000000000069").GetHashCode();
        if ((hashCode.ToString() + "").Length < gfviii.cnjjhw(5))
        {
          Message = string.Format("Invalid License Key: {0} (E221)", pointless_number);
          return false;
        }
        return LicenseCheckStep2<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
      }
  }
  internal static class LicenseCheckStep2<TLicense> where TLicense : gfvgww, new()
  {
      /// <summary>
      /// Same shape as step one, with its own constants and error code E220; success passes the
      /// number on to step three.
      /// </summary>
      internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
      {
        pointless_number %= (ulong)gfviii.cnjjhw(2819);
        if (pointless_number >= (ulong)gfviii.cnjjhw(2820))
        {
          return LicenseCheckStep3<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
        if (pointless_number % (ulong)gfviii.cnjjhw(2821) < (ulong)gfviii.cnjjhw(9))
        {
          pointless_number ^= (ulong)gfviii.cnjjhw(2822);
        }
        ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(150);
        int hashCode = remainder.ToString("0000000000047").GetHashCode();
        if ((hashCode.ToString() + "").Length < gfviii.cnjjhw(5))
        {
          Message = string.Format("Invalid License Key: {0} (E220)", pointless_number);
          return false;
        }
        return LicenseCheckStep3<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
      }
  }
  internal static class LicenseCheckStep3<TLicense> where TLicense : gfvgww, new()
  {
      /// <summary>
      /// Last step of the chain: success hands over to gfvgxb, and failure reports E222.
      /// </summary>
      internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
      {
        pointless_number %= (ulong)gfviii.cnjjhw(2823);
        if (pointless_number >= (ulong)gfviii.cnjjhw(2824))
        {
          return gfvgxb<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
        if (pointless_number % (ulong)gfviii.cnjjhw(2825) < (ulong)gfviii.cnjjhw(29))
        {
          pointless_number ^= (ulong)gfviii.cnjjhw(2826);
        }
        ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(2827);
        int hashCode = remainder.ToString("0000000000037").GetHashCode();
        // The hash text gets a fixed 13-character string appended before its length is compared.
        if ((hashCode.ToString() + "0000000000034").Length < gfviii.cnjjhw(5))
        {
          Message = string.Format("Invalid License Key: {0} (E222)", pointless_number);
          return false;
        }
        return gfvgxb<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
      }
  }
}
