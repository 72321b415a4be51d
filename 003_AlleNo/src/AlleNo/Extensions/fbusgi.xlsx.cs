/*
 * Decides whether a license key may be used for a product by combining an in-memory cached license
 * record with an online license-server check. ihrwax can return early for some keys; otherwise it
 * loads the cached record once and accepts it when every field matches the current request. If
 * that fails, it calls ihrwaz and blocks on the result, turns server rejections into
 * LicensingException, and records the outcome through StoreLicense. The static fields
 * cachedLicense and isLiteKey are shared by all methods, and ihrwax updates both.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using IronSoftware;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
static class fbusgi
    {
        /// <summary>
        /// Limit passed to HasReachedCheckLimit: for a restricted key, once the stored count of
        /// unverified checks reaches 3, a failed online check throws instead of being accepted.
        /// </summary>
        private const int MaxOfflineChecks = 3;
        private static readonly string ApiBaseVariable;
        private static readonly string DefaultApiBase;
        private static readonly string NoneText;
        /// <summary>
        /// Null until the first full check loads it, then replaced by each StoreLicense call; every
        /// helper treats null as "no cached license".
        /// </summary>
        private static fbusgh cachedLicense;
        /// <summary>
        /// Set on each ihrwax call and read later by BuildUnverifiedKeyMessage, so that message
        /// reflects the key of the most recent call.
        /// </summary>
        private static bool isLiteKey = default;

        
        /// <summary>
        /// Returns true or throws LicensingException; no path returns false.
        /// </summary>
        internal static bool ihrwax(
            string licenseKey, 
            fbusic product
        ) {
            // Keys accepted by fbusgv.omoixn skip everything below, including loading the cached
            // record.
            if (fbusgv.omoixn(licenseKey))
            {
                return true;
            }

            isLiteKey = fbusgv.omoixm(licenseKey);
            var isRestrictedKey = fbusgv.omoixo(licenseKey);

            // A non-lite key returns here whenever fbusgx.psiqvt is false; lite keys always go on
            // to the cache and server checks.
            if (!fbusgx.psiqvt() && !isLiteKey)
            {
                return true;
            }
            // Loaded only once per process from fbushx<fbusgh>.takxpy under the product name;
            // later calls reuse or replace the in-memory record.
            if (cachedLicense == null)
            {
                cachedLicense = fbushx<fbusgh>.takxpy(product.soddke, "");
            }

            string productName = product.soddke ?? "";
            string keyText = licenseKey ?? "";
            // The lookup may return null, in which case null is passed as the second request
            // argument.
            var duplicate = fbusiu.bmtsch(
                productName, 
                fbushu.cebjdk(keyText, product)
            );

            var licenseRequest = fbushh.srvogq<fbusgh>(
                licenseKey, duplicate?.ankadp
            );

            // A matching cached record is accepted directly, except for restricted keys, which
            // also need pwhdyb to equal fbusgh.rrgkkb; otherwise control falls through to the
            // online check.
            if (IsCachedLicenseValid(licenseRequest, product))
            {
                if (!isRestrictedKey || IsCachedLicenseCurrent())
                {
                    return true;
                }

                Logger.Log(
                    "\r\nCached license must be checked again for: " + product.soddke +
                    "\r\n",
                    System.ConsoleColor.DarkYellow
                );
            }

            Logger.Log(
                "\r\nChecking license online for: " + product.soddke +
                "\r\n",
                System.ConsoleColor.DarkYellow
            );

            // Blocks until the request finishes; ihrwaz yields null on a non-success status, an
            // exception or an unparsable response.
            var result = ihrwaz(licenseRequest).Result;

            // No usable server answer: lite keys throw, restricted keys throw once the limit is
            // reached, and any other key is stored as unchecked and accepted. For example, a
            // restricted key with stored count 2 passes (2 < 3), is stored with count 3, and the
            // next failed check throws.
            if (result == null)
            {
                if (isLiteKey)
                {
                    throw new LicensingException(BuildUnverifiedKeyMessage(product));
                }

                if (isRestrictedKey && HasReachedCheckLimit(MaxOfflineChecks))
                {
                    throw new LicensingException(fbusgp.hlvxfm(product, null));
                }

                StoreLicense(licenseKey, product, licenseRequest, false);
                return true;
            }
            // Only an explicit false rejects here; a null value passes.
            if (result.clvuvi.HasValue && !result.clvuvi.Value)
            {
                string message = fbusgp.hlvxfk(product, result.clvuvh);
                throw new LicensingException(message);
            }

            // Lite keys need clvuvg to be explicitly true; null is treated as a rejection.
            if (isLiteKey && (!result.clvuvg.HasValue || !result.clvuvg.Value))
            {
                string message = fbusgp.hlvxfk(product, result.clvuvh);
                throw new LicensingException(message);
            }
            if (result.clvuvk)
            {
                string message = fbusgp.hlvxfl(product, result.clvuvh);
                throw new LicensingException(message);
            }

            if (isRestrictedKey && result.clvuvl)
            {
                // NoneText is used when clvuvm or its udalsn is null.
                string message = fbusgp.hlvxfn(product.soddke, result.clvuvm?.udalsn ?? NoneText, result.clvuvh);
                throw new LicensingException(message);
            }
            // A verified result stores a checked record, and NextCheckCount returns null for it,
            // which clears the unverified-check count.
            StoreLicense(licenseKey, product, licenseRequest, licenseKeyChecked: true);
            return true;
        }

        
        /// <summary>
        /// Reads the static isLiteKey, so it depends on ihrwax having set it earlier in the same
        /// call.
        /// </summary>
        private static string BuildUnverifiedKeyMessage(
            fbusic product
        ) {
            return 
                "We encountered a problem with your license key and we could " +
                $"not establish if this is a valid {(isLiteKey ? "Lite Edition " : "")}license key" +
                " for " +
                product.soddke +
                ". License version = " + (product.soddki ?? NoneText) +
                ". Please contact support@vendor.example.";
        }

        
        /// <summary>
        /// Builds the URI as base + fbusgx.psiqwe(base) + the request's srvogs(), where base comes
        /// from the environment variable named by ApiBaseVariable or falls back to DefaultApiBase.
        /// The timeout is 20 seconds.
        /// </summary>
        internal static async Task<fbusha> ihrwaz(fbushh licenseRequest)
        {
            try
            {
                using (HttpClient client = new HttpClient())
		        {
			        client.Timeout = TimeSpan.FromSeconds(20);
			        string baseApi = Environment.GetEnvironmentVariable(ApiBaseVariable) ?? DefaultApiBase;
			        string path = fbusgx.psiqwe(baseApi) + licenseRequest.srvogs();
			        HttpRequestMessage request = new HttpRequestMessage()
			        {
			        	Method = HttpMethod.Get,
			        	RequestUri = new Uri(baseApi + path),
			        };
			        var response = await client.SendAsync(request).ConfigureAwait(false);

			        if (!response.IsSuccessStatusCode)
			        {
				        Logger.Log(
					        "\r\nHTTP response was not sucess." +
					        $"\r\n\t- {response.StatusCode}",
					        System.ConsoleColor.DarkYellow
				        );
				        return null;
			        }
                    else
                    { 
				        var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        // The cleaned string is both logged and parsed, so the raw response is
                        // never used after this.
                        var responseStringClean = fbusgx.psiqwc(responseString);
                        
				        Logger.Log(
					        "" +
					        $"\r\nLicense server response string : {responseStringClean}" +
					        $"\r\n",
					        System.ConsoleColor.DarkYellow
				        );

				        var res = fbusha.spbbbu(responseStringClean);

				        // A failed parse is logged but still returned as null, which the caller
				        // handles like an unreachable server.
				        if (res == null)
				        {
					        Logger.Log(
						        "Code=000 converion failure" +
						        "",
						        System.ConsoleColor.DarkYellow
					        );
				        }

				        return res;
                    }
                }
            }
            catch (Exception e)
            {
                // Before logging, the exception text is passed through psiqwd with a map from the
                // default server base to "localhost".
                var msg = fbusgx.psiqwd(e.Message, new Dictionary<string, string>()
                {
                    {DefaultApiBase, "localhost"}
                });
                Logger.Log(
                    "IronPDF request license fail : " + msg +
                    "\r\n",
                    ConsoleColor.DarkYellow
                );
            }
            return null;
        }

        
        /// <summary>
        /// Replaces cachedLicense with a new record and calls takxqa on it. Expiry is now plus
        /// years × 365 days, where years comes from fbusgv.omoixr for lite keys and is 1 otherwise;
        /// for example, 2 years gives 730 days.
        /// </summary>
        private static void StoreLicense(
            string licenseKey, 
            fbusic product,
            fbushh licenseRequest, 
            bool licenseKeyChecked
        ) {
            Logger.Log(
                "" +
                "\r\nLicense Key Checked: \t" + (licenseKeyChecked ? "Valid" : "Not Checked") +
                "\r\nTrial License State: \t" + (licenseKeyChecked ? "Valid" : "Invalid") +
                "\r\nTrial License For: \t" + product.soddke +
                "\r\n",
                System.ConsoleColor.DarkYellow
            );

            int num = (fbusgv.omoixm(licenseKey) ? fbusgv.omoixr(licenseKey) : 1);
            DateTime dateTime = DateTime.UtcNow;

            var addDays = dateTime.AddDays(num * 365);

            // The three licensee fields copied from the request are what IsCachedLicenseValid
            // compares on the next call.
            cachedLicense = new fbusgh(
                licenseKey, 
                licenseKeyChecked, 
                product.soddke,
                addDays,
                NextCheckCount(licenseKeyChecked)
            ) {
                pwhdyc = licenseRequest.xlyups,
                pwhdyd = licenseRequest.xlyupt,
                pwhdye = licenseRequest.xlyupu
            };
            cachedLicense.takxqa();
        }

        
        /// <summary>
        /// Runs its checks in a fixed order, and the first mismatch logs a reason and returns
        /// false. The record must be valid per tuiftx, match the product name, key, licensee name,
        /// company and type, and have neither pwhdyh nor oabopx set.
        /// </summary>
        private static bool IsCachedLicenseValid(
            fbushh licenseRequest, 
            fbusic product
        ) {
            if (cachedLicense == null)
            {
                return false;
            }

            if (!cachedLicense.tuiftx)
            {
                Logger.Log(
                    "Expired license!",
                    System.ConsoleColor.DarkYellow
                );
                return false;
            }

            if (cachedLicense.oabopq != product.soddke)
            {
                Logger.Log(
                    "Purchased license is not same with license!",
                    System.ConsoleColor.DarkYellow
                );
                return false;
            }

            if (cachedLicense.oabopp != licenseRequest.xlyupw)
            {
                Logger.Log(
                    "Licen Key is not same!",
                    System.ConsoleColor.DarkYellow
                );
                return false;
            }

            if (cachedLicense.pwhdyc != licenseRequest.xlyups)
            {
                Logger.Log(
                    "Licensee Name is not same!",
                    System.ConsoleColor.DarkYellow
                );
                return false;
            }

            if (cachedLicense.pwhdyd != licenseRequest.xlyupt)
            {
                Logger.Log(
                    "Licensee Company is not same!",
                    System.ConsoleColor.DarkYellow
                );
                return false;
            }

            if (cachedLicense.pwhdye != licenseRequest.xlyupu)
            {
                Logger.Log(
                    "Purchased license type is not same with license type!",
                    System.ConsoleColor.DarkYellow
                );
                return false;
            }

            if (cachedLicense.pwhdyh)
            {
                Logger.Log(
                    "Invalid time format!" +
                    $" {cachedLicense.oabops}",
                    System.ConsoleColor.DarkYellow
                );
                return false;
            }

            if (cachedLicense.oabopx)
            {
                Logger.Log(
                    "Invalid time format!" +
                    $" {cachedLicense.oabopr}",
                    System.ConsoleColor.DarkYellow
                );
                return false;
            }

            Logger.Log(
                "Valid time format!" +
                $" {cachedLicense.oabopr}",
                System.ConsoleColor.DarkYellow
            );
            return true;
        }

        
        /// <summary>
        /// Used only for restricted keys; with no cached record the answer is false, which forces
        /// an online check.
        /// </summary>
        private static bool IsCachedLicenseCurrent()
        {
            if (cachedLicense != null)
            {
                return cachedLicense.pwhdyb == fbusgh.rrgkkb;
            }
            return false;
        }

        
        /// <summary>
        /// Gives null for checked keys and otherwise the previous count + 1, starting at 1 when
        /// there is no record or no stored count; for example, stored 2 becomes 3.
        /// </summary>
        private static int? NextCheckCount(
            bool keyChecked
        ) {
            if (keyChecked)
            {
                return null;
            }

            if (cachedLicense != null)
            {
                int? num = cachedLicense.pwhdyf;
                if (!num.HasValue)
                {
                    return 1;
                }

                return num.GetValueOrDefault() + 1;
            }
            return 1;
        }

        
        /// <summary>
        /// True only when a stored count exists and is at least the limit; a missing record or a
        /// null count gives false.
        /// </summary>
        private static bool HasReachedCheckLimit(
            int limit
        ) {
            if (cachedLicense != null)
            {
                int? num = cachedLicense.pwhdyf;
                if (num.HasValue)
                {
                    return cachedLicense.pwhdyf.Value < limit == false;
                }
            }
            return false;
        }


        /// <summary>
        /// ApiBaseVariable names the environment variable that can override the server base used by
        /// ihrwaz.
        /// </summary>
        static fbusgi()
        {
            ApiBaseVariable = "LicenseApiBase";
            DefaultApiBase = "license-server.example";
            NoneText = "none";
            isLiteKey = false;
        }
    }
}
