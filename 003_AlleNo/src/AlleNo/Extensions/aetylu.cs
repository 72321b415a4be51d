namespace AlleNo.Extensions;

using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Babel.Licensing;
using DeviceId;

internal static class aetylu
{
    /// <summary>
    /// Identifier from machine name, OS version and user name. Any failure yields an empty string
    /// instead of throwing.
    /// </summary>
    public static string gssexg()
    {
        try
        {
            return new DeviceIdBuilder()
                .AddMachineName()
                .AddOsVersion()
                .AddUserName()
                .ToString();
        }
        catch
        {
        }
        return "";
    }
    public static string gssexh()
    {
        var yjhrkw = new aetynh();
        return yjhrkw.ToString();
    }
    private static Assembly akfqqk = null;
    private static readonly object akfqql = new object();
    /// <summary>
    /// The calling assembly is found once, under a lock with a second null check, and reused
    /// afterwards. If none is found, the result is "" and the stack is searched again on the next
    /// call.
    /// </summary>
    public static string gssexi()
    {
        if (akfqqk != null)
        {
            return gssexl(gssexk(akfqqk));
        }
        lock (akfqql)
        {
            if (akfqqk == null)
            {
                akfqqk = gssexm();
            }
        }
        if (akfqqk != null)
        {
            return gssexl(gssexk(akfqqk));
        }
        return "";
    }
    public static void gssexj()
    {
        if (akfqqk == null)
        {
            gssexi();
        }
    }
    /// <summary>
    /// Builds "Name|TOKEN|GUID". The public key token and the assembly GUID are added only when
    /// present, and the token is written as hex without dashes.
    /// </summary>
    private static string gssexk(Assembly oekuxd)
    {
        StringBuilder gssexn = default;
        byte[] gssexo = default;

        var gssexp = oekuxd.GetName();
        
        gssexn = new StringBuilder();
        
        gssexn.Append(gssexp.Name);
        
        gssexo = gssexp.GetPublicKeyToken();
        if (gssexo != null && gssexo.Length != 0)
        {
            gssexn.Append("|");
            gssexn.Append(BitConverter.ToString(gssexo)
                .Replace("-", ""));
        }
        
        var oeiotsz = (GuidAttribute)System.Reflection.CustomAttributeExtensions
            .GetCustomAttribute(oekuxd, typeof(GuidAttribute));
        if (oeiotsz != null)
        {
            gssexn.Append("|");
            gssexn.Append(oeiotsz.Value);
        }
        return gssexn.ToString();
    }
    /// <summary>
    /// Hashes the identity string into 16 bytes for a Guid; aetyly's output must be exactly 16
    /// bytes. "-IXL" is appended when the identity contains "IronXL".
    /// </summary>
    private static string gssexl(string oekuxd)
    {
        var yofhgit = new aetyly();
        var yofhgib = yofhgit.hsqrlo(Encoding.UTF8.GetBytes(oekuxd));
        var yofhgic = new Guid(yofhgib);
        return string.Format("{0}{1}",
            yofhgic,
            (oekuxd.Contains("IronXL") ? "-IXL" : ""));
    }
    /// <summary>
    /// Walks the stack from the innermost frame and returns the first assembly that is not this
    /// library or a listed framework or runtime one. Frames without a declaring type are skipped.
    /// </summary>
    private static Assembly gssexm()
    {
        var yofhcvg = new StackTrace();
        MethodBase fshpvsn = default;
        Type fshpvso = default;
        for (var tqidad = 0; tqidad < yofhcvg.FrameCount; tqidad++)
        {
            var oekuxd = yofhcvg.GetFrame(tqidad);
            fshpvsn = oekuxd.GetMethod();
            fshpvso = fshpvsn.DeclaringType;
            if (fshpvso == null)
                continue;
            var fshpvsp = fshpvso.Assembly;
            var fshpvsq = fshpvsp.GetName().Name;
            var fshpvsr = fshpvsp.FullName ?? "";
            if (fshpvsp == typeof(aetymb).Assembly ||
                fshpvsr.StartsWith("Microsoft.") ||
                fshpvsq == "Microsoft.CSharp" ||
                fshpvsq.StartsWith("mscorlib") ||
                fshpvsq.StartsWith("System") ||
                fshpvsq.StartsWith("NETStandard.Library") ||
                fshpvsq.StartsWith("Remotion.Linq") ||
                fshpvsq.StartsWith("EntityFramework") ||
                fshpvsq.StartsWith("System.Private.CoreLib") ||
                fshpvsq.StartsWith("WindowsBase") ||
                fshpvsq.StartsWith("PresentationCore") ||
                fshpvsq.StartsWith("PresentationFramework") ||
                fshpvsq.StartsWith(aetyps.alufbm(3931)))
                continue;
            // This stack frame points to the assembly which contains the caller code
            return fshpvsp;
        }
        return null;
    }

}
