/*
 * Looks up notices for named modules in a JSON list of module records stored as an embedded
 * resource. A lookup normalizes the module name and reads and parses the resource again on every
 * call. It finds the first record with a matching code and returns a message when that record
 * applies to the license's release date. Parsing failures are logged and treated as an empty list,
 * so a broken resource yields no notice rather than an exception.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using IronSoftware;
using Newtonsoft.Json;

#endregion

namespace AlleNo.Extensions;

        internal static class ModuleRegistry
        {
            public static bool TryGetModuleNotice(string moduleName, LicenseContext licenseContext, out string message)
            {
                message = null;

                // Null, empty or whitespace names return false with a null message, before the
                // resource is read.
                if (string.IsNullOrWhiteSpace(moduleName))
                {
                    return false;
                }

                string code = ModuleNames.Normalize(moduleName ?? "");
                string json = ReadEmbeddedRecords();
                List<ModuleRecord> records = ParseRecords(json);
                // Find returns the first record whose Code equals the normalized name, so later
                // duplicates are ignored.
                ModuleRecord record = records.Find(item => item.Code == code);

                if (record != null && record.AppliesTo(licenseContext.ReleaseDate))
                {
                    message = LicenseMessages.GetModuleMessage(licenseContext, record.Name);
                    return true;
                }

                return false;
            }

            /// <summary>
            /// JSON such as "null" deserializes to null and is turned into an empty list; any
            /// exception is logged with its message and also gives an empty list.
            /// </summary>
            public static List<ModuleRecord> ParseRecords(string json)
            {
                try
                {
                    List<ModuleRecord> records = JsonConvert.DeserializeObject<List<ModuleRecord>>(json);
                    if (records == null)
                    {
                        records = new List<ModuleRecord>();
                    }

                    return records;
                }
                catch (Exception ex)
                {
                    Logger.Log(string.Concat(StringTable.Get(24737), ex.Message, StringTable.Get(24711)), ConsoleColor.DarkGray);
                    return new List<ModuleRecord>();
                }
            }

            /// <summary>
            /// Produces indented JSON in the same list shape that ParseRecords reads.
            /// </summary>
            public static string SerializeRecords(List<ModuleRecord> records)
            {
                return JsonConvert.SerializeObject(records, Formatting.Indented);
            }

            /// <summary>
            /// StreamReader decodes the resource bytes as UTF-8 unless a byte order mark names
            /// another encoding.
            /// </summary>
            private static string ReadEmbeddedRecords()
            {
                byte[] data = TorteNo.Properties.Resources.RegistryItems;
                using (MemoryStream stream = new MemoryStream(data))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
        }
