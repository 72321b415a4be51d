/*
 * Decides whether a license key may be used for a product, by combining a locally stored signed
 * record with a remote license server. grtyps is the entry point: it lets some key kinds pass at
 * once, loads the stored record into signedBearing on first use, and accepts the key when
 * IsSignedLicenseValid approves that record. Otherwise it asks the server through grtypu, blocking
 * on the result, and then either throws a LicensingException or rewrites the record through
 * SaveLicense. All state is static, so the stored record and the isPhoenix flag are shared by
 * every call in the process.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    internal static class pmjctk
    {
        /// <summary>
        /// The limit passed to HasReachedRenewalLimit for limited keys, which sets how many offline
        /// renewals are allowed before the check throws.
        /// </summary>
        private const int TrailingDays = 3;

        /// <summary>
        /// Name of an environment variable whose value, when set, replaces apiUrl as the server
        /// base address in grtypu.
        /// </summary>
        private static readonly string azsVault;
        private static readonly string apiUrl;
        /// <summary>
        /// Fallback text used in messages when the product or the server reply leaves that value
        /// null.
        /// </summary>
        private static readonly string endPoint;
        private static readonly string Phoenix;

        /// <summary>
        /// Cached signed record: loaded lazily in grtyps, replaced by SaveLicense, and read by the
        /// validation and renewal helpers.
        /// </summary>
        private static pmjctj signedBearing;

        /// <summary>
        /// Set again on every grtyps call that gets past the first early return, and read later by
        /// BuildLicenseNotice.
        /// </summary>
        private static bool isPhoenix;

        /// <summary>
        /// Returns true or throws; it never returns false. Keys matching twjcdx or twjcdz pass with
        /// no other check.
        /// </summary>
        internal static bool grtyps(string licenseKey, pmjcve product)
        {
            if (pmjctx.twjcdx(licenseKey) || pmjctx.twjcdz(licenseKey))
                return true;

            isPhoenix = pmjctx.twjcdw(licenseKey);
            bool limited = pmjctx.twjcdy(licenseKey);

            // Unless gheres reports that a check is needed, only isPhoenix keys go on to be
            // validated.
            if (!pmjctz.gheres() && !isPhoenix)
                return true;

            if (signedBearing == null)
            {
                // Loaded only once; later calls reuse the record that SaveLicense may have
                // replaced.
                signedBearing = pmjcuz<pmjctj>.wmajvy(product.umvyye, "");
            }

            var checksum = product.umvyye ?? "";
            var combo = pmjcuw.gdiogz(licenseKey ?? "", product);
            var t = pmjcvw.menmau(checksum, combo);

            string codex2dataTablecsv = t != null ? t.intcgk : null;

            // The request carries the machine, package, version and solution values that
            // IsSignedLicenseValid compares with the stored record.
            pmjcuj licenseRequest = pmjcuj.stvgmt<pmjctj>(licenseKey, codex2dataTablecsv);

            if (IsSignedLicenseValid(licenseRequest, product))
            {
                // A valid record is enough unless the key is limited, in which case its kind must
                // also match wywugk; otherwise the code falls through to a server check.
                if (!limited || HasMatchingLicenseKind())
                    return true;

                IronSoftware.Logger.Log("Your Expired " + product.umvyye + " License Key will continue to work, but we recommend the latest version. To upgrade, please email support@vendor.example", ConsoleColor.DarkYellow);
            }

            IronSoftware.Logger.Log("" + product.umvyye + " License Key will continue to work, but we recommend the latest version. To upgrade, please email support@vendor.example", ConsoleColor.DarkYellow);

            // Blocks on the async call. grtypu returns null on any failure, including its
            // four-second timeout.
            var clicense = grtypu(licenseRequest).Result;

            // Server unreachable: isPhoenix keys fail at once, and limited keys fail once the
            // renewal count reaches TrailingDays. Example: with a stored count of 1, 1 < 3, so the
            // message announces renewal 2 and SaveLicense stores 2. Within the process, counts 1,
            // 2 and 3 are saved in turn, and the fourth failure throws because 3 >= 3.
            if (clicense == null)
            {
                if (isPhoenix)
                {
                    throw new IronSoftware.Exceptions.LicensingException(pmjctr.kulwpq(product, null));
                }

                if (limited && HasReachedRenewalLimit(TrailingDays))
                {
                    throw new IronSoftware.Exceptions.LicensingException(pmjctr.kulwpq(product, null));
                }

                if (limited && !HasReachedRenewalLimit(TrailingDays))
                {
                    int? renewals = signedBearing?.joarhd;
                    int nextRenewal = renewals.GetValueOrDefault() + 1;
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    Console.WriteLine(pmjctr.kulwpu(nextRenewal, TrailingDays));
                    Console.ResetColor();
                }
                else if (pmjctx.twjcdz(licenseKey))
                {
                    string productLink = product.umvyyk;
                    string note = Phoenix;
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    Console.WriteLine(pmjctr.kulwpt(productLink, note));
                    Console.ResetColor();
                }

                // Offline save: downloaded is false, so the record keeps the incremented renewal
                // count.
                SaveLicense(licenseKey, product, licenseRequest, false);

                return true;
            }

            // The checks run in order and the first match throws. Only a reply that passes all of
            // them is saved as downloaded, which resets the renewal count to null.
            if (clicense.hicjlk == false)
            {
                throw new IronSoftware.Exceptions.LicensingException(pmjctr.kulwpo(product, clicense.hicjlj));
            }

            if (isPhoenix && clicense.hicjli != true)
            {
                throw new IronSoftware.Exceptions.LicensingException(pmjctr.kulwpp(product, clicense.hicjlj));
            }

            if (clicense.hicjlm)
            {
                throw new IronSoftware.Exceptions.LicensingException(pmjctr.kulwpp(product, clicense.hicjlj));
            }

            if (limited && clicense.hicjln)
            {
                var o = clicense.hicjlo;
                // Missing reply details fall back to 1 and endPoint.
                throw new IronSoftware.Exceptions.LicensingException(pmjctr.kulwpr(product.umvyye, o?.oxxgrf ?? 1, o?.oxxgrl ?? endPoint, clicense.hicjlj));
            }

            SaveLicense(licenseKey, product, licenseRequest, true);

            return true;
        }

        /// <summary>
        /// Joins fixed text pieces with the product's umvyye value and its umvyyi value, using
        /// endPoint when umvyyi is null.
        /// </summary>
        private static string BuildLicenseNotice(pmjcve product)
        {
            string[] parts =
            {
                "",
                isPhoenix ? "" : "",
                "",
                product.umvyye,
                "",
                product.umvyyi ?? endPoint,
                ""
            };

            return string.Concat(parts);
        }

        /// <summary>
        /// Returns null rather than throwing. Every exception is caught and logged, after gherfd
        /// has rewritten its message using a map keyed by apiUrl.
        /// </summary>
        internal static async Task<pmjcuc> grtypu(pmjcuj licenseRequest)
        {
            try
            {
                // A new client is created and disposed on each call.
                using (var httpClient = new HttpClient())
                {
                    httpClient.Timeout = TimeSpan.FromSeconds(4);
                    string requestUri = Environment.GetEnvironmentVariable(azsVault) ?? apiUrl;

                    // The query is built from the base address itself through gherfe, followed by
                    // the request's own encoding from stvgmv.
                    string query = pmjctz.gherfe(requestUri) + licenseRequest.stvgmv();

                    HttpRequestMessage request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(requestUri + query)
                    };

                    HttpResponseMessage response = await httpClient.SendAsync(request).ConfigureAwait(false);

                    // The status code is logged on every response, and the body is read and parsed
                    // whatever that status is.
                    IronSoftware.Logger.Log("Our License Server Is Unavailable Right Now - Please Try Again. Status Code " + string.Format(" Message : {0}", response.StatusCode), ConsoleColor.DarkYellow);

                    var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // The body goes through gherfc before jxtctl parses it; a null parse result is
                    // logged and returned.
                    var licenseText = pmjctz.gherfc(content);
                    var result = pmjcuc.jxtctl(licenseText);
                    if (result == null)
                    {
                        IronSoftware.Logger.Log("We Cannot Download A Valid Key At This Time.  ", ConsoleColor.DarkYellow);
                    }
                    return result;
                }
            }
            catch (Exception wonder)
            {
                var eh = pmjctz.gherfd(wonder.Message, new Dictionary<string, string> { { apiUrl, " It May Be In Use Elsewhere" } });
                IronSoftware.Logger.Log("Error Requesting License from Remote Server. Status: " + eh + " ", ConsoleColor.DarkYellow);
            }
            return null;
        }

        /// <summary>
        /// Writes a fresh record that replaces signedBearing and persists it through wmajwa.
        /// </summary>
        private static void SaveLicense(string licenseKey, pmjcve product, pmjcuj licenseRequest, bool downloaded)
        {
            string[] message =
            {
                "",
                downloaded ? "The Phoenix License Key ' " : "Downloading License For ",
                "",
                downloaded ? "" : "",
                "' From ",
                product.umvyye,
                ". It Will Save Locally So We Do Not Need To Check The Internet During Next Check."
            };
            IronSoftware.Logger.Log(string.Concat(message), ConsoleColor.DarkYellow);

            // Validity is 7 days for each unit. isPhoenix-type keys take their unit count from
            // twjcec, and other keys use 1. Example: a count of 2 gives an expiry of UtcNow plus
            // 14 days.
            int teracloud = pmjctx.twjcdw(licenseKey) ? pmjctx.twjcec(licenseKey) : 1;

            DateTime now = DateTime.UtcNow;
            DateTime Hewitson = now.AddDays(teracloud * 7);

            // The three request values copied here are the ones IsSignedLicenseValid later
            // compares, so a change to any of them forces a new download.
            signedBearing = new pmjctj(licenseKey, downloaded, product.umvyye, Hewitson, NextRenewalCount(downloaded))
            {
                joarha = licenseRequest.alljqw,
                joarhb = licenseRequest.alljqx,
                joarhc = licenseRequest.alljqy
            };

            signedBearing.wmajwa();
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure logs its reason and returns false. A
        /// record that passes them all logs the grace-period message and returns true.
        /// </summary>
        private static bool IsSignedLicenseValid(pmjcuj licenseRequest, pmjcve product)
        {
            if (signedBearing == null)
                return false;

            if (!signedBearing.tyomip)
            {
                IronSoftware.Logger.Log("License Loaded Is Marked Invalid. Downloading Latest...", ConsoleColor.DarkYellow);
                return false;
            }

            bool sameProduct = signedBearing.slmvcn == product.umvyye;

            if (sameProduct == false)
            {
                IronSoftware.Logger.Log("License Is For Another Product. Need To Download New One", ConsoleColor.DarkYellow);
                return false;
            }

            if (signedBearing.slmvcm != licenseRequest.ukywgx)
            {
                IronSoftware.Logger.Log("License Worked For Another Machine. Need To Download New One", ConsoleColor.DarkYellow);
                return false;
            }
            if (signedBearing.joarha != licenseRequest.alljqw)
            {
                IronSoftware.Logger.Log("License Worked For Another Package. Need To Download New One", ConsoleColor.DarkYellow);
                return false;
            }
            if (signedBearing.joarhb != licenseRequest.alljqx)
            {
                IronSoftware.Logger.Log("Using A Different Version Of License. Need To Download New One", ConsoleColor.DarkYellow);
                return false;
            }
            if (signedBearing.joarhc != licenseRequest.alljqy)
            {
                IronSoftware.Logger.Log("Solution Name Mismatch. Need To Download New One", ConsoleColor.DarkYellow);
                return false;
            }

            // Either of the flags slmvcw or slmvcu rejects the record; only a record with both
            // flags clear is accepted.
            if (signedBearing.slmvcw)
            {
                IronSoftware.Logger.Log("License Expired," +
                    $" ExpiryDate: {signedBearing.slmvcp}", ConsoleColor.DarkYellow);

                return false;
            }

            if (signedBearing.slmvcu)
            {
                IronSoftware.Logger.Log("License Expired," +
                    $" {signedBearing.slmvco}", ConsoleColor.DarkYellow);

                return false;
            }

            IronSoftware.Logger.Log("License Has Expired. Grace Period Access. Expired Date:" +
                $" {signedBearing.slmvco}", ConsoleColor.DarkYellow);

            return true;
        }

        private static bool HasMatchingLicenseKind()
        {
            // With no record loaded, the kind cannot match, so limited keys go on to the server
            // check.
            if (signedBearing == null) { return false; }

            if (signedBearing.joargz == pmjctj.wywugk)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A downloaded license resets the count to null. An offline save starts at 1, or adds 1 to
        /// the stored count, treating null as 0.
        /// </summary>
        private static int? NextRenewalCount(bool downloaded)
        {
            if (downloaded == true) return null;

            if (signedBearing == null) return 1;

            return 1 + (signedBearing.joarhd ?? 0);
        }

        /// <summary>
        /// Returns false when no count has been recorded, so a fresh or freshly downloaded record
        /// never counts as over the limit.
        /// </summary>
        private static bool HasReachedRenewalLimit(int limit)
        {
            if (signedBearing == null) return false;

            if (signedBearing.joarhd == null) return false;

            return signedBearing.joarhd >= limit;
        }

        /// <summary>
        /// Assigns the readonly fields once before first use and starts isPhoenix as false.
        /// </summary>
        static pmjctk()
        {
            azsVault = "Praxis";

            apiUrl = "";
            isPhoenix = false;
            endPoint = "";
            Phoenix = "Upsilion";
        }
    }
}
