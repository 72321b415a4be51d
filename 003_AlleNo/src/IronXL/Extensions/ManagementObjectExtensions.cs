using System;
using System.Collections.Generic;
using System.Management;
using System.Text;

namespace IronXL.Extensions
{
    internal static class ManagementObjectExtensions
    {
        public static string[] QueryValues(string query, params string[] Options)
        {
            if (query is null)
            {
                throw new ArgumentNullException(nameof(query));
            }

            if (Options is null)
            {
                throw new ArgumentNullException(nameof(Options));
            }

            List<string> results = new List<string>();
            using (ManagementObjectSearcher Searcher = new ManagementObjectSearcher(query))
            {
                using (ManagementObjectCollection Collection = Searcher.Get())
                {
                    foreach (ManagementObject currresult in Collection)
                    {
                        try
                        {
                            StringBuilder samples = new StringBuilder();
                            for (int index = 0; index < Options.Length; index++)
                            {
                                var Retval = currresult[Options[index]];
                                if (Retval != null)
                                {
                                    var s = Retval.ToString();

                                    if (s.Length > 0)
                                    {
                                        if (index > 0)
                                        {
                                            samples.Append(" ");
                                        }
                                        samples.Append(s);
                                    }
                                }
                            }
                            results.Add(samples.ToString());
                        }
                        catch (ManagementException)
                        {
                        }
                    }
                }
            }

            return results.ToArray();
        }

        public static IEnumerable<Dictionary<string, object>> QueryObjects(string query)
        {
            if (query is null)
            {
                throw new ArgumentNullException(nameof(query));
            }

            List<Dictionary<string, object>> Results = new List<Dictionary<string, object>>();
            using (ManagementObjectSearcher Searcher = new ManagementObjectSearcher(query))
            {
                using (ManagementObjectCollection Collection = Searcher.Get())
                {
                    foreach (ManagementObject currResult in Collection)
                    {
                        Dictionary<string, object> Result = new Dictionary<string, object>();
                        try
                        {
                            foreach (PropertyData PropertyInfo in currResult.Properties)
                            {
                                object Retval = PropertyInfo.Value;
                                if (Retval != null)
                                {
                                    Result.Add(PropertyInfo.Name, Retval);
                                }
                            }
                        }
                        catch (ManagementException)
                        {
                        }

                        Results.Add(Result);
                    }
                }
            }
            return Results;
        }
    }
}
