/*
 * Decides whether a license key is accepted for a product, first from a cached validation record
 * and otherwise by asking a remote service. IsLicensed loads the stored record through
 * mxpump<LicenseValidationModel>.iwbuvz, returns true when IsCachedLicenseValid accepts it, and
 * otherwise blocks on Validate. A finished check is written back by SaveLicenseValidation, which
 * replaces the shared static _licenseValidation and persists it with iwbuwb. Server rejections
 * surface as LicensingException, while network or parsing failures end in a false result.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseContext
    {
        /// <summary>
        /// Holds one record for the whole process, so checking a different key or product fails the
        /// match in IsCachedLicenseValid and forces a server check.
        /// </summary>
        private static LicenseValidationModel _licenseValidation;

        private static readonly string _licensingServiceUrl = mxpuos.jvjinf(25300);

        private static readonly string _defaultErrorMessage = mxpuos.jvjinf(25171);

        public static bool IsLicensed(string licenseKey, mxpumu info)
        {
            IronSoftware.Logger.Log(mxpuos.jvjinf(26022) + info.tithzc + mxpuos.jvjinf(25980), ConsoleColor.DarkYellow);
            // Loaded only while the field is null, so a null result from iwbuvz means another load
            // attempt on the next call.
            if (_licenseValidation == null)
            {
                _licenseValidation = mxpump<LicenseValidationModel>.iwbuvz(info.tithzc, "");
            }

            if (IsCachedLicenseValid(licenseKey, info))
            {
                return true;
            }

            // Let's try to load the license with the License Server
            try
            {
                IronSoftware.Logger.Log(mxpuos.jvjinf(25872) + info.tithzc + mxpuos.jvjinf(25980), ConsoleColor.DarkYellow);
                // .Result blocks until Validate finishes, and any exception it throws arrives
                // wrapped in an AggregateException, which the catch below unwraps.
                bool isValid = Validate(licenseKey, info).Result;

                // Validate throws when the server rejects the key, so false here means no usable
                // reply; that is an error only with no cached record or with its mbupxu flag set.
                if (!isValid)
                {
                    if (_licenseValidation == null || _licenseValidation.mbupxu)
                    {
                        throw new LicensingException(mxpuos.jvjinf(26325) + info.tithzc + mxpuos.jvjinf(26340) +
                            (info.tithzg ?? _defaultErrorMessage) + mxpuos.jvjinf(26582));
                    }
                }

                // Skipped when anything above throws, so a rejection leaves the cached record
                // unchanged, while a false result is stored as an invalid record.
                SaveLicenseValidation(licenseKey, info, isValid);

                return isValid;
            }
            catch (Exception ex)
            {
                if (ex is LicensingException licenseException)
                {
                    throw licenseException;
                }
                else if (ex.InnerException != null && ex.InnerException is LicensingException)
                {
                    throw ex.InnerException;
                }
                return false;
            }
        }

        /// <summary>
        /// Validate license with the license server
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        internal static async Task<bool> Validate(string licenseKey, mxpumu info)
        {
            try
            {
                // Disposed when the method returns; a timeout raises an exception that the catch
                // below turns into false.
                using var client = new HttpClient();

                client.Timeout = TimeSpan.FromSeconds(mxpuot.jvjinl(4));

                var path = mxpuos.jvjinf(25106) + licenseKey;

                var req = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(_licensingServiceUrl + path)
                };
                // SendAsync does not throw on a non-success status, so an error reply still has
                // its body decoded and parsed.
                var response = await client.SendAsync(req);
                IronSoftware.Logger.Log(mxpuos.jvjinf(25125) + string.Format(mxpuos.jvjinf(25588), response.StatusCode), ConsoleColor.DarkYellow);

                var responseMessage = await response.Content.ReadAsStringAsync();
                // The body passes through mxpumo.gwxvwz before mxpumd.nxlxdq turns it into a
                // model; a null model ends the check with false.
                var responseMessageDecoded = mxpumo.gwxvwz(responseMessage);
                IronSoftware.Logger.Log(mxpuos.jvjinf(25579) + responseMessageDecoded + mxpuos.jvjinf(25527), ConsoleColor.DarkYellow);
                var validationModel = mxpumd.nxlxdq(responseMessageDecoded);
                if (validationModel == null)
                {
                    IronSoftware.Logger.Log(mxpuos.jvjinf(25517), ConsoleColor.DarkYellow);
                    return false;
                }
                else
                {
                    if (validationModel.naghtb)
                    {
                        // from server
                        IronSoftware.Logger.Log(mxpuos.jvjinf(7336), ConsoleColor.DarkYellow);
                        return true;
                    }
                    else
                    {
                        // from server
                        var ErrorMessage = validationModel.naghtc ??
                            mxpuos.jvjinf(25375) + info.tithzc + mxpuos.jvjinf(25394) + (info.tithzg ?? _defaultErrorMessage) + mxpuos.jvjinf(7342);
                        throw new LicensingException(ErrorMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                // A rejection calls iwbuwh with the same arguments iwbuvz receives in IsLicensed,
                // then rethrows; every other exception is logged and the method returns false.
                if (ex is LicensingException licingEx)
                {
                    IronSoftware.Logger.Log(mxpuos.jvjinf(7238) + licingEx.Message + mxpuos.jvjinf(25527), ConsoleColor.DarkYellow);
                    mxpump<LicenseValidationModel>.iwbuwh(info.tithzc, "");
                    throw licingEx;
                }
                IronSoftware.Logger.Log(mxpuos.jvjinf(7293) + ex.Message + mxpuos.jvjinf(25527), ConsoleColor.DarkYellow);
            }
            return false;
        }

        private static void SaveLicenseValidation(string licenseKey, mxpumu info, bool IsValid)
        {
            IronSoftware.Logger.Log(mxpuos.jvjinf(26460) + (IsValid ? mxpuos.jvjinf(26468) : mxpuos.jvjinf(26481)) +
                mxpuos.jvjinf(26417) + (IsValid ? mxpuos.jvjinf(24679) : mxpuos.jvjinf(24699)) +
                mxpuos.jvjinf(24672) + info.tithzc + mxpuos.jvjinf(24595), ConsoleColor.DarkYellow);

            // The value that becomes the record's mbupxp is the current UTC time moved forward by
            // the day count mxpumn.odlsdt derives from the key, multiplied by mxpuot.jvjini(74).
            DateTime now = DateTime.UtcNow;
            int days = mxpumn.odlsdt(licenseKey);
            DateTime nextValidationCheckDate = now.AddDays(days * mxpuot.jvjini(74));
            _licenseValidation = new LicenseValidationModel(licenseKey, IsValid, info.tithzc, nextValidationCheckDate);
            _licenseValidation.iwbuwb();
        }

        /// <summary>
        /// A record is accepted only if it exists, passes mbupxv, matches both product (mbupxo) and
        /// key (mbupxn), is not stale by mbupxw and has mbupxu unset.
        /// </summary>
        private static bool IsCachedLicenseValid(string licenseKey, mxpumu info)
        {
            if (_licenseValidation == null)
            {
                return false;
            }
            if (!_licenseValidation.mbupxv)
            {
                IronSoftware.Logger.Log(mxpuos.jvjinf(24605), ConsoleColor.DarkYellow);
                return false;
            }
            if (_licenseValidation.mbupxo != info.tithzc)
            {
                IronSoftware.Logger.Log(mxpuos.jvjinf(24584), ConsoleColor.DarkYellow);
                return false;
            }
            if (_licenseValidation.mbupxn != licenseKey)
            {
                IronSoftware.Logger.Log(mxpuos.jvjinf(25040), ConsoleColor.DarkYellow);
                return false;
            }
            if (_licenseValidation.mbupxw)
            {
                IronSoftware.Logger.Log(mxpuos.jvjinf(25081) + string.Format(mxpuos.jvjinf(24989), _licenseValidation.mbupxq), ConsoleColor.DarkYellow);
                return false;
            }
            if (_licenseValidation.mbupxu)
            {
                IronSoftware.Logger.Log(mxpuos.jvjinf(24970) + string.Format(mxpuos.jvjinf(24918), _licenseValidation.mbupxp), ConsoleColor.DarkYellow);
                return false;
            }

            IronSoftware.Logger.Log(mxpuos.jvjinf(24836) + string.Format(mxpuos.jvjinf(24918), _licenseValidation.mbupxp), ConsoleColor.DarkYellow);
            return true;
        }
    }
}
