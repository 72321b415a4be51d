using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace AlleNo.Extensions;

internal static partial class fbusis
{
    private static readonly string endpointVariable;
    private static readonly string defaultEndpoint;
    private static TimeSpan requestTimeout;
    private static fbusiu cacheLicencia;
    private static fbushu LicenciaCache;
    private static readonly int cacheDays;

    public static TimeSpan pchyws
    {
        get => requestTimeout;
        set
        {
            IronSoftware.Logger.Log(fbusjy.bbmefj(12094) + string.Format(fbusjy.bbmefj(12264), value.Seconds), ConsoleColor.DarkYellow);
            requestTimeout = value;
        }
    }

    public static async Task yuyoor(string key, fbusic license)
    {
        if (!VerificarLocalmente(key, license))
        {
            return;
        }

        (bool usarClave, string motivo) = await ValidarAccesoConCredenciales().ConfigureAwait(false);
        if (!usarClave)
        {
            fbushu datos = LicenciaCache ?? fbushu.cebjdk(key, license);
            cacheLicencia = new fbusiu(datos, true, license.soddke, DateTime.UtcNow.AddDays(cacheDays), motivo);
            cacheLicencia.takxqa();
            return;
        }

        (bool valida, string motivoClave) = await ValidarReducidoAcceso(key, license).ConfigureAwait(false);
        fbushu datosClave = LicenciaCache ?? fbushu.cebjdk(key, license);
        cacheLicencia = new fbusiu(datosClave, valida, license.soddke, DateTime.UtcNow.AddDays(cacheDays), motivoClave);
        cacheLicencia.takxqa();
        if (!valida)
        {
            IronSoftware.Logger.Log(fbusjy.bbmefj(11598), ConsoleColor.DarkYellow);
        }
    }

    private static bool VerificarLocalmente(string key, fbusic license)
    {
        if (!yuyoot())
        {
            IronSoftware.Logger.Log(fbusjy.bbmefj(12260), ConsoleColor.DarkYellow);
            return false;
        }

        if (LicenciaCache == null)
        {
            LicenciaCache = fbushu.cebjdk(key, license);
        }

        if (cacheLicencia == null)
        {
            string m = license.soddke;
            if (m == null)
            {
                m = "";
            }

            cacheLicencia = fbusiu.bmtsch(m, LicenciaCache);
        }

        if (cacheLicencia != null && cacheLicencia.tuiftx)
        {
            if (!cacheLicencia.pwhdyh)
            {
                return cacheLicencia.oabopp != key;
            }
        }

        return true;
    }

    private static async Task<(bool, string)> ValidarAccesoConCredenciales()
    {
        try
        {
            IronSoftware.Logger.Log(fbusjy.bbmefj(11558), ConsoleColor.DarkYellow);
            using HttpClient httpClient = new();

            httpClient.Timeout = pchyws;
            string authtoken = Environment.GetEnvironmentVariable(endpointVariable) ?? defaultEndpoint;
            string query = string.Concat(new string[]
            {
                fbusgx.psiqwe(authtoken),
                fbusjy.bbmefj(11766),
                Uri.EscapeDataString(LicenciaCache?.xlyupw ?? ""),
                fbusjy.bbmefj(11663),
                Uri.EscapeDataString(LicenciaCache?.wnclsp ?? ""),
                fbusjy.bbmefj(11698),
                Uri.EscapeDataString(LicenciaCache?.wnclsr ?? ""),
            });

            HttpRequestMessage msg = new HttpRequestMessage
            {
                Method = HttpMethod.Get,
                RequestUri = new Uri(authtoken + query),
            };

            HttpResponseMessage response = await httpClient.SendAsync(msg).ConfigureAwait(false);
            IronSoftware.Logger.Log(fbusjy.bbmefj(11359) + string.Format(fbusjy.bbmefj(8679), response.StatusCode), ConsoleColor.DarkYellow);

            if (!response.IsSuccessStatusCode)
            {
                IronSoftware.Logger.Log(fbusjy.bbmefj(8584), ConsoleColor.DarkYellow);
                return (true, null);
            }

            var result = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

            if (string.IsNullOrEmpty(result) || result == fbusjy.bbmefj(8304))
            {
                IronSoftware.Logger.Log(fbusjy.bbmefj(8208), ConsoleColor.DarkYellow);
                return (true, null);
            }

            IronSoftware.Logger.Log(fbusjy.bbmefj(8235), ConsoleColor.DarkYellow);
            fbusgy license = JsonConvert.DeserializeObject<fbusgy>(result);
            return (false, license?.daqoai);
        }
        catch (Exception ex)
        {
            string excptxt = fbusgx.psiqwd(ex.Message, new Dictionary<string, string> { { defaultEndpoint, fbusjy.bbmefj(8390) } });
            IronSoftware.Logger.Log(fbusjy.bbmefj(8330) + excptxt + fbusjy.bbmefj(10048), ConsoleColor.DarkYellow);
            return (true, null);
        }
    }

    private static async Task<(bool, string)> ValidarReducidoAcceso(string key, fbusic license)
    {
        if (LicenciaCache == null)
        {
            LicenciaCache = fbushu.cebjdk(key, license);
        }

        try
        {
            IronSoftware.Logger.Log(fbusjy.bbmefj(9868), ConsoleColor.DarkYellow);
            using HttpClient httpClient = new();

            httpClient.Timeout = pchyws;
            HttpContent content = new StringContent(LicenciaCache.obesks(false), System.Text.Encoding.UTF8, fbusjy.bbmefj(9541));
            string authtoken = Environment.GetEnvironmentVariable(endpointVariable) ?? defaultEndpoint;

            HttpRequestMessage msg = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = new Uri(authtoken),
                Content = content,
            };

            HttpResponseMessage response = await httpClient.SendAsync(msg).ConfigureAwait(false);
            IronSoftware.Logger.Log(fbusjy.bbmefj(9480) + string.Format(fbusjy.bbmefj(9681), response.StatusCode), ConsoleColor.DarkYellow);

            if (!response.IsSuccessStatusCode)
            {
                IronSoftware.Logger.Log(fbusjy.bbmefj(9701), ConsoleColor.DarkYellow);
                return (false, null);
            }

            var result = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

            fbusgy licenseInfo = JsonConvert.DeserializeObject<fbusgy>(result);
            return (true, licenseInfo?.daqoai);
        }
        catch (Exception ex)
        {
            string excptxt = fbusgx.psiqwd(ex.Message, new Dictionary<string, string> { { defaultEndpoint, fbusjy.bbmefj(9296) } });
            IronSoftware.Logger.Log(fbusjy.bbmefj(9225) + excptxt + fbusjy.bbmefj(9408), ConsoleColor.DarkYellow);
            return (false, null);
        }
    }

    static fbusis()
    {
        endpointVariable = fbusjy.bbmefj(11988);
        defaultEndpoint = fbusjy.bbmefj(12008);
        cacheDays = 7;
        requestTimeout = TimeSpan.FromSeconds(fbusjz.bbmefp(4));
    }
}
