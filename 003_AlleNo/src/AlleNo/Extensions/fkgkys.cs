/*
 * Decides whether a product may run under a license key, and finds that key. The key comes first
 * from the votitg property. If that is blank, hmfqsb looks it up in configuration, first under a
 * product-specific name and then under a shared name, and a key found there is written back to
 * votitg. hmfqsa validates a key with fkgkti.dfhpxx and then fkgkxt.ffeyld, may retry with the
 * product wrapped in fkgktg, and caches the outcome in isLicensed. hmfqsd turns a failed check
 * into a LicensingException, and the static votitf flag makes hmfqsa, hmfqsc and hmfqsd return or
 * throw before any key is read.
 */
using System;
using System.Reflection;
using IronSoftware;
using IronSoftware.DocumentEditing;
using IronSoftware.Drawing;
using IronSoftware.Exceptions;
using TorteNo.Internal;
using TorteNo.Internal.Deobfuscation;

namespace AlleNo.Extensions
{
    internal static class fkgkys
    {
        /// <summary>
        /// Cached outcome of the last validation that completed in hmfqsa. While it holds true, a
        /// later call with any non-blank key returns at once without validating again.
        /// </summary>
        private static bool isLicensed;
        private static string licenseKeyValue;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static bool votitf
        {
            set
            {
                licensingDisabled = value;
            }

            get
            {
                return licensingDisabled;
            }
        }

        /// <summary>
        /// Backing field for votitf. Being static, it applies to every product checked in the
        /// process.
        /// </summary>
        private static bool licensingDisabled;

        public static string votitg
        {
            set
            {
                // Each assignment, including the write-back in GetActiveLicenseKey, first
                // overwrites the cached isLicensed with the same expression that hmfqsa returns
                // for a blank key, and only then stores the new key.
                isLicensed = fkgozg.fmodpn(1) != 0;
                licenseKeyValue = value;
            }

            get
            {
                return licenseKeyValue;
            }
        }

        public static bool hmfqrz(fkgkrl product)
        {
            // The message is discarded here; callers who need the reason text use hmfqsa or
            // hmfqsd.
            string message;
            return hmfqsa(product, GetActiveLicenseKey(product.Name, product.Assembly), out message);
        }

        public static bool hmfqsa(fkgkrl product, string licenseKey, out string message)
        {
            // With votitf set, no key is read: the message comes from the string table and the
            // result is fixed.
            if (votitf)
            {
                message = fkgozf.fmodpk(497669);
                return fkgozg.fmodpn(1) != 0;
            }
            message = null;
            // A blank key leaves message null, so hmfqsd throws without any detail text.
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return fkgozg.fmodpn(1) != 0;
            }
            else if (isLicensed)
            {
                return fkgozg.fmodpn(0) != 0;
            }

            bool valid;
            try
            {
                // dfhpxx is the first check, and a non-empty message from it is kept as the
                // reason.
                valid = fkgkti.dfhpxx(licenseKey, product, out message);
                // Fallback reason naming the key, the product and its licensing document URL, used
                // only when dfhpxx gave none.
                if (!valid && string.IsNullOrEmpty(message))
                {
                    message = fkgozf.fmodpk(497729) + licenseKey + fkgozf.fmodpk(497751) + product.Name + fkgozf.fmodpk(497756) + product.LicensingDocumentUrl + fkgozf.fmodpk(499678);
                }

                // ffeyld runs only after dfhpxx passes. A failure here sets no fallback message,
                // so message can stay null unless the retry below fills it.
                if (valid)
                {
                    valid = fkgkxt.ffeyld(licenseKey, product);
                }

                if (!valid)
                {
                    // When the upper-cased product name does not begin with a fixed prefix, the
                    // same key is tried again through an fkgktg built from this product. That
                    // recursive call replaces message and also writes isLicensed.
                    if (!product.Name.ToUpperInvariant().StartsWith(fkgozf.fmodpk(499499)))
                    {
                        fkgktg oldProduct = new fkgktg(product);

                        valid = hmfqsa(oldProduct, licenseKey, out message);
                    }
                }

                // Stored only on the path that finished without an exception.
                isLicensed = valid;
            }
            catch (Exception e)
            {
                // An exception from any check yields this result, and isLicensed keeps its earlier
                // value.
                valid = fkgozg.fmodpn(1) != 0;
                // A message set before the exception is kept; otherwise the reason includes the
                // exception's own text.
                if (string.IsNullOrWhiteSpace(message))
                {
                    message = fkgozf.fmodpk(497729) + licenseKey + fkgozf.fmodpk(497751) + product.Name + fkgozf.fmodpk(499509) + e.Message + fkgozf.fmodpk(499521) + product.LicensingDocumentUrl + fkgozf.fmodpk(499678);
                }
            }

