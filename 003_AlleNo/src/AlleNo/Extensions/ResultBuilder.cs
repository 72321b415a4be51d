/*
 * Builds the message strings for licence outcomes from a DocumentModel's ProjectId, Domain and
 * Host. Optional detail text is appended only when it is non-empty. Host values pass through
 * FormatHost, which makes any non-empty value end in "/?" unless it already contains "?".
 */
using System;

namespace AlleNo.Extensions
{
    internal static class ResultBuilder
    {
        public static string ProjectDetails(DocumentModel request)
        {
            return $"Project \"{request.ProjectId}\"; Domain \"{FormatHost(request.Domain)}\"; Host \"{FormatHost(request.Host)}\"";
        }

        public static string FileResultWithMessageFile(DocumentModel request, string where = null)
        {
            // For ProjectId "P1" and Host "host", this gives "MESSAGE: P1; host/?".
            var result = $@"MESSAGE: {request.ProjectId}; {FormatHost(request.Host)}";
            if (string.IsNullOrEmpty(where) is false)
            {
                // Details are joined with " ; ", unlike the single space the other builders use.
                result = $"{result} ; {where}";
            }
            return result;
        }

        public static string IS_NOT_AUTHORISED(DocumentModel documentModel, string resultError = null)
        {
            // The Domain, not the Host, is used here.
            var result = $"The \"Project\" key \"{documentModel.ProjectId}\" does not appear to be registered for \"{FormatHost(documentModel.Domain)}\" or is otherwise having Unlimited Licence issues.";
            if (string.IsNullOrEmpty(resultError) is false)
            {
                result = $"{result} {resultError}";
            }
            return result;
        }

        public static string ProjectDomainMessage(DocumentModel request, string details = null)
        {
            var result = $"{request.ProjectId} is not registered for {FormatHost(request.Domain)}.";
            if (string.IsNullOrEmpty(details) is false)
            {
                result = $"{result} {details}";
            }
            return result;
        }

        public static string KeyMismatchMessage(string projectId, string licensingKey, string details = null)
        {
            var result = $@"licence problem: ""Project"" number ""{projectId}"" and ""Licenses"" number ""{licensingKey}"" do not match.";
            if (string.IsNullOrEmpty(details) is false)
            {
                result = $"{result} {details}";
            }
            return result;
        }

        /// <summary>
        /// Only whether a value is present matters: true and false return the same text, and null
        /// returns the other text.
        /// </summary>
        public static string HasUnlimitedLicenseMethod(bool? booleanIfExists = null)
        {
            if (booleanIfExists.HasValue is false)
            {
                return "Jkgiern vlir vSg sRaneegc pKieve";
            }
            return "kdnbew oct lgqVipTmn";
        }

        /// <summary>
        /// This is the only builder taking raw strings with no optional details.
        /// </summary>
        public static string KeyValidationMessage(string projectId, string licensingKey)
        {
            return $"Could not validate the ProjectKey \"{projectId}\" and LicenceKey \"{licensingKey}\".";
        }

        private static string FormatHost(string host)
        {
            // Null or empty hosts become empty text, so messages show empty quotes.
            if (string.IsNullOrEmpty(host))
            {
                return string.Empty;
            }
            // A "?" anywhere leaves the value unchanged, so "a?b" stays as it is, while "host/"
            // becomes "host/?".
            if (host.Contains("?") is false)
            {
                if (host.EndsWith("/") is false)
                {
                    host += "/";
                }
                host += "?";
            }
            return host;
        }
    }
}
