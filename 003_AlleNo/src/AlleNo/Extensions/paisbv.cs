/*
 * Validates a license key for a product by first checking a license record kept in static state
 * and, when that does not settle it, querying a server over HTTP GET; the outcome is then written
 * back into that record. qwahad drives the flow: early exits through paisci and paisck, a
 * comparison of the cached record against the built request, a blocking call to qwahaf, and checks
 * on response flags that throw LicensingException. StoreLicense replaces cachedLicense and calls
 * fwobyg on it, and NextOfflineCount carries a count across unvalidated stores. All methods share
 * cachedLicense and strictValidation.
 */
#nullable enable
namespace AlleNo.Extensions;

internal static class paisbv
{
    private const int Revision = 3;

    private static readonly string ServerUrlVariable;

    private static readonly string DefaultServerUrl;

    private static readonly string UnknownName;

    private static readonly string UnlicensedNotice;

    /// <summary>
    /// Shared by every call in the process. qwahad loads it through paisdk&lt;paisbu&gt;.fwobye
    /// only while it is null, and StoreLicense replaces it.
    /// </summary>
    private static paisbu? cachedLicense;

    /// <summary>
    /// qwahad sets this on each call that passes the first check, and BuildOfflineMessage reads it,
    /// so the message reflects the most recent call.
    /// </summary>
    private static bool strictValidation;

    internal static bool qwahad(string? licenseKey, paisdp product)
    {
        string? notice = null;
        if (paisci.tndcgg(licenseKey))
        {
            return paisfm.wxhjtb(1) != 0;
        }
        // This is set before the early return below, so a call that exits early still leaves this
        // value for later calls to read.
        strictValidation = paisci.tndcgf(licenseKey);
        var flag = paisci.tndcgh(licenseKey);
        // When both paisck.qejvvi() and strictValidation are false, the method returns here and
        // touches neither the cache nor the network.
        if ((!paisck.qejvvi() ? 0 : 1) == 0)
        {
            if ((!strictValidation ? 0 : 1) == 0)
            {
                return paisfm.wxhjtb(1) != 0;
            }
        }
        cachedLicense ??= paisdk<paisbu>.fwobye(product.tgdgmm, "");
        // entry can be null, and then the request is built with a null dxqkhg.
        var entry = paiseh.mogetf(product.tgdgmm ?? "", paisdh.jfhwvz(licenseKey ?? "", product));
        var request = paiscu.datjhw<paisbu>(licenseKey, entry?.dxqkhg);
        // On a cache hit, a valid record is enough when flag is false. When flag is true, the
        // record must also pass IsCacheCurrent, and otherwise the code logs and falls through to
        // the server.
        if (IsCachedLicenseValid(request, product))
        {
            if (!flag || IsCacheCurrent())
            {
                return paisfm.wxhjtb(1) != 0;
            }
            IronSoftware.Logger.Log(paisfl.wxhjsy(17290) + product.tgdgmm + paisfl.wxhjsy(17174), (System.ConsoleColor)paisfm.wxhjtb(4));
        }
        IronSoftware.Logger.Log(paisfl.wxhjsy(17178) + product.tgdgmm + paisfl.wxhjsy(17174), (System.ConsoleColor)paisfm.wxhjtb(4));
        // .Result blocks until the async call finishes. qwahaf catches its own exceptions and
        // returns null, so null covers both network failures and unparsable replies.
        var response = qwahaf(request).Result;
        // With no reply, strict mode throws at once. With flag set, reaching the offline limit
        // throws. Otherwise the key is stored as unvalidated, which lets NextOfflineCount advance
        // the stored count.
        if (response == null)
        {
            if (strictValidation)
            {
                throw new IronSoftware.Exceptions.LicensingException(BuildOfflineMessage(product));
            }
            if (flag)
            {
                if ((!OfflineLimitReached(paisfm.wxhjtb(6)) ? 0 : 1) != 0)
                {
                    throw new IronSoftware.Exceptions.LicensingException(paiscc.dwerhu(product, null));
                }
            }
            if (paisci.tndcgi(licenseKey))
            {
                var productName = product.tgdgms;
                notice = UnlicensedNotice;
                System.Console.ForegroundColor = (System.ConsoleColor)paisfm.wxhjtb(53);
                System.Console.WriteLine(paiscc.dwerhx(productName, notice));
                System.Console.ResetColor();
            }
            StoreLicense(licenseKey, product, request, paisfm.wxhjtb(0) != 0);
            return paisfm.wxhjtb(1) != 0;
        }
        // A null sasbpj skips this check, and only an explicit false value throws.
        if (response.sasbpj.HasValue)
        {
            if ((!response.sasbpj.Value ? 0 : 1) == 0)
            {
                var message = paiscc.dwerhs(product, response.sasbpi);
                throw new IronSoftware.Exceptions.LicensingException(message);
            }
        }
        // Strict mode also needs sasbph to be exactly true, so a null value throws as well.
        if (strictValidation)
        {
            if (response.sasbph != true)
            {
                var message = paiscc.dwerhs(product, response.sasbpi);
                throw new IronSoftware.Exceptions.LicensingException(message);
            }
        }
        if (response.sasbpl)
        {
            var message = paiscc.dwerht(product, response.sasbpi);
            throw new IronSoftware.Exceptions.LicensingException(message);
        }
        // The sasbpm check applies only when flag is set, and the licensee name falls back to
        // UnknownName when sasbpn or its dfawsp is null.
        if (flag)
        {
            if (response.sasbpm)
            {
                var productName = product.tgdgmm;
                var licensee = response.sasbpn?.dfawsp ?? UnknownName;
                var message = paiscc.dwerhv(productName, licensee, response.sasbpi);
                throw new IronSoftware.Exceptions.LicensingException(message);
            }
        }
        StoreLicense(licenseKey, product, request, paisfm.wxhjtb(1) != 0);
        return paisfm.wxhjtb(1) != 0;
    }