            return valid;
        }

        /// <summary>
        /// 检索给定程序集的许可证密钥。
        /// 如果搜索未能找到许可证密钥，则返回NULL。
        /// </summary>
        public static string hmfqsb(string configName, Assembly assembly)
        {
            // Makes up to three lookups through one fkgksz, in order: the name as given, its
            // lower-case invariant form, then the name with one character swapped for another. The
            // first non-blank result wins.
            try
            {
                fkgksz locator = new fkgksz();
                string result = locator.dklfdk(configName, assembly);
                if (!string.IsNullOrWhiteSpace(result))
                {
                    return result;
                }

                result = locator.dklfdk(configName.ToLowerInvariant(), assembly);
                if (!string.IsNullOrWhiteSpace(result))
                {
                    return result;
                }

                result = locator.dklfdk(configName.Replace((char)fkgozg.fmodpn(44), (char)fkgozg.fmodpn(27)), assembly);
                // The third result is returned as is, so it may be null or whitespace.
                return result;
            }
            catch (Exception e)
            {
                // Any failure is logged rather than rethrown, and the method then returns null.
                IronSoftware.Logger.Log(fkgozf.fmodpk(499394), e, (ConsoleColor)fkgozg.fmodpn(7));
            }

            return null;
        }

        /// <summary>
        /// The votitf case and the final line return one expression. An attached debugger, or an
        /// app-domain name or command line that matches fixed strings, returns the other
        /// expression.
        /// </summary>
        public static bool hmfqsc()
        {
            if (votitf)
            {
                return fkgozg.fmodpn(1) != 0;
            }
            if (System.Diagnostics.Debugger.IsAttached)
            {
                return fkgozg.fmodpn(0) != 0;
            }

            // Errors while reading the app-domain name or the command line are swallowed, so the
            // method falls through to its final return.
            try
            {
                if (AppDomain.CurrentDomain.FriendlyName.EndsWith(fkgozf.fmodpk(499447)) || AppDomain.CurrentDomain.FriendlyName.Contains(fkgozf.fmodpk(499200)) || Environment.CommandLine.Contains(fkgozf.fmodpk(499200)))
                {
                    return fkgozg.fmodpn(0) != 0;
                }
            }
            catch
            {
            }

            return fkgozg.fmodpn(1) != 0;
        }

        public static void hmfqsd(fkgkrl product, string licenseKeyOverride = null)
        {
            if (votitf)
            {
                // votitf produces a LicensingException carrying only the product, before any key
                // is looked up.
                throw new LicensingException(product);
            }

            // A non-blank override wins. Otherwise the key comes from GetActiveLicenseKey, which
            // may also cache it in votitg.
            string licenseKey = string.IsNullOrWhiteSpace(licenseKeyOverride) ? GetActiveLicenseKey(product.Name, product.Assembly) : licenseKeyOverride;
            if (hmfqsa(product, licenseKey, out string message))
            {
                return;
            }

            throw new LicensingException(product, message);
        }

        /// <summary>
        /// 提取许可证密钥的有效日期。
        /// 许可证密钥无效时返回空。
        /// </summary>
        public static DateTime? hmfqse(string licenseKey)
        {
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return null;
            }

