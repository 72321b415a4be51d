/*
 * Runs WMI queries through System.Management and copies the returned objects into plain .NET
 * values. fayrdc builds one string per object from the named properties, while fayrdd copies every
 * non-null property of each object into a dictionary. Both read the whole result before disposing
 * the searcher and the collection, so what they return stays usable afterwards. A
 * ManagementException raised while reading one object's properties is caught, so the remaining
 * objects are still read.
 */
namespace AlleNo.Extensions
{
    internal static class gfvfzf
    {
        /// <summary>
        /// Gets WMI properties of the machine
        /// </summary>
        /// <param name="query">WMI query</param>
        /// <param name="columns">WMI property names to retrieve</param>
        /// <returns>Query results</returns>
        public static string[] fayrdc(string query, params string[] columns)
        {
            if (query == null)
            {
                throw new System.ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 57462), gfviii.cnjjhw(1450)));
            }
            if (columns == null)
            {
                throw new System.ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 57841), gfviii.cnjjhw(1451)));
            }

            var results = new System.Collections.Generic.List<string>();
            using (var searcher = new System.Management.ManagementObjectSearcher(query))
            {
                using (var collection = searcher.Get())
                {
                    foreach (System.Management.ManagementObject item in collection)
                    {
                        try
                        {
                            var line = new System.Text.StringBuilder();
                            // Builds the line from the requested columns in order. Null or empty
                            // values are skipped, and a separator is added only before a non-empty
                            // value at an index above zero. Example: values "x", null, "z" give
                            // "x", separator, "z"; if the first value is empty and the others are
                            // "y" and "z", the line is separator, "y", separator, "z", so it can
                            // begin with a separator.
                            for (int index = 0; index < columns.Length; index++)
                            {
                                // An unknown column name makes the indexer throw
                                // ManagementException, which drops this object's whole line
                                // through the catch below.
                                object value = item[columns[index]];
                                if (value != null)
                                {
                                    string text = value.ToString();
                                    if (text.Length > 0)
                                    {
                                        if (index > 0)
                                        {
                                            line.Append(gfvgif.fmuscf(gfviil.cnjjig("", 57547), gfviii.cnjjhw(1452)));
                                        }
                                        line.Append(text);
                                    }
                                }
                            }

                            // An object whose columns are all null or empty still adds an empty
                            // string, so there is one entry for each object read without error.
                            results.Add(line.ToString());
                        }
                        catch (System.Management.ManagementException)
                        {
                        }
                    }
                }
            }
            return results.ToArray();
        }

        /// <summary>
        /// Gets WMI properties of the machine
        /// </summary>
        /// <param name="query">WMI class name and conditions</param>
        /// <returns>Query results</returns>
        public static System.Collections.Generic.IEnumerable<System.Collections.Generic.Dictionary<string, object>> fayrdd(string query)
        {
            if (query == null)
            {
                throw new System.ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 60965), gfviii.cnjjhw(1453)));
            }

            var results = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>();
            using (var searcher = new System.Management.ManagementObjectSearcher(query))
            {
                using (var collection = searcher.Get())
                {
                    foreach (System.Management.ManagementObject item in collection)
                    {
                        // Created before the try, so if reading fails partway through, the
                        // properties gathered so far are still added.
                        var properties = new System.Collections.Generic.Dictionary<string, object>();
                        try
                        {
                            foreach (System.Management.PropertyData property in item.Properties)
                            {
                                var value = property.Value;
                                if (value != null)
                                {
                                    // Null-valued properties are left out, so callers should use
                                    // TryGetValue or ContainsKey rather than expect every property
                                    // of the class.
                                    properties.Add(property.Name, value);
                                }
                            }
                        }
                        catch (System.Management.ManagementException)
                        {
                        }
                        results.Add(properties);
                    }
                }
            }
            // Returns a fully built list, not a lazily run query, even though the return type is
            // IEnumerable.
            return results;
        }
    }
}
