/*
 * Holds a batch of fhawow telemetry events with a machine id and product version, and later
 * recognises batches that are still intact. Each new batch gets a key built from the current time
 * and a random Guid. The constructor stores tyqare's result in owvwzb after setting all of its
 * inputs, and wancqy recomputes that value and also requires at least one event. tyqarc loads
 * stored batches through the inherited kvaiet and then runs tyqard. tyqard deletes files in a
 * resolved folder whose names end with a given suffix and that were created more than eight days
 * ago.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AlleNo.Extensions
{
    [fhawpa("Telemetry")]
    [fhawpb(false)]
    internal class fhawpy : fhawoz<fhawpy>
    {
        [JsonProperty("TelemetryEvents")]
        public List<fhawow> itppav { get; set; }

        [JsonProperty("MachineId")]
        public string itppaw { get; set; }


        [JsonProperty("ProductVersion")]
        public string itppax { get; set; }

        [JsonIgnore]
        public override bool wancqy { get { return itppav?.Count > 0 && !string.IsNullOrEmpty(owvwzb) && owvwzb == tyqare(); } }

        private string key = tyqarb();

        [JsonIgnore]
        public override string wancqz
        {
            get { return key; }
            set { key = value; }
        }

        private static string tyqarb()
        {
            string version;
            Guid identifier = Guid.NewGuid();
            DateTime date = DateTime.Now;
            // The "N" format gives 32 hex digits with no hyphens, and only the first 28 are kept,
            // so the key is the culture-formatted date, then "_", then 28 hex characters.
            version = identifier.ToString("N").Substring(0, 28);
            return string.Format("{0}_{1}", date, version);
        }

        public override string tyqare()
        {
            var builder = new StringBuilder();
            if (itppav != null)
            {
                foreach (var item in itppav)
                {
                    builder.Append(item.rdewuk);
                    builder.Append(item.rdewul);

                    // Ticks appends the timestamp as an exact integer rather than as a
                    // culture-formatted string, so the value stays the same when recomputed.
                    builder.Append(item.rdewun.Ticks);

                    if (item.rdewum != null)
                        foreach (var kv in item.rdewum.OrderBy(_ => _.Key))
                        {
                            builder.Append(kv.Key);
                            builder.Append(kv.Value);
                        }
                }
            }

            builder.Append(itppaw);
            builder.Append(itppax);
            builder.Append(owvwyx);
            builder.Append(owvwyy);
            builder.Append(owvwyz);
            builder.Append(owvwza);
            return fhawno.obciwe(builder.ToString());
        }

        public fhawpy()
        {

        }

        public fhawpy(List<fhawow> telemetryEvents, string machineId, string productVersion)
        {
            itppav = telemetryEvents;
            itppaw = machineId;
            itppax = productVersion;
            owvwyy = ToriiXfaVorei.voreiTelemetry_ToriiDihakRem_tienAde7070a3hie;
            owvwyz = DateTime.UtcNow.AddDays(7);
            owvwzb = tyqare();
        }

        public static List<fhawpy> tyqarc()
        {
            List<fhawpy> result = kvaiet();
            tyqard();
            return result;
        }

        private static void tyqard()
        {
            try
            {
                string folder = fhawnv.dsbtip(ToriiXfaVorei.voreiTelemetry_YfaHuman_ToriiDihak84aefeeb2ftd);

                if (!System.IO.Directory.Exists(folder))
                    return;

                var toAct = System.IO.Directory.GetFiles(folder).Where(t => t.EndsWith(ToriiXfaVorei.voreiTelemetry_ToriiHakKakaHak9358d73hie)).ToList();

                // Each delete sits in its own try, so one failure does not stop the rest, and the
                // outer try ends the cleanup silently on any other failure, such as an unreadable
                // folder.
                foreach (var file in toAct)
                {
                    try
                    {
                        var fi = new System.IO.FileInfo(file);
                        if (fi.CreationTime < DateTime.UtcNow.AddDays(-8))
                        {
                            System.IO.File.Delete(file);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