            try
            {
                // fkgkth is built without a product, so only the key itself is read. Any
                // exception, for example from a malformed key, gives null.
                fkgkth info = new fkgkth(licenseKey, null);
                return info.efivqi;
            }
            catch
            {
                DateTime? result = null;
                return result;
            }
        }

        /// <summary>
        /// Runs four checks in a fixed order and stops at the first failure: ValidateA, ValidateB,
        /// then the two build-time checks against product.BuildTime. Each check builds its own
        /// fkgkth from the key. The first two supply their own message, while the last two get
        /// fixed messages from the string table.
        /// </summary>
        public static bool hmfqsf(string licenseKey, fkgkrl product, out string message)
        {
            if (!ValidateA(licenseKey, product, out message))
            {
                return fkgozg.fmodpn(1) != 0;
            }

            if (!ValidateB(licenseKey, product, out message))
            {
                return fkgozg.fmodpn(1) != 0;
            }

            if (!DeepCheckA(licenseKey, product.BuildTime))
            {
                message = fkgozf.fmodpk(499211);
                return fkgozg.fmodpn(1) != 0;
            }
            if (!DeepCheckB(licenseKey, product.BuildTime))
            {
                message = fkgozf.fmodpk(499253);
                return fkgozg.fmodpn(1) != 0;
            }
            message = null;
            return fkgozg.fmodpn(0) != 0;
        }

        internal static bool ValidateA(string key, fkgkrl product, out string message)
        {
            fkgkth licenseChecker = new fkgkth(key, product);
            bool valid = licenseChecker.rcdpqb(out message);
            if (!valid)
            {
                return fkgozg.fmodpn(1) != 0;
            }

            // On success the message from rcdpqb is dropped, so callers see null.
            message = null;
            return fkgozg.fmodpn(0) != 0;
        }

        internal static bool ValidateB(string key, fkgkrl product, out string message)
        {
            fkgkth licenseChecker = new fkgkth(key, product);
            bool valid = licenseChecker.rcdpqc(out message);
            if (!valid)
            {
                return fkgozg.fmodpn(1) != 0;
            }

            // Same pattern as ValidateA, but through rcdpqc.
            message = null;
            return fkgozg.fmodpn(0) != 0;
        }

        internal static bool DeepCheckA(string key, DateTime buildTime)
        {
            // Built without a product, so only the key and the given build time reach rcdpqd.
            fkgkth licenseChecker = new fkgkth(key, null);
            return licenseChecker.rcdpqd(buildTime);
        }

        internal static bool DeepCheckB(string key, DateTime buildTime)
        {
            fkgkth licenseChecker = new fkgkth(key, null);
            return licenseChecker.rcdpqe(buildTime);
        }

        /// <summary>
        ///返回给定产品的活动许可证密钥。
        /// </summary>
        internal static string GetActiveLicenseKey(string product, Assembly assembly)
        {
            // A null votitg becomes empty. The trimmed copy is what gets returned, while votitg
            // itself keeps its untrimmed text.
            string licenseKey = votitg ?? "";
            licenseKey = licenseKey.Trim();

            if (!string.IsNullOrWhiteSpace(licenseKey))
            {
                // Logs which source supplied the key.
                IronSoftware.Logger.Log(fkgozf.fmodpk(499295), (ConsoleColor)fkgozg.fmodpn(8));
                return licenseKey;
            }

            // Second source: a configuration entry named after the product plus a fixed suffix.
            string configName = product + fkgozf.fmodpk(499080);
            licenseKey = hmfqsb(configName, assembly);
            if (!string.IsNullOrWhiteSpace(licenseKey))
            {
                // Writing back to votitg makes later calls take the first branch, and the setter
                // also overwrites isLicensed.
                votitg = licenseKey;
                IronSoftware.Logger.Log(fkgozf.fmodpk(499092), (ConsoleColor)fkgozg.fmodpn(8));
                return licenseKey;
            }

            // Last source: a fixed configuration name shared by all products. The method returns
            // null when this lookup is also blank.
            configName = fkgozf.fmodpk(499134);
            licenseKey = hmfqsb(configName, assembly);
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return null;
            }

            votitg = licenseKey;
            IronSoftware.Logger.Log(fkgozf.fmodpk(499157), (ConsoleColor)fkgozg.fmodpn(8));
            return licenseKey;
        }
    }
}
