/*
 * Holds the fields of a license check and moves them between three forms: JSON through Newtonsoft,
 * a key/value text read by Parse, and a labelled text built by ToRequestString. Create fills the
 * key, sets MachineId and ProjectId from cypled calls and leaves Location null, while Parse builds
 * an instance from text alone. The JsonProperty names fix the JSON field names, so renaming a
 * property leaves the wire format unchanged.
 */
using Newtonsoft.Json;
using cyplez.cypley;

namespace AlleNo.Extensions;

internal class LicenseCheckRequest : cyplef
{
    private string licenseKey;

    private bool onlyValidate;

    private bool getSubStatus;

    private string machineId;

    private string projectId;

    private string location;

    [JsonProperty("LicenseKey")]
    public string LicenseKey
    {
        get
        {
            return licenseKey;
        }
        set
        {
            licenseKey = value;
        }
    }

    [JsonProperty("OnlyValidate")]
    public bool OnlyValidate
    {
        get
        {
            return onlyValidate;
        }
        set
        {
            onlyValidate = value;
        }
    }

    [JsonProperty("GetSubStatus")]
    public bool GetSubStatus
    {
        get
        {
            return getSubStatus;
        }
        set
        {
            getSubStatus = value;
        }
    }

    /// <summary>
    /// Returns the part of LicenseKey before the first occurrence of one separator character, or
    /// the whole key if that character is absent; a null key gives an empty string, not null.
    /// </summary>
    public string LicenseKeyPrefix
    {
        get
        {
            int num;
            if (LicenseKey != null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            if (num == 0)
            {
                string text = LicenseKey;
                char[] array = new char[cyplgz.clyycn(1)];
                array[cyplgz.clyycn(0)] = (char)cyplgz.clyycn(47);
                return text.Split(array)[cyplgz.clyycn(0)];
            }
            return "";
        }
    }

    [JsonProperty("MachineId")]
    public string MachineId
    {
        get
        {
            return machineId;
        }
        set
        {
            machineId = value;
        }
    }

    [JsonProperty("ProjectId")]
    public string ProjectId
    {
        get
        {
            return projectId;
        }
        set
        {
            projectId = value;
        }
    }

    [JsonProperty("Location")]
    public string Location
    {
        get
        {
            return location;
        }
        set
        {
            location = value;
        }
    }

    public static LicenseCheckRequest Create<T>(string licenseKey)
    {
        // Location stays null, so ToRequestString ends with an empty tail for it, since
        // concatenating null adds nothing.
        return new LicenseCheckRequest
        {
            LicenseKey = licenseKey,
            MachineId = cypled.pshelk(),
            ProjectId = cypled.pshell(),
            Location = null
        };
    }

    public static LicenseCheckRequest Parse(string text)
    {
        // The text must not be null, because TrimStart on it would throw.
        LicenseCheckRequest request = new LicenseCheckRequest();
        char[] trimChars = new char[cyplgz.clyycn(1)];
        trimChars[cyplgz.clyycn(0)] = (char)cyplgz.clyycn(495);
        // Only leading copies of a single character are removed before the text is split into
        // pairs.
        string trimmed = text.TrimStart(trimChars);
        char[] pairSeparators = new char[cyplgz.clyycn(1)];
        pairSeparators[cyplgz.clyycn(0)] = (char)cyplgz.clyycn(43);
        string[] pairs = trimmed.Split(pairSeparators);
        for (int i = cyplgz.clyycn(0); i < pairs.Length; i += cyplgz.clyycn(1))
        {
            string pair = pairs[i];
            char[] valueSeparators = new char[cyplgz.clyycn(1)];
            valueSeparators[cyplgz.clyycn(0)] = (char)cyplgz.clyycn(1054);
            // A pair with fewer parts than the expected count gets an empty value, a pair with
            // more parts is skipped, and a pair with exactly that count takes its second part as
            // the value.
            string[] parts = pair.Split(valueSeparators);
            string key = parts[cyplgz.clyycn(0)];
            string value;
            if (parts.Length < cyplgz.clyycn(5))
            {
                value = "";
            }
            else if (parts.Length != cyplgz.clyycn(5))
            {
                continue;
            }
            else
            {
                value = parts[cyplgz.clyycn(1)];
            }
            // Keys match exactly and case-sensitively; unknown keys are ignored, and a repeated
            // key overwrites the earlier value. OnlyValidate is never set here, so it stays false.
            if (key == cyplgy.clyyck(24367))
            {
                request.LicenseKey = value;
            }
            else if (key == cyplgy.clyyck(24354))
            {
                // GetSubStatus is set from a constant comparison, whatever the value text holds.
                request.GetSubStatus = cyplgz.clyycn(1) != 0;
            }
            else if (key == cyplgy.clyyck(24343))
            {
                request.MachineId = value;
            }
            else if (key == cyplgy.clyyck(24329))
            {
                request.ProjectId = value;
            }
            else if (key == cyplgy.clyyck(24323))
            {
                request.Location = value;
            }
        }
        return request;
    }

    public string ToRequestString()
    {
        // Labels and values alternate in a fixed order, and null fields add nothing to the
        // concatenation.
        return cyplgy.clyyck(23668) + LicenseKey + cyplgy.clyyck(23656) + MachineId + cyplgy.clyyck(23644) + ProjectId + cyplgy.clyyck(23632) + Location;
    }

    public override string ToString()
    {
        return JsonConvert.SerializeObject(this, (Formatting)cyplgz.clyycn(1));
    }
}
