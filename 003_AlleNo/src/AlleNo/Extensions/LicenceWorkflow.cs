/*
 * Checks a document's project id against static dictionaries that must be assigned before any
 * call, because a null dictionary throws. Each check normalizes the id in the same way. On
 * failure, the message text is built by ResultBuilder and returned through the out parameter.
 */
using System;
using System.Collections.Generic;
using IronSoftware;

namespace AlleNo.Extensions
{
     internal static class LicenceWorkflow
    {
        public static Dictionary<string, int[]> Count { get; set; }
        public static Dictionary<string, string> UnlimitedProjects { get; set; }
        private static Dictionary<string, bool> IsDebug { get; set; }
        public static bool IsValidOrTrial(DocumentModel request, out string responseFileContent)
        {
            // Upper-casing before Replace lets lower-case suffixes match: " abc._iron " becomes
            // "ABC._IRON", then "ABC_IRON".
            var projectId = request.ProjectId.ToUpperInvariant().Trim().Replace("._IRON", "_IRON");
            // Only key presence in Count matters here; its int array values are not read.
            if (Count.ContainsKey(projectId) is false)
            {
                Logger.Log("invalid licence key", ConsoleColor.DarkYellow);
                var potentialErrorResult = $@"Project ""{projectId}"" does not appear to be valid. The project key might be wrong.";
                responseFileContent = ResultBuilder.FileResultWithMessageFile(request, potentialErrorResult);
                return false;
            }
            // A valid id must also appear in UnlimitedProjects to pass.
            if (UnlimitedProjects.ContainsKey(projectId) is false)
            {
                string requestErrors = "The Technology requires a license.";
                responseFileContent = ResultBuilder.FileResultWithMessageFile(request,requestErrors);
                // Only this branch logs the full response message.
                Logger.Log(responseFileContent,ConsoleColor.DarkYellow);
                return false;
            }
            responseFileContent = null;
            return true;
        }

        public static bool IsLicenceOk(string requestFound, DocumentModel request, out string responseFileContent)
        {
            var responseResult = new LicenceWorkflowRequestModel(requestFound, request);
            // A debug project skips every check and returns true.
            if (IsDebugProject(request) is false)
            {
                if (responseResult.HasLicensekeyAndProject is false)
                {
                    if (responseResult.IsProjectKeyValid is false)
                    {
                        // Rejection needs all three properties to be false; any one true lets the
                        // licence pass.
                        if (responseResult.IsLicenseKeyValid is false)
                        {
                            var potentialErrorResult = $"Could not validate the ProjectKey \"{request.ProjectId}\".";
                            responseFileContent = ResultBuilder.FileResultWithMessageFile(request, potentialErrorResult);
                            return false;
                        }
                    }
                }
            }

            responseFileContent = null;
            return true;
        }

        public static bool IsDebugProject(DocumentModel request)
        {
            var projectId = request.ProjectId.ToUpperInvariant().Trim().Replace("._IRON", "_IRON");
            // An id missing from IsDebug counts as not debug.
            if (IsDebug.ContainsKey(projectId))
            {
                return IsDebug[projectId];
            }
            return false;
        }
    }
}