    private static string BuildOfflineMessage(paisdp product)
    {
        // Only some slots of the array are filled, and string.Concat turns null elements into
        // empty strings, so unfilled slots add nothing to the message.
        var parts = new string?[paisfm.wxhjtb(12)];
        parts[paisfm.wxhjtb(0)] = paisfl.wxhjsy(16616);
        parts[paisfm.wxhjtb(1)] = (!strictValidation ? 0 : 1) != 0 ? paisfl.wxhjsy(16402) : paisfl.wxhjsy(16384);
        parts[paisfm.wxhjtb(5)] = paisfl.wxhjsy(16415);
        parts[paisfm.wxhjtb(6)] = product.tgdgmm;
        parts[paisfm.wxhjtb(7)] = paisfl.wxhjsy(16429);
        parts[paisfm.wxhjtb(8)] = product.tgdgmq ?? UnknownName;
        parts[paisfm.wxhjtb(4)] = paisfl.wxhjsy(16883);
        return string.Concat(parts);
    }

    internal static async System.Threading.Tasks.Task<paiscn?> qwahaf(paiscu request)
    {
        try
        {
            // A new client is created and disposed on each call, with its timeout taken from
            // paisfm.wxhjte(4).
            using var httpClient = new System.Net.Http.HttpClient();
            httpClient.Timeout = System.TimeSpan.FromSeconds(paisfm.wxhjte(4));
            // The environment variable, when set, replaces DefaultServerUrl as the base address.
            var text = System.Environment.GetEnvironmentVariable(ServerUrlVariable) ?? DefaultServerUrl;
            // The final URI is the base text, then qejvvt's output for that text, then the
            // request's own query from datjhy.
            var query = paisck.qejvvt(text) + request.datjhy();
            var httpRequestMessage = new System.Net.Http.HttpRequestMessage
            {
                Method = System.Net.Http.HttpMethod.Get,
                RequestUri = new System.Uri(text + query)
            };
            var httpResponseMessage = await httpClient.SendAsync(httpRequestMessage).ConfigureAwait(paisfm.wxhjtb(0) != 0);
            IronSoftware.Logger.Log(paisfl.wxhjsy(17456) + string.Format(paisfl.wxhjsy(17507), httpResponseMessage.StatusCode), (System.ConsoleColor)paisfm.wxhjtb(4));
            var content = paisck.qejvvr(await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(paisfm.wxhjtb(0) != 0));
            // lxcavu may return null. That case is logged and the null is still returned, so the
            // caller treats it like a failed request.
            var result = paiscn.lxcavu(content);
            if ((result == null ? 0 : 1) == 0)
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(17528), (System.ConsoleColor)paisfm.wxhjtb(4));
            }
            return result;
        }
        catch (System.Exception ex)
        {
            // qejvvs receives a dictionary keyed by DefaultServerUrl and is applied to the
            // exception text before logging.
            var message = paisck.qejvvs(ex.Message, new System.Collections.Generic.Dictionary<string, string> { { DefaultServerUrl, paisfl.wxhjsy(17841) } });
            IronSoftware.Logger.Log(paisfl.wxhjsy(17881) + message + paisfl.wxhjsy(17690), (System.ConsoleColor)paisfm.wxhjtb(4));
        }
        return null;
    }

    private static void StoreLicense(string? licenseKey, paisdp product, paiscu request, bool validated)
    {
        var parts = new string?[paisfm.wxhjtb(12)];
        parts[paisfm.wxhjtb(0)] = paisfl.wxhjsy(16651);
        parts[paisfm.wxhjtb(1)] = (!validated ? 0 : 1) != 0 ? paisfl.wxhjsy(16684) : paisfl.wxhjsy(16671);
        parts[paisfm.wxhjtb(5)] = paisfl.wxhjsy(16694);
        parts[paisfm.wxhjtb(6)] = (!validated ? 0 : 1) != 0 ? paisfl.wxhjsy(16731) : paisfl.wxhjsy(16725);
        parts[paisfm.wxhjtb(7)] = paisfl.wxhjsy(16734);
        parts[paisfm.wxhjtb(8)] = product.tgdgmm;
        parts[paisfm.wxhjtb(4)] = paisfl.wxhjsy(16751);
        IronSoftware.Logger.Log(string.Concat(parts), (System.ConsoleColor)paisfm.wxhjtb(4));
        // The lifetime comes from paisci.tndcgl when tndcgf accepts the key, and from
        // paisfm.wxhjtb(1) otherwise. It is then scaled by paisfm.wxhjtb(656) to get the number of
        // days added to the current UTC time.
        var days = (!paisci.tndcgf(licenseKey) ? 0 : 1) != 0 ? paisci.tndcgl(licenseKey) : paisfm.wxhjtb(1);
        var now = System.DateTime.UtcNow;
        var expiry = now.AddDays((double)(days * paisfm.wxhjtb(656)));
        // The three request fields are copied into the record so that IsCachedLicenseValid can
        // compare them with the next request.
        cachedLicense = new paisbu(licenseKey, validated, product.tgdgmm, expiry, NextOfflineCount(validated))
        {
            flndph = request.ghjlpo,
            flndpi = request.ghjlpp,
            flndpj = request.ghjlpq
        };
        cachedLicense.fwobyg();
    }

    /// <summary>
    /// The checks run in a fixed order, and the first failure logs its own message and returns the
    /// false-side value. The record fails when it is missing, when oqnmnc is false, when the
    /// product, key or any of the three copied fields differs from the request, when flndpm is
    /// true, or when dffyyk is true.
    /// </summary>
    private static bool IsCachedLicenseValid(paiscu request, paisdp product)
    {
        if ((cachedLicense == null ? 0 : 1) == 0)
        {
            return paisfm.wxhjtb(0) != 0;
        }
        if ((!cachedLicense!.oqnmnc ? 0 : 1) == 0)
        {
            IronSoftware.Logger.Log(paisfl.wxhjsy(18075), (System.ConsoleColor)paisfm.wxhjtb(4));
            return paisfm.wxhjtb(0) != 0;
        }
        if (cachedLicense!.dffyyd != product.tgdgmm)
        {
            IronSoftware.Logger.Log(paisfl.wxhjsy(18092), (System.ConsoleColor)paisfm.wxhjtb(4));
            return paisfm.wxhjtb(0) != 0;
        }
        if (cachedLicense!.dffyyc != request.vtaygn)
        {
            IronSoftware.Logger.Log(paisfl.wxhjsy(18130), (System.ConsoleColor)paisfm.wxhjtb(4));
            return paisfm.wxhjtb(0) != 0;
        }
        if (cachedLicense!.flndph != request.ghjlpo)
        {
            IronSoftware.Logger.Log(paisfl.wxhjsy(18167), (System.ConsoleColor)paisfm.wxhjtb(4));
            return paisfm.wxhjtb(0) != 0;
        }
        if (cachedLicense!.flndpi != request.ghjlpp)
        {
            IronSoftware.Logger.Log(paisfl.wxhjsy(17949), (System.ConsoleColor)paisfm.wxhjtb(4));
            return paisfm.wxhjtb(0) != 0;
        }
        if (cachedLicense!.flndpj != request.ghjlpq)
        {
            IronSoftware.Logger.Log(paisfl.wxhjsy(18004), (System.ConsoleColor)paisfm.wxhjtb(4));
            return paisfm.wxhjtb(0) != 0;
        }
        if ((cachedLicense!.flndpm ? 0 : 1) == 0)
        {
            IronSoftware.Logger.Log(paisfl.wxhjsy(18038) + string.Format(paisfl.wxhjsy(18320), cachedLicense!.dffyyf), (System.ConsoleColor)paisfm.wxhjtb(4));
            return paisfm.wxhjtb(0) != 0;
        }
        if ((cachedLicense!.dffyyk ? 0 : 1) == 0)
        {
            IronSoftware.Logger.Log(paisfl.wxhjsy(18343) + string.Format(paisfl.wxhjsy(18369), cachedLicense!.dffyye), (System.ConsoleColor)paisfm.wxhjtb(4));
            return paisfm.wxhjtb(0) != 0;
        }
        IronSoftware.Logger.Log(paisfl.wxhjsy(18410) + string.Format(paisfl.wxhjsy(18369), cachedLicense!.dffyye), (System.ConsoleColor)paisfm.wxhjtb(4));
        return paisfm.wxhjtb(1) != 0;
    }

    /// <summary>
    /// The record counts as current only when its flndpg equals paisbu.insigq. Without a record,
    /// the method returns the false-side value.
    /// </summary>
    private static bool IsCacheCurrent()
    {
        if (cachedLicense != null)
        {
            return cachedLicense!.flndpg == paisbu.insigq;
        }
        return paisfm.wxhjtb(0) != 0;
    }

    /// <summary>
    /// A validated store gives a null count. An unvalidated one adds paisfm.wxhjtb(1) to the
    /// previous record's count, treating a missing record or count as zero.
    /// </summary>
    private static int? NextOfflineCount(bool validated)
    {
        if ((validated ? 0 : 1) == 0)
        {
            return default;
        }
        return cachedLicense != null ? cachedLicense!.flndpk.GetValueOrDefault() + paisfm.wxhjtb(1) : paisfm.wxhjtb(1);
    }

    /// <summary>
    /// The result of the comparison count &lt; limit is encoded as 1 or 0 and compared with
    /// paisfm.wxhjtb(0). When there is no record or no count, the method returns paisfm.wxhjtb(0)
    /// != 0.
    /// </summary>
    private static bool OfflineLimitReached(int limit)
    {
        if (cachedLicense != null && cachedLicense!.flndpk.HasValue)
        {
            return (cachedLicense!.flndpk!.Value < limit ? 1 : 0) == paisfm.wxhjtb(0);
        }
        return paisfm.wxhjtb(0) != 0;
    }

    /// <summary>
    /// Runs before any member is first used, so the readonly strings are set before qwahaf reads
    /// ServerUrlVariable and DefaultServerUrl.
    /// </summary>
    static paisbv()
    {
        ServerUrlVariable = paisfl.wxhjsy(18212);
        strictValidation = paisfm.wxhjtb(0) != 0;
        UnknownName = paisfl.wxhjsy(18263);
        DefaultServerUrl = paisfl.wxhjsy(17546);
        UnlicensedNotice = paisfl.wxhjsy(17628);
    }
}
