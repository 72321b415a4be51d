/*
 * Sends a request to the configured API domain and turns the plain-text reply into a dictionary
 * built from its key=value lines. A non-empty parameter set makes the call a form-encoded POST,
 * and an empty one makes it a GET. The one-argument overload passes an empty dictionary, so it
 * always issues a GET.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Net.Http.Headers;

namespace Valnezo.Api
{
    public abstract class Base
    {
        protected static async Task<Dictionary<string, string>> CallApiAsync(string query, Dictionary<string, string> parameters)
        {
            using (var client = new HttpClient())
            {
                var returnValue = new Dictionary<string, string>();
                string response;

                if (parameters.Count > 0)
                {
                    var content = new FormUrlEncodedContent(parameters);
                    var resp = await client.PostAsync("https://" + Configuration.Core.apiDomain + "/" + query, content);

                    response = await resp.Content.ReadAsStringAsync();
                }
                else
                {
                    response = await client.GetStringAsync("https://" + Configuration.Core.apiDomain + "/" + query);
                }

                foreach (var line in response.Split('\n'))
                {
                    // The split is made at the first '=' only, so "Error=a=b" gives key "Error"
                    // and value "a=b". Lines without '=' are skipped, and a key that appears twice
                    // makes Add throw.
                    string[] values = line.Split(new char[] { '=' }, 2);

                    if (values.Length > 1)
                    {
                        returnValue.Add(values[0], values[1]);
                    }
                }

                return returnValue;
            }
        }
        protected static async Task<Dictionary<string, string>> CallApiAsync(string query)
        {
            return await CallApiAsync(query, new Dictionary<string, string>());
        }
    }
}
