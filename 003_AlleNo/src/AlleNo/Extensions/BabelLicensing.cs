/*
 * Decides whether a request should get a "not authorised" message by looking up its parsed key in
 * a JSON list of license records stored as an embedded resource. The resource bytes are read as
 * text and deserialized into records, with an empty list on any failure. The list is then searched
 * for the request's project key. Only a matching record that is expired produces a message,
 * returned through the out parameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using IronSoftware;
using TorteNo.Properties;

namespace AlleNo.Extensions
{
    internal static class BabelLicensing
    {
        public static bool IsJobAllowed(string request, DocumentModel documentModel, out string result)
        {
            result = null;

            // A null, empty or whitespace request returns false with result still null, before any
            // resource is read.
            if (String.IsNullOrWhiteSpace(request))
            {
                return false;
            }

            var projectKey = RequestKey.Parse(request ?? "");
            // The resource is read and deserialized again on every call, with no caching.
            var licenceData = ReadLicenceResource();
            var tables = BabelJsonDeserialize(licenceData);

            // Look for an existing product license.
            BabelLicenseResponse MyBabelLicenseResponse = tables.Find(lx => lx.ProjectKey == projectKey);

            // Find returns the first record with an equal ProjectKey, or null; a missing record
            // and an unexpired one both end in false.
            if (MyBabelLicenseResponse is not null)
            {    
                if (MyBabelLicenseResponse.IsExpired)
                {
                    result = ResultBuilder.IS_NOT_AUTHORISED(documentModel, MyBabelLicenseResponse.Reason);
                    // True here means result holds a message built from the record's Reason.
                    return true;
                }
            }

            return false;
        }

        public static List<BabelLicenseResponse> BabelJsonDeserialize(string request)
        {
            try
            {
                List<BabelLicenseResponse> list = JsonConvert.DeserializeObject<List<BabelLicenseResponse>>(request);
                // A null result, such as from the JSON text null, is replaced so callers never
                // receive null.
                if (list is null)
                {
                    list = new List<BabelLicenseResponse>();
                }

                return list;
            }
            catch (Exception exp)
            {
                // Any exception, including malformed JSON, is logged and swallowed; the empty list
                // means no key can match.
                Logger.Log("Error in JSON deserialize: " + exp.Message + ".", ConsoleColor.DarkYellow);

                return new List<BabelLicenseResponse>();
            }
        }

        public static string MockedResult(List<BabelLicenseResponse> request)
        {
            // This is the indented serialization counterpart of BabelJsonDeserialize.
            string mockedDataObj = JsonConvert.SerializeObject(request, Newtonsoft.Json.Formatting.Indented);
            return mockedDataObj;
        }

        private static string ReadLicenceResource()
        {
            byte[] buffer = Resources.reyiie;
            using (MemoryStream memoryStream = new MemoryStream(buffer))
            {
                using (StreamReader streamReader = new StreamReader(memoryStream))
                {
                    return streamReader.ReadToEnd();
                }
            }
        }
    }
}
