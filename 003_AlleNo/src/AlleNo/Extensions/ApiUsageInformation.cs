/*
 * Holds a list of API usage records with a device fingerprint and project id, and seals them with
 * a hash signature. The parameterized constructor sets every signed field and then computes Sign;
 * IsValid later recomputes the hash through GenerateSign and compares it with the stored value.
 * RowKey exposes a timestamp string taken at construction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using AlleNo.Extensions;
namespace AlleNo.Extensions;
[TableName("ApiUsage")]
[AppendOnly(true)]
internal class ApiUsageInformation : AbstractGenerateHash<ApiUsageInformation>
{
    [JsonProperty("ApiUsageDataList")]
    public List<ApiUsageData> ApiUsageDataList { get; set; }
    /// <summary>
    /// The field initializer runs before either constructor body, so the parameterized constructor
    /// overwrites this value with one formatted from a different table entry.
    /// </summary>
    private string timeStamp = DateTime.Now.ToString(StringTable.GetString(179));
    [JsonIgnore]
    public override string RowKey { get { return timeStamp; } set { timeStamp = value; } }
    public ApiUsageInformation()
    {}
    public ApiUsageInformation(string fingerPrint, string projectId, List<ApiUsageData> apiUsageDataList)
    {
        timeStamp = DateTime.Now.ToString(StringTable.GetString(129));
        Fingerprint = fingerPrint;
        ProjectId = projectId;
        ApiUsageDataList = apiUsageDataList;
        // Signing must come last, after every value GenerateSign reads has been set.
        Sign = GenerateSign();
    }
    [JsonIgnore]
    public override bool IsValid
    {
        get
        {
            if (!string.IsNullOrEmpty(Fingerprint))
            {
                if (!string.IsNullOrEmpty(ProjectId))
                {
                    // An empty usage list counts as invalid even when the signature matches.
                    if (ApiUsageDataList != null && ApiUsageDataList.Count > 0)
                    {
                        if (Sign != null)
                        {
                            return Sign == GenerateSign();
                        }
                    }
                }
            }
            return false;
        }
    }
    public override string GenerateSign()
    {
        StringBuilder builder = new StringBuilder();
        // A null list adds nothing to the hash input instead of throwing.
        if (ApiUsageDataList != null)
        {
            foreach (ApiUsageData usage in ApiUsageDataList)
            {
                builder.Append(usage.MethodName);
                builder.Append(usage.Path);
            }
        }
        builder.Append(Fingerprint);
        builder.Append(ProjectId);
        // Changing any appended value after signing, including either timestamp, makes IsValid
        // return false.
        builder.Append(CheckedDateTime);
        builder.Append(SessionDateTime);
        return HashHelper.ComputeHash(builder.ToString());
    }
}
