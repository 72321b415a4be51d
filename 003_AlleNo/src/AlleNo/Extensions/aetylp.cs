namespace AlleNo.Extensions;

using System;
using System.Collections.Generic;
using System.IO;
using IronSoftware;
using Babel.Licensing;
using Newtonsoft.Json;

internal static class aetylp
{
    /// <summary>
    /// True only when the key's derived number matches a stored record and that record accepts
    /// ylwshu. oekuxf is then the message built from the record.
    /// </summary>
    public static bool ylqicf(string oekuxd, aetynu oekuxe, out string oekuxf)
    {
        string wjjgls = default;
        List<aetymx> aspcgx = default;
        aetymx aspcgy = default;
        oekuxf = null;
        // Empty or blank keys fail before the resource is read or parsed.
        if (String.IsNullOrWhiteSpace(oekuxd))
        {
            return false;
        }
        // The "?? \"\"" is never reached, because null was rejected above.
        var uaqrfm = aetymd.wblgpg(oekuxd ?? "");
        // The resource is read and parsed again on every call; nothing is cached.
        wjjgls = ylqici();
        aspcgx = ylqicg(wjjgls);
        aspcgy = aspcgx.Find(keysNumber => keysNumber.uaqrfm == uaqrfm);
        if (aspcgy is not null)
        {
            if (aspcgy.yvpcdf(oekuxe.ylwshu))
            {
                oekuxf = aetylv.axaqdm(oekuxe, aspcgy.mytonl);
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Never returns null. Both a JSON "null" and a parse failure give an empty list, so lookups
    /// simply find nothing.
    /// </summary>
    public static List<aetymx> ylqicg(string oekuxd)
    {
        try
        {
            var yciyko = JsonConvert.DeserializeObject<List<aetymx>>(oekuxd);
            if (yciyko is null)
                yciyko = new List<aetymx>();
            return yciyko;
        }
        catch (Exception yciykp)
        {
            Logger.Log("Failed to read CommonInformation! Error: " + yciykp.Message + "!!!", ConsoleColor.DarkRed);
            return new List<aetymx>();
        }
    }
    public static string ylqich(List<aetymx> oekuxd)
    {
        return JsonConvert.SerializeObject(oekuxd, Formatting.Indented);
    }
    /// <summary>
    /// The embedded resource bytes are read as text, with the encoding detected by StreamReader
    /// (UTF-8 unless a BOM says otherwise).
    /// </summary>
    private static string ylqici()
    {
        var yyiesu = TorteNo.Properties.Resources.sfjelt;
        using (var yciyla = new System.IO.MemoryStream(yyiesu))
        using (var yciylb = new System.IO.StreamReader(yciyla))
        {
            return yciylb.ReadToEnd();
        }
    }
}
