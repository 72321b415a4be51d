/*
 * Batches kqbkdo telemetry events with a machine id and product version for storage under the
 * "Telemetry" name. The constructor sets a fixed endpoint in ekluig and an ekluih seven days
 * ahead, then seals the contents into ekluij with xesrph(). uyksbx recomputes that seal to check
 * it. Each instance gets its own key from CreateCacheKey. pvnavr loads every stored batch through
 * the base class, then deletes old .json files from the telemetry storage folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace AlleNo.Extensions;

[kqbkds("Telemetry")]
[kqbkdt(false)]
internal class kqbkeq : kqbkdr<kqbkeq>
{
    private List<kqbkdo> telemetryEvents;

    private string machineId;

    private string productVersion;

    /// <summary>
    /// The initializer runs for every new instance, including ones made by the parameterless
    /// constructor, so two batches created in the same second still get different keys.
    /// </summary>
    private string cacheKey = CreateCacheKey();

    [JsonProperty("TelemetryEvents")]
    public List<kqbkdo> ivxpng
    {
        get
        {
            return this.telemetryEvents;
        }
        set
        {
            this.telemetryEvents = value;
        }
    }

    [JsonProperty("MachineId")]
    public string ivxpnh
    {
        get
        {
            return this.machineId;
        }
        set
        {
            this.machineId = value;
        }
    }

    [JsonProperty("ProductVersion")]
    public string ivxpni
    {
        get
        {
            return this.productVersion;
        }
        set
        {
            this.productVersion = value;
        }
    }

    [JsonIgnore]
    public override bool uyksbx
    {
        get
        {
            if (this.ivxpng != null && this.ivxpng.Count > 0 && this.ekluij != null)
                return this.ekluij == this.xesrph();
            return false;
        }
    }

    [JsonIgnore]
    public override string niubwm
    {
        get
        {
            return this.cacheKey;
        }
        set
        {
            this.cacheKey = value;
        }
    }

    private static string CreateCacheKey()
    {
        DateTime now = DateTime.Now;
        Guid guid = Guid.NewGuid();
        // A GUID in "N" form is 32 hex digits, and the first 28 are kept. The result looks like
        // "<local time>.<28 hex digits>", where the time text depends on the current culture.
        string arg = guid.ToString("N").Substring(0, 28);
        return string.Format("{0}.{1}", now, arg);
    }

    public override string xesrph()
    {
        StringBuilder stringBuilder = new StringBuilder();
        if (this.ivxpng != null)
        {
            // Each event adds plmksm, plmksn and the ticks of plmksp, so the same events in
            // another order give a different seal.
            foreach (kqbkdo telemetryEvent in this.ivxpng)
            {
                stringBuilder.Append(telemetryEvent.plmksm);
                stringBuilder.Append(telemetryEvent.plmksn);
                stringBuilder.Append(telemetryEvent.plmksp.Ticks);
                if (telemetryEvent.plmkso != null)
                {
                    // Dictionary entries are sorted by key first, so the seal does not depend on
                    // the order in which entries were inserted.
                    foreach (KeyValuePair<string, object> item in from entry in telemetryEvent.plmkso
                                                                  orderby entry.Key
                                                                  select entry)
                    {
                        stringBuilder.Append(item.Key);
                        stringBuilder.Append(item.Value);
                    }
                }
            }
        }
        stringBuilder.Append(this.ivxpnh);
        stringBuilder.Append(this.ivxpni);
        stringBuilder.Append(this.ekluif);
        stringBuilder.Append(this.ekluig);
        stringBuilder.Append(this.ekluih);
        stringBuilder.Append(this.ekluii);
        return kqbkch.genbka(stringBuilder.ToString());
    }

    public kqbkeq()
    {
    }

    public kqbkeq(List<kqbkdo> events, string machine, string version)
    {
        this.ivxpng = events;
        this.ivxpnh = machine;
        this.ivxpni = version;
        this.ekluig = "https://chartapi.ironsoftware.com/Api/V2/SaveChartData";
        // Seven days ahead in UTC, the same span DeleteExpiredFiles uses when it deletes old
        // files.
        this.ekluih = new DateTime?(DateTime.UtcNow.AddDays(7.0));
        this.ekluij = this.xesrph();
    }

    public static List<kqbkeq> pvnavr()
    {
        // Loading happens before cleanup, so files older than seven days are still in this result
        // and are deleted only afterwards.
        List<kqbkeq> list = kqbkdr<kqbkeq>.iyyvie();
        kqbkeq.DeleteExpiredFiles();
        return list;
    }

    private static void DeleteExpiredFiles()
    {
        List<string> list;
        try
        {
            // A missing folder, or any failure while finding or listing it, ends the cleanup
            // without an error.
            string text = kqbkco.lrhdjy("INCStorageDataTelemetry");
            if (!Directory.Exists(text))
                return;
            list = Directory.GetFiles(text).Where((string file) => file.EndsWith(".json")).ToList();
        }
        catch
        {
            return;
        }
        foreach (string path in list)
        {
            // Each file has its own try block, so one locked or vanished file does not stop the
            // others from being deleted.
            try
            {
                FileInfo fileInfo = new FileInfo(path);
                if (fileInfo.CreationTime < DateTime.UtcNow.AddDays(-7.0))
                {
                    File.Delete(path);
                }
            }
            catch
            {
            }
        }
    }
}
