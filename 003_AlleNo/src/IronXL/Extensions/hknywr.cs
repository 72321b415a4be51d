/*
 * Exposes facts about the runtime environment as read-only properties, each built from one of two
 * hknzbg helpers: mhcwtv returns a string array for a query key and a list of field keys, and
 * mhcwtw yields records as string-to-object dictionaries. Scalar string properties keep only the
 * first value, numeric ones convert record fields and fall back to 0 on any exception, and one
 * property picks the record tied to the temp directory's drive. The class stores no state, so
 * every property read runs its query again.
 */
namespace IronXL.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Management;
    using System.Security.Cryptography;

    /// <summary>
    ///  The runtime environment it is running under.
    /// </summary>
    internal sealed class hknywr : hknywe
    {
        /// <summary>
        /// Shared instance typed as the hknywe interface, so callers reach this implementation
        /// through that contract.
        /// </summary>
        public static readonly hknywe yedkhb = new hknywr();

        /// <summary>
        /// Returns the first value, or an empty string when the query yields nothing; any further
        /// values are dropped. The other single-string properties follow the same pattern.
        /// </summary>
        public string povhpz { get { string[] values = hknzbg.mhcwtv("662KP4<60431>V4", new string[] { "664KP4<60514>V4", "665KP4<61405>V4" }); if (values.Length == 0) { return string.Empty; } else { return values[0]; } } }

        public string povhqa { get { string[] values = hknzbg.mhcwtv("662KP4<60443>V4", new string[] { "667KP4<63216>V4" }); if (values.Length == 0) { return string.Empty; } else { return values[0]; } } }

        public string povhqb { get { string[] values = hknzbg.mhcwtv("662KP4<60560>V4", new string[] { "669KP4<60380>V4" }); if (values.Length == 0) { return string.Empty; } else { return values[0]; } } }

        public string povhqc { get { string[] values = hknzbg.mhcwtv("662KP4<62348>V4", new string[] { "664KP4<62831>V4" }); if (values.Length == 0) { return string.Empty; } else { return values[0]; } } }

        public long povhqd
        {
            get
            {
                // Adds the field across every record, so records holding 4 and 8 give 12. A
                // missing key or a non-numeric value throws, which discards the partial sum and
                // returns 0.
                try { long sum = 0; foreach (Dictionary<string, object> item in hknzbg.mhcwtw("662KP4<59957>V4")) { sum += Convert.ToInt64(item["667KP4<58427>V4"]); }
 return sum; } catch (Exception) { }
                return 0;
            }
        }

        /// <summary>
        /// Working set of the current process in bytes, with Environment.WorkingSet used on the
        /// null branch.
        /// </summary>
        public long povhqe { get { var p = Process.GetCurrentProcess(); if (p == null) { return Environment.WorkingSet; } else { return p.WorkingSet64; } } }

        public int povhqf
        {
            get
            {
                try
                {
                    // Only the first record is read; the loop returns at once. No records, or a
                    // failed lookup or conversion, gives 0.
                    foreach (Dictionary<string, object> item in hknzbg.mhcwtw("662KP4<59848>V4"))
                    { return Convert.ToInt32(item["667KP4<63152>V4"]);
}
                }
                catch (Exception) { }
                return 0;
            }
        }

        public int povhqg
        {
            get
            {
                try
                {
                    // Same first-record rule as the property above, with a different query and
                    // field.
                    foreach (Dictionary<string, object> item in hknzbg.mhcwtw("662KP4<58186>V4")) { return Convert.ToInt32(item["667KP4<61968>V4"]);}
                }
                catch (Exception) { }
                return 0;
            }
        }

        public string povhqh { get { string[] values = hknzbg.mhcwtv("662KP4<61437>V4", new string[] { "667KP4<57637>V4" }); if (values.Length == 0) { return string.Empty; } else { return values[0]; } } }

        public string povhqi
        {
            get
            {
                string[] values = hknzbg.mhcwtv("662KP4<63121>V4", new string[] { "667KP4<57745>V4" });
                if (values.Length == 0)
                {
                    return string.Empty;
                }

                return values[0];
            }
        }

        public string povhqj { get { string[] values = hknzbg.mhcwtv("662KP4<58248>V4", new string[] { "667KP4<63368>V4" }); if (values.Length == 0) { return string.Empty; } else { return values[0]; } } }

        public string povhqk { get { string[] values = hknzbg.mhcwtv("662KP4<58254>V4", new string[] { "667KP4<61648>V4" }); if (values.Length == 0) { return string.Empty; } else { return values[0]; } } }

        /// <summary>
        /// Unlike the scalar properties, this returns every value, and it may be empty.
        /// </summary>
        public string[] povhql { get => hknzbg.mhcwtv("662KP4<57558>V4", new string[] { "667KP4<58000>V4" }); }

        public string[] povhqm { get => hknzbg.mhcwtv("662KP4<61449>V4", new string[] { "649KP4<58796>V4" }); }

        public string[] povhqn
        {
            get
            {
                // A non-empty direct result is returned as is, and the drive search below is
                // skipped.
                string[] results = hknzbg.mhcwtv("662KP4<62212>V4", new string[] { "667KP4<63422>V4" });
                if (results.Length != 0)
                {
                    return results;
                }

                // Cuts the temp path down to its root without trailing separators, so on Windows a
                // temp folder under C: becomes "C:". This is the form compared against the record
                // fields below.
                string tempDir = Path.GetTempPath();
                if (tempDir != null)
                {
                    var root = Path.GetPathRoot(tempDir);
                    tempDir = root.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                }

                List<string> entries = new System.Collections.Generic.List<string>();
                foreach (var item in hknzbg.mhcwtw("662KP4<57647>V4"))
                {
                    var filesystem = item["667KP4<61633>V4"] as string;
                    // Records whose value is null or empty are skipped entirely, whether or not
                    // they match.
                    if (!string.IsNullOrEmpty(filesystem))
                    {
                        string name = item["667KP4<60747>V4"] as string;
                        string drive = item["667KP4<58493>V4"] as string;
                        // A case-insensitive match on either of the two fields returns that single
                        // value. Without a match, all collected values come back in enumeration
                        // order.
                        if (string.Equals(name, tempDir, System.StringComparison.OrdinalIgnoreCase) || string.Equals(drive, tempDir, System.StringComparison.OrdinalIgnoreCase))
                        {
                            return new string[] { filesystem };
                        }

                        entries.Add(filesystem);
                    }
                }

                return entries.ToArray();
            }
        }

        public string povhqo { get { string[] values = hknzbg.mhcwtv("662KP4<58091>V4", new string[] { "674KP4<57415>V4" }); if (values.Length == 0) { return string.Empty; } else { return values[0]; } } }

        public string povhqp { get { string[] values = hknzbg.mhcwtv("662KP4<60884>V4", new string[] { "676KP4<58494>V4" }); if (values.Length == 0) { return string.Empty; } else { return values[0]; } } }

        public IDictionary<string, object> povhqq
        {
            get
            {
                // Returns the first record, or a new empty dictionary when the query yields none.
                foreach (var item in hknzbg.mhcwtw("662KP4<62619>V4"))
                { return item; }

                return new Dictionary<string, object>();
            }
        }
    }
}
