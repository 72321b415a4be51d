/*
 * Decides whether a license key may be used for a product, using a record kept in a static field
 * and persisted between runs as a cache, and an HTTP lookup when that cache can't settle it.
 * adsalb classifies the key through imdkdu, loads the stored record once, builds a request, and
 * returns without network access when the cached record matches the request. Otherwise it calls
 * adsald, which turns any failure into null. A null reply, depending on the key's online and
 * strict flags, either throws or saves an unconfirmed record whose counter grows per call. A
 * server reply is tested flag by flag before being saved as confirmed. imdkdi answers per-product
 * questions from dictionaries that callers must assign first.
 */
using IronSoftware;
using IronSoftware.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Every member is static, so cachedRecord and requiresOnline are shared by all calls in the
    /// process.
    /// </summary>
    internal static class imdkdh
    {
        private const int MaxUnconfirmedChecks = 3;
        /// <summary>
        /// Read-only strings filled by the static constructor from the imdkgv string table before
        /// any member runs.
        /// </summary>
        private static readonly string EndpointVariableName;
        private static readonly string DefaultEndpoint;
        private static readonly string FallbackText;
        /// <summary>
        /// Loaded lazily by adsalb and replaced by SaveRecord. IsCachedRecordValid,
        /// NextUnconfirmedCount and HasReachedLimit read it, so saving changes what the next call
        /// sees.
        /// </summary>
        private static imdkdg cachedRecord;
        /// <summary>
        /// Overwritten by each adsalb call that gets past the first early exit, and read later by
        /// BuildUnreachableMessage, so that message reflects the key checked last.
        /// </summary>
        private static bool requiresOnline;
        /// <summary>
        /// Returns only when the key passes; every rejection is a LicensingException. The steps
        /// are: early exits from key classification, cache comparison, network lookup, then checks
        /// on the reply.
        /// </summary>
        internal static bool adsalb(
          string licenseKey,
          imdkez product)
        {
            int skipCheck;
            // When imdkdu.cvejeq accepts the key, skipCheck is 0 and the method returns at once,
            // before any cache or network work.
            if (imdkdu.cvejeq(licenseKey))
            {
                skipCheck = 0;
            }
            else
            {
                skipCheck = 1;
            }
            if (skipCheck == 0)
            {
                return imdkgw.cmwfsg(1) != 0;
            }
            // Stored in the static field before anything else so that the later message builder
            // and the online checks below see this key's flag.
            imdkdh.requiresOnline = imdkdu.cvejep(licenseKey);
            bool strictMode = imdkdu.cvejer(licenseKey);
            // When imdkdw.ncuqar is false and the key does not require online checks, the method
            // returns without touching the cache.
            if ((!imdkdw.ncuqar() ? 0 : 1) == 0)
            {
                if ((!imdkdh.requiresOnline ? 0 : 1) == 0)
                    return imdkgw.cmwfsg(1) != 0;
            }
            // Loaded from storage only while the field is null; after the first load or a
            // SaveRecord the in-memory record is reused.
            if ((imdkdh.cachedRecord == null ? 0 : 1) == 0)
                imdkdh.cachedRecord = imdkeu<imdkdg>.saioos(product.viqwwv, "");
            // A null product name or key is replaced by an empty string before the stored-record
            // lookup, so that lookup never receives null.
            string productName = product.viqwwv;
            if ((productName == null ? 0 : 1) == 0)
                productName = "";
            string str = licenseKey;
            if ((str == null ? 0 : 1) == 0)
                str = "";
            imdkfr stored = imdkfr.eejgbj(productName, imdker.dwtioy(str, product));
            // The request carries the key plus the previously stored record, or null when none was
            // found.
            imdkeg request = imdkeg.abirrm<imdkdg>(licenseKey, (stored == null ? 0 : 1) != 0 ? stored.hqdacy : (imdkdg)null);
            int cacheCheck;
            if (imdkdh.IsCachedRecordValid(request, product))
            {
                cacheCheck = 0;
            }
            else
            {
                cacheCheck = 1;
            }
            // A matching cache ends the call here for non-strict keys. Strict keys also need
            // IsCachedRecordCurrent; if that fails they log and fall through to the network.
            if (cacheCheck == 0)
            {
                int strictCheck;
                if (strictMode)
                {
                    strictCheck = 0;
                }
                else
                {
                    strictCheck = 1;
                }
                if (strictCheck != 0 || imdkdh.IsCachedRecordCurrent())
                {
                    return imdkgw.cmwfsg(1) != 0;
                }
                Logger.Log(imdkgv.cmwfsd(9218) + (object)product.viqwwv + imdkgv.cmwfsd(9568), ConsoleColor.DarkYellow);
            }
            Logger.Log(imdkgv.cmwfsd(8864) + (object)product.viqwwv + imdkgv.cmwfsd(9568), ConsoleColor.DarkYellow);
            // Blocks on the async call with .Result. adsald catches its own exceptions and returns
            // null, so null here means no usable reply.
            imdkdz response = imdkdh.adsald(request).Result;
            if ((response == null ? 0 : 1) == 0)
            {
                int onlineCheck;
                if (imdkdh.requiresOnline)
                {
                    onlineCheck = 0;
                }
                else
                {
                    onlineCheck = 1;
                }
                // Keys that require online checks can't pass without a reply and get the
                // unreachable message.
                if (onlineCheck == 0)
                    throw new LicensingException(imdkdh.BuildUnreachableMessage(product));
                int strictCheck;
                if (strictMode)
                {
                    strictCheck = 0;
                }
                else
                {
                    strictCheck = 1;
                }
                // Only strict keys are capped: once the stored unconfirmed counter reaches the
                // limit passed to HasReachedLimit, the call throws instead of saving again.
                if (strictCheck == 0)
                {
                    int limitCheck;
                    if (imdkdh.HasReachedLimit(imdkgw.cmwfsg(6)))
                    {
                        limitCheck = 0;
                    }
                    else
                    {
                        limitCheck = 1;
                    }
                    if (limitCheck == 0)
                        throw new LicensingException(imdkdo.jspjwb(product, (string)null));
                }
                // Saves an unconfirmed record, which raises the stored counter through
                // NextUnconfirmedCount, and lets the call succeed.
                imdkdh.SaveRecord(licenseKey, product, request, imdkgw.cmwfsg(0) != 0);
                return imdkgw.cmwfsg(1) != 0;
            }
            int validCheck;
            // meegyr is only enforced when the reply includes it; a present false value rejects
            // the key.
            if (response.meegyr.HasValue)
            {
                validCheck = 0;
            }
            else
            {
                validCheck = 1;
            }
            if (validCheck == 0)
            {
                if ((!response.meegyr.Value ? 0 : 1) == 0)
                    throw new LicensingException(imdkdo.jspjvz(product, response.meegyq));
            }
            int onlineRequired;
            if (imdkdh.requiresOnline)
            {
                onlineRequired = 0;
            }
            else
            {
                onlineRequired = 1;
            }
            // For online-required keys, meegyp must be present and true; a missing value is
            // treated the same as false.
            if (onlineRequired == 0)
            {
                int confirmedCheck;
                if (response.meegyp.HasValue)
                {
                    confirmedCheck = 0;
                }
                else
                {
                    confirmedCheck = 1;
                }
                if (confirmedCheck != 0 || (!response.meegyp.Value ? 0 : 1) == 0)
                    throw new LicensingException(imdkdo.jspjvz(product, response.meegyq));
            }
            // A true meegyt rejects the key regardless of mode.
            if ((response.meegyt ? 0 : 1) == 0)
                throw new LicensingException(imdkdo.jspjwa(product, response.meegyq));
            int strictFinal;
            if (strictMode)
            {
                strictFinal = 0;
            }
            else
            {
                strictFinal = 1;
            }
            // In strict mode a true meegyu rejects the key. The message uses the reply's detail
            // text, or FallbackText when the details object or its text is null.
            if (strictFinal == 0)
            {
                int limitExceeded;
                if (response.meegyu)
                {
                    limitExceeded = 0;
                }
                else
                {
                    limitExceeded = 1;
                }
                if (limitExceeded == 0)
                {
                    string name = product.viqwwv;
                    imdkem details = response.meegyv;
                    string huqvcf;
                    if ((details == null ? 0 : 1) == 0)
                    {
                        huqvcf = (string)null;
                    }
                    else
                    {
                        huqvcf = details.huqvcf;
                    }
                    if ((huqvcf == null ? 0 : 1) == 0)
                        huqvcf = imdkdh.FallbackText;
                    string message = imdkdo.jspjwc(name, huqvcf, response.meegyq);
                    throw new LicensingException(message);
                }
            }
            // Every check passed, so a confirmed record is saved; this also clears the unconfirmed
            // counter, because NextUnconfirmedCount returns null for confirmed saves.
            imdkdh.SaveRecord(licenseKey, product, request, imdkgw.cmwfsg(1) != 0);
            return imdkgw.cmwfsg(1) != 0;
        }

        /// <summary>
        /// Builds the text by filling some slots of a fixed-size array and concatenating it. Slots
        /// left unset are null and string.Concat treats them as empty. The second slot depends on
        /// requiresOnline, and the contact slot falls back to FallbackText when viqwwz is null.
        /// </summary>
        private static string BuildUnreachableMessage(imdkez product)
        {
            string[] strArray = new string[imdkgw.cmwfsg(30)];
            strArray[imdkgw.cmwfsg(0)] = imdkgv.cmwfsd(8711);
            strArray[imdkgw.cmwfsg(1)] = (!imdkdh.requiresOnline ? 0 : 1) != 0 ? imdkgv.cmwfsd(9208) : imdkgv.cmwfsd(8714);
            strArray[imdkgw.cmwfsg(5)] = imdkgv.cmwfsd(9195);
            strArray[imdkgw.cmwfsg(6)] = product.viqwwv;
            strArray[imdkgw.cmwfsg(7)] = imdkgv.cmwfsd(9175);
            string[] strArray1 = strArray;
            int index = imdkgw.cmwfsg(8);
            string contact = product.viqwwz;
            if ((contact == null ? 0 : 1) == 0)
                contact = imdkdh.FallbackText;
            strArray1[index] = contact;
            strArray[imdkgw.cmwfsg(4)] = imdkgv.cmwfsd(8985);
            return string.Concat(strArray);
        }

        /// <summary>
        /// Sends one GET per call with a fresh HttpClient that is disposed afterwards. The URL is
        /// the endpoint, then imdkdw.ncuqbc of that endpoint, then request.abirro().
        /// </summary>
        internal static async Task<imdkdz> adsald(
          imdkeg request)
        {
            try
            {
                using (HttpClient httpC = new HttpClient())
                {
                    httpC.Timeout = TimeSpan.FromSeconds((double)imdkgw.cmwfsj(4));
                    // A value in the environment variable named by EndpointVariableName takes
                    // precedence over DefaultEndpoint.
                    string endpoint = Environment.GetEnvironmentVariable(imdkdh.EndpointVariableName);
                    if ((endpoint == null ? 0 : 1) == 0)
                        endpoint = imdkdh.DefaultEndpoint;
                    string str1 = endpoint;
                    string str2 = imdkdw.ncuqbc(str1) + (object)request.abirro();
                    HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Get, str1 + str2);
                    HttpResponseMessage msgResp = await httpC.SendAsync(requestMessage).ConfigureAwait(imdkgw.cmwfsg(0) != 0);
                    // The status code is logged only. The body is read and parsed whatever the
                    // status is.
                    Logger.Log(imdkgv.cmwfsd(24378) + string.Format(imdkgv.cmwfsd(24335), (object)msgResp.StatusCode), ConsoleColor.DarkYellow);
                    string str3 = await msgResp.Content.ReadAsStringAsync().ConfigureAwait(imdkgw.cmwfsg(0) != 0);
                    // The raw body passes through imdkdw.ncuqba before parsing; a null parse
                    // result is logged and returned as null.
                    string decoded = imdkdw.ncuqba(str3);
                    Logger.Log(imdkgv.cmwfsd(23778) + (object)decoded + imdkgv.cmwfsd(23750), ConsoleColor.DarkYellow);
                    imdkdz response = imdkdz.suumsw(decoded);
                    if ((response == null ? 0 : 1) == 0)
                        Logger.Log(imdkgv.cmwfsd(23756), ConsoleColor.DarkYellow);
                    return response;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a timeout, ends up here. Its message goes through
                // imdkdw.ncuqbb, with a map keyed by DefaultEndpoint, before it is logged, and the
                // method then returns null.
                string str = imdkdw.ncuqbb(ex.Message, new Dictionary<string, string>()
        {
          {
            imdkdh.DefaultEndpoint,
            imdkgv.cmwfsd(23667)
          }
        });
                Logger.Log(imdkgv.cmwfsd(23660) + str + imdkgv.cmwfsd(23750), ConsoleColor.DarkYellow);
            }
            return (imdkdz)null;
        }

        /// <summary>
        /// Logs the outcome, computes an expiry, replaces cachedRecord and persists it with saioou.
        /// </summary>
        private static void SaveRecord(
          string licenseKey,
          imdkez product,
          imdkeg request,
          bool confirmed)
        {
            string[] strArray = new string[imdkgw.cmwfsg(30)];
            strArray[imdkgw.cmwfsg(0)] = imdkgv.cmwfsd(8990);
            strArray[imdkgw.cmwfsg(1)] = (!confirmed ? 0 : 1) != 0 ? imdkgv.cmwfsd(8386) : imdkgv.cmwfsd(8446);
            strArray[imdkgw.cmwfsg(5)] = imdkgv.cmwfsd(8392);
            strArray[imdkgw.cmwfsg(6)] = (!confirmed ? 0 : 1) != 0 ? imdkgv.cmwfsd(8338) : imdkgv.cmwfsd(8378);
            strArray[imdkgw.cmwfsg(7)] = imdkgv.cmwfsd(8306);
            strArray[imdkgw.cmwfsg(8)] = product.viqwwv;
            strArray[imdkgw.cmwfsg(4)] = imdkgv.cmwfsd(8280);
            Logger.Log(string.Concat(strArray), ConsoleColor.DarkYellow);
            // Online-required keys take their period count from imdkdu.cvejeu; other keys use
            // imdkgw.cmwfsg(1).
            int periods = (!imdkdu.cvejep(licenseKey) ? 0 : 1) != 0 ? imdkdu.cvejeu(licenseKey) : imdkgw.cmwfsg(1);
            DateTime now = DateTime.UtcNow;
            // The expiry is UTC now plus the period count multiplied by imdkgw.cmwfsg(653) days.
            DateTime expires = now.AddDays((double)(periods * imdkgw.cmwfsg(653)));
            // The three request fields are copied into the record so that IsCachedRecordValid can
            // compare them with the next request.
            imdkdh.cachedRecord = new imdkdg(licenseKey, confirmed, product.viqwwv, expires, imdkdh.NextUnconfirmedCount(confirmed)) { cinuko = request.rbsqbr, cinukp = request.rbsqbs, cinukq = request.rbsqbt };
            imdkdh.cachedRecord.saioou();
        }

        /// <summary>
        /// Checks run in order and the first failure logs its reason and rejects. The record must
        /// exist and have xnopaq set, and its product name must match. Its fbxwdy must equal the
        /// request's ynjcdr, and cinuko, cinukp and cinukq must equal the request's three fields.
        /// Finally hqdadb and fbxweg must both be false.
        /// </summary>
        private static bool IsCachedRecordValid(
          imdkeg request,
          imdkez product)
        {
            if ((imdkdh.cachedRecord == null ? 0 : 1) == 0)
                return imdkgw.cmwfsg(0) != 0;
            if ((!imdkdh.cachedRecord.xnopaq ? 0 : 1) == 0)
            {
                Logger.Log(imdkgv.cmwfsd(8241), ConsoleColor.DarkYellow);
                return imdkgw.cmwfsg(0) != 0;
            }
            if (imdkdh.cachedRecord.fbxwdz != product.viqwwv)
            {
                Logger.Log(imdkgv.cmwfsd(8237), ConsoleColor.DarkYellow);
                return imdkgw.cmwfsg(0) != 0;
            }
            if (imdkdh.cachedRecord.fbxwdy != request.ynjcdr)
            {
                Logger.Log(imdkgv.cmwfsd(8644), ConsoleColor.DarkYellow);
                return imdkgw.cmwfsg(0) != 0;
            }
            if (imdkdh.cachedRecord.cinuko != request.rbsqbr)
            {
                Logger.Log(imdkgv.cmwfsd(8606), ConsoleColor.DarkYellow);
                return imdkgw.cmwfsg(0) != 0;
            }
            if (imdkdh.cachedRecord.cinukp != request.rbsqbs)
            {
                Logger.Log(imdkgv.cmwfsd(8544), ConsoleColor.DarkYellow);
                return imdkgw.cmwfsg(0) != 0;
            }
            if (imdkdh.cachedRecord.cinukq != request.rbsqbt)
            {
                Logger.Log(imdkgv.cmwfsd(8524), ConsoleColor.DarkYellow);
                return imdkgw.cmwfsg(0) != 0;
            }
            if ((imdkdh.cachedRecord.hqdadb ? 0 : 1) == 0)
            {
                Logger.Log(imdkgv.cmwfsd(8466) + string.Format(imdkgv.cmwfsd(8456), (object)imdkdh.cachedRecord.fbxweb), ConsoleColor.DarkYellow);
                return imdkgw.cmwfsg(0) != 0;
            }
            if ((imdkdh.cachedRecord.fbxweg ? 0 : 1) == 0)
            {
                Logger.Log(imdkgv.cmwfsd(24295) + string.Format(imdkgv.cmwfsd(24232), (object)imdkdh.cachedRecord.fbxwea), ConsoleColor.DarkYellow);
                return imdkgw.cmwfsg(0) != 0;
            }
            Logger.Log(imdkgv.cmwfsd(24204) + string.Format(imdkgv.cmwfsd(24232), (object)imdkdh.cachedRecord.fbxwea), ConsoleColor.DarkYellow);
            return imdkgw.cmwfsg(1) != 0;
        }

        /// <summary>
        /// Reports false when no record is loaded. Otherwise it compares the record's cinukn with
        /// imdkdg.tkegol.
        /// </summary>
        private static bool IsCachedRecordCurrent()
        {
            int recordCheck;
            if (imdkdh.cachedRecord != null)
            {
                recordCheck = 0;
            }
            else
            {
                recordCheck = 1;
            }
            if (recordCheck == 0)
                return imdkdh.cachedRecord.cinukn == imdkdg.tkegol;
            return imdkgw.cmwfsg(0) != 0;
        }

        /// <summary>
        /// Confirmed saves return an empty int?, which clears the counter. Unconfirmed saves return
        /// the previous counter plus imdkgw.cmwfsg(1), with a missing counter read as 0. With no
        /// record at all the result is imdkgw.cmwfsg(1) itself.
        /// </summary>
        private static int? NextUnconfirmedCount(bool confirmed)
        {
            int confirmedCheck;
            if (confirmed)
            {
                confirmedCheck = 0;
            }
            else
            {
                confirmedCheck = 1;
            }
            if (confirmedCheck == 0)
                return new int?();
            int recordCheck;
            if (imdkdh.cachedRecord != null)
            {
                recordCheck = 0;
            }
            else
            {
                recordCheck = 1;
            }
            int count;
            if (recordCheck == 0)
            {
                int? nullable = imdkdh.cachedRecord.cinukr;
                count = nullable.GetValueOrDefault() + imdkgw.cmwfsg(1);
            }
            else
            {
                count = imdkgw.cmwfsg(1);
            }
            return new int?(count);
        }

        /// <summary>
        /// With no record or no stored counter the result comes from imdkgw.cmwfsg(0) alone.
        /// Otherwise the result of counter &lt; limit is compared with that same value.
        /// </summary>
        private static bool HasReachedLimit(int limit)
        {
            int recordCheck;
            if (imdkdh.cachedRecord != null)
            {
                recordCheck = 0;
            }
            else
            {
                recordCheck = 1;
            }
            if (recordCheck == 0)
            {
                int countCheck;
                if (imdkdh.cachedRecord.cinukr.HasValue)
                {
                    countCheck = 0;
                }
                else
                {
                    countCheck = 1;
                }
                if (countCheck == 0)
                {
                    return (imdkdh.cachedRecord.cinukr.Value < limit ? 1 : 0) == imdkgw.cmwfsg(0);
                }
            }
            return imdkgw.cmwfsg(0) != 0;
        }

        /// <summary>
        /// Runs once, before the first use of the class, and sets every string field used as an
        /// endpoint or fallback.
        /// </summary>
        static imdkdh()
        {
            imdkdh.EndpointVariableName = imdkgv.cmwfsd(24082);
            imdkdh.DefaultEndpoint = imdkgv.cmwfsd(24550);
            imdkdh.FallbackText = imdkgv.cmwfsd(24459);
            imdkdh.requiresOnline = imdkgw.cmwfsg(0) != 0;
        }
    }
    /// <summary>
    /// Keeps three static per-product dictionaries keyed by a normalized product name. Nothing here
    /// creates them, so they must be assigned through the properties before tqnnuv or tqnnux run,
    /// or ContainsKey throws NullReferenceException.
    /// </summary>
    internal static class imdkdi
    {
        private static Dictionary<string, int[]> versionsByProduct;
        private static Dictionary<string, string> keysByProduct;
        private static Dictionary<string, bool> resultsByProduct;

        public static Dictionary<string, int[]> ufktmx
        {
            get
            {
                return imdkdi.versionsByProduct;
            }
            set
            {
                imdkdi.versionsByProduct = value;
            }
        }

        public static Dictionary<string, string> ufktmy
        {
            get
            {
                return imdkdi.keysByProduct;
            }
            set
            {
                imdkdi.keysByProduct = value;
            }
        }

        private static Dictionary<string, bool> Results
        {
            get
            {
                return imdkdi.resultsByProduct;
            }
            set
            {
                imdkdi.resultsByProduct = value;
            }
        }

        public static bool tqnnuv(imdkez product, out string message)
        {
            // The key is the product name upper-cased with the invariant culture, trimmed, and
            // with one substring replaced, so differently cased names reach the same entry.
            string key = product.viqwwv.ToUpperInvariant().Trim().Replace(imdkgv.cmwfsd(23812), imdkgv.cmwfsd(23259));
            // A product with no entry in ufktmx fails with a message naming the normalized key.
            if (!imdkdi.ufktmx.ContainsKey(key))
            {
                Logger.Log(imdkgv.cmwfsd(23257), ConsoleColor.DarkYellow);
                string detail = imdkgv.cmwfsd(23201) + key + imdkgv.cmwfsd(23183);
                message = imdkdo.jspjvz(product, detail);
                return imdkgw.cmwfsg(0) != 0;
            }
            // An entry in ufktmx is not enough; ufktmy must also hold the key.
            if (!imdkdi.ufktmy.ContainsKey(key))
            {
                string detail = imdkgv.cmwfsd(23181);
                message = imdkdo.jspjvz(product, detail);
                Logger.Log(message, ConsoleColor.DarkYellow);
                return imdkgw.cmwfsg(0) != 0;
            }
            // The message is null only on success, so callers can use it to tell the outcomes
            // apart.
            message = (string)null;
            return imdkgw.cmwfsg(1) != 0;
        }

        /// <summary>
        /// Rejects the key only when tqnnux flags the product and the parsed key has none of
        /// sfuruw, sfurut or sfuruy set.
        /// </summary>
        public static bool tqnnuw(string licenseKey, imdkez product, out string message)
        {
            imdkdu keyInfo = new imdkdu(licenseKey, product);
            if (imdkdi.tqnnux(product) && !keyInfo.sfuruw && !keyInfo.sfurut && !keyInfo.sfuruy)
            {
                string detail = imdkgv.cmwfsd(23105) + product.viqwwv + imdkgv.cmwfsd(23111);
                message = imdkdo.jspjvz(product, detail);
                return imdkgw.cmwfsg(0) != 0;
            }
            message = (string)null;
            return imdkgw.cmwfsg(1) != 0;
        }

        /// <summary>
        /// Reads the Results entry for the normalized name. A product with no entry gets the
        /// imdkgw.cmwfsg(0)-based default.
        /// </summary>
        public static bool tqnnux(imdkez product)
        {
            string key = product.viqwwv.ToUpperInvariant().Trim().Replace(imdkgv.cmwfsd(23064), imdkgv.cmwfsd(23549));
            if (imdkdi.Results.ContainsKey(key))
                return imdkdi.Results[key];
            return imdkgw.cmwfsg(0) != 0;
        }
    }
}
