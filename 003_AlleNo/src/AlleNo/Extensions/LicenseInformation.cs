/*
 * Records whether a machine and project pair was found licensed, sealed with a hash over its
 * identity fields, response and timestamps. The static constructor loads the licensed and
 * unlicensed response markers and a session length in seconds from lookup tables before any
 * instance is used. IsValid requires a matching signature and the licensed marker. Expired
 * combines the response with a time window measured from SessionDateTime. Load restores an
 * instance from base64 using a key built from the machine's device and project ids.
 */
using System;
using Newtonsoft.Json;
using AlleNo.Extensions;
namespace AlleNo.Extensions;
[TableName("DevStatus")]
[AppendOnly(false)]
internal class LicenseInformation : AbstractGenerateHash<LicenseInformation>
{
    /// <summary>
    /// Session length in seconds, added to SessionDateTime when Expired falls back to the time
    /// check.
    /// </summary>
    private static readonly int splitSesionValue;
    public static readonly string LicensedResponse;
    public static readonly string UnlicensedResponse;
    private string _MachineId { get; set; }
    private string _ProjectId { get; set; }
    private string _Response { get; set; }
    [JsonProperty("MachineId")]
    public string MachineId { get { return _MachineId; } set { _MachineId = value; } }
    [JsonProperty("ProjectId")]
    public string IdentityProjectId { get { return _ProjectId; } set { _ProjectId = value; } }
    [JsonProperty("Response")]
    public string Response { get { return _Response; } set { _Response = value; } }
    [JsonIgnore]
    public override string RowKey { get { return MachineId + StringTable.GetString(3927) + IdentityProjectId; } }
    [JsonIgnore]
    public override bool Expired
    {
        get
        {
            // Without a SessionDateTime the record is always expired.
            if (SessionDateTime.HasValue)
            {
                if (Response != null)
                {
                    // A licensed response defers to LicenseExpired, and any other non-null
                    // response besides the unlicensed marker counts as expired.
                    if (Response != UnlicensedResponse)
                    {
                        if (Response == LicensedResponse)
                        {
                            return LicenseExpired;
                        }
                        return true;
                    }
                }
                // Null or unlicensed responses use the time window: with a SessionDateTime of
                // 10:00 and a length of 600, the record expires after 10:10. Because the
                // comparison is against UtcNow, SessionDateTime is treated as UTC.
                DateTime? expiry = SessionDateTime?.AddSeconds(splitSesionValue);
                DateTime now = DateTime.UtcNow;
                if (!expiry.HasValue)
                {
                    return false;
                }
                return expiry.Value < now;
            }
            return true;
        }
    }
    [JsonIgnore]
    public override bool IsValid
    {
        get
        {
            if (string.IsNullOrEmpty(Fingerprint) != true)
            {
                if (string.IsNullOrEmpty(Response) != true)
                {
                    if (string.IsNullOrEmpty(ProjectId) != true)
                    {
                        if (CheckedDateTime.HasValue)
                        {
                            if (string.IsNullOrEmpty(Sign) != true)
                            {
                                if (Sign == GenerateSign())
                                {
                                    // A correctly signed unlicensed record still reports invalid.
                                    return Response == LicensedResponse;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
    public LicenseInformation()
    {}
    public LicenseInformation(MachineIdentity machineIdentity, bool isLicensed, string projectId, DateTime checkTime) : this()
    {
        Fingerprint = machineIdentity.AuthenticatedDeviceId;
        MachineId = machineIdentity.DeviceId;
        IdentityProjectId = machineIdentity.ProjectId;
        Response = isLicensed ? LicensedResponse : UnlicensedResponse;
        // ProjectId comes from the argument, while IdentityProjectId comes from the machine
        // identity, and both are covered by the signature.
        ProjectId = projectId;
        CheckedDateTime = checkTime;
        // Signing must follow every assignment above, because each of those values feeds the hash.
        Sign = GenerateSign();
    }
    public override string GenerateSign()
    {
        string format = StringTable.GetString(3866);
        // string.Format renders a null argument, such as an unset SessionDateTime, as an empty
        // string, so unset timestamps still produce a stable hash input.
        string signSource = string.Format(format, Fingerprint, Response, ProjectId, MachineId, IdentityProjectId, CheckedDateTime, SessionDateTime);
        return HashHelper.ComputeHash(signSource);
    }
    internal static LicenseInformation Load(string base64String, MachineIdentity machineIdentity)
    {
        // The load key joins DeviceId and ProjectId with a table string taken from a different
        // entry than the one RowKey uses.
        return AbstractGenerateHash<LicenseInformation>.Load(base64String, machineIdentity.DeviceId + StringTable.GetString(4036) + machineIdentity.ProjectId);
    }
    static LicenseInformation()
    {
        splitSesionValue = ConstantTable.GetInt(1054);
        LicensedResponse = StringTable.GetString(3680);
        UnlicensedResponse = StringTable.GetString(3698);
    }
}
