/*
 * Holds one process-wide licence key and a "validated" flag, and checks keys for a licensing model
 * (fbusic) through a fixed chain of checks. knljef returns false at once when unlicensed mode is
 * forced and true when an earlier knljeg call fully succeeded; otherwise it resolves a key with
 * knljem and runs knljeg. knljem tries the key set through etftir first, then a per-model cache,
 * then "<soddke>.licenses.json" and finally "licenses.json", reading files through knljeh. knljeg
 * stops at the first failing step and returns its message, and it is the only place that sets the
 * validated flag. The internal helpers each build a fresh fbusgv/fburxj pair from a key and model
 * and run a single check on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class fbusgg
    {
        /// <summary>
        /// Maps model.soddke to the key found in files; an empty string means the file lookup was
        /// already tried and found nothing, so the files are not read again.
        /// </summary>
        private static readonly Dictionary<string, string> licenseKeyCache = new();

        /// <summary>
        /// Set to true only at the end of a fully successful knljeg run, and reset to false
        /// whenever etftir receives a different key; knljef reads it under syncRoot.
        /// </summary>
        private static bool licenseValidated = false;
        private static readonly object syncRoot = new();
        private static string licenseKey = null;
        /// <summary>
        /// When true, knljef and knljeg return false, knljek throws and knljej reports no
        /// development environment, whatever the key is.
        /// </summary>
        private static bool forceUnlicensed = false;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool etftiq
        {
            get
            {
                return forceUnlicensed;
            }
            set
            {
                forceUnlicensed = value;
            }
        }

        /// <summary>
        /// Gets and sets the licencing key for this application.
        /// </summary>
        public static string etftir
        {
            get
            {
                return licenseKey;
            }
            set
            {
                // Only a real change clears the validated flag, so assigning the same key again
                // keeps an earlier successful validation.
                if (licenseKey != value)
                {
                    licenseValidated = false;
                    licenseKey = value;
                }
            }
        }

        /// <summary>
        /// Verifies the licence.
        /// </summary>
        /// <param name="model">The licensing model.</param>
        /// <returns>a bool, whether the licence is valid or not</returns>
        public static bool knljef(fbusic model)
        {
            // The forced-unlicensed flag is checked before the cached result, so it overrides an
            // earlier success.
            if (etftiq)
            {
                return false;
            }

            lock (syncRoot)
            {
                // A cached success skips both key lookup and every check.
                if (licenseValidated)
                {
                    return true;
                }
            }

            // knljem may return null, or an empty string for a cached miss; KeyIsMissing in knljeg
            // rejects both.
            return knljeg(model, knljem(model), out _);
        }

        /// <summary>
        /// Validates the licensing key.
        /// </summary>
        /// <param name="model">the model being used</param>
        /// <param name="key">The Key</param>
        /// <param name="message">The reason the key is not valid</param>
        /// <returns>If the key is valid</returns>
        public static bool knljeg(fbusic model, string key, out string message)
        {
            if (etftiq)
            {
                // In forced-unlicensed mode a fixed string is returned as the message and no
                // checks run.
                message = "7SCQHkIVR7SR2T4Al12d2wJdepoPG/Bkcj0se6ZQQJMoqVCn+juISXlouejA8KVlAlFKnWDxo7RbcZFsnHQkk+bor6w0";
                return false;
            }

            // Each helper returns true on failure and sets message, and the first failure ends
            // validation; KeyIsMissing comes first so the later steps never see a null or empty
            // key.
            if (KeyIsMissing(key, model, out message))
            {
                return false;
            }

            if (ModelCheckFails(model, out message))
            {
                return false;
            }

            if (KeyRejected(key, model, out message))
            {
                return false;
            }

            if (EnvironmentCheckFails(key, out message))
            {
                return false;
            }

            if (KeyValidationThrows(key, model, out message))
            {
                return false;
            }

            if (KeyCheckFails(key, model, out message))
            {
                return false;
            }

            if (KeyVerificationFails(key, model, out message))
            {
                return false;
            }

            // Reached only when all seven steps pass; this lets later knljef calls return true
            // without re-checking.
            licenseValidated = true;
            return true;
        }

        /// <summary>
        /// Tries three spellings of fileName with fbusjt.xgpqyg: as given, lower-cased (e.g.
        /// "Abc.licenses.json" becomes "abc.licenses.json"), then with every '=' replaced by ','.
        /// The first non-blank result wins; the third result is returned even if blank, and any
        /// exception is logged and gives null.
        /// </summary>
        public static string knljeh(string fileName, Assembly assembly)
        {
            try
            {
                var reader = new fbusjt();
                string? license = reader.xgpqyg(fileName, assembly);
                if (!string.IsNullOrWhiteSpace(license))
                {
                    return license;
                }

                license = reader.xgpqyg(fileName.ToLowerInvariant(), assembly);
                if (!string.IsNullOrWhiteSpace(license))
                {
                    return license;
                }

                license = reader.xgpqyg(fileName.Replace('=', ','), assembly);
                return license;
            }
            catch (Exception exc)
            {
                IronSoftware.Logger.Log("Error reading " + fileName + " ", exc, ConsoleColor.Red);
            }

            return null;
        }

        /// <summary>
        /// Only forwards to knljej.
        /// </summary>
        [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool knljei()
        {
            return knljej();
        }

        /// <summary>
        /// Is this environment a build/test environment
        /// </summary>
        /// <returns>true if test environment</returns>
        public static bool knljej()
        {
            // Delegates detection to fbusgx.psiqvt, except in forced-unlicensed mode, which always
            // answers false.
            if (!etftiq)
            {
                return fbusgx.psiqvt();
            }

            return false;
        }

        /// <summary>
        /// Throws instead of returning false; an explicit key is used unless it is null or
        /// whitespace, in which case knljem resolves one for the model.
        /// </summary>
        public static void knljek(fbusic model, string key = null)
        {
            if (etftiq)
            {
                throw new IronSoftware.Exceptions.LicensingException(model);
            }

            string licenseKeyToCheck = string.IsNullOrWhiteSpace(key) ? knljem(model) : key;
            if (!knljeg(model, licenseKeyToCheck, out var message))
            {
                // A null message becomes an empty string so the exception always receives a
                // string.
                throw new IronSoftware.Exceptions.LicensingException(message ?? "");
            }
        }

        /// <summary>
        /// Gets the expiration date of a license key.
        /// </summary>
        /// <param name="key">License key</param>
        /// <returns>The expiration date, if no valid expiration date is found in  the license null is returned</returns>
        public static DateTime? knljel(string key)
        {
            // Blank keys give null, and any exception from fbusgv.omoixs is swallowed and also
            // gives null.
            if (string.IsNullOrWhiteSpace(key))
            {
                return null;
            }

            try
            {
                return fbusgv.omoixs(key);
            }
            catch
            {
                return null;
            }
        }

        public static string? knljem(fbusic model)
        {
            string jsonFile = null;
            // A whitespace-only key set through etftir is trimmed to empty and treated as not set.
            string jsonLicence = (etftir ?? "").Trim();
            if (jsonLicence != null)
            {
                if (jsonLicence != "")
                {
                    IronSoftware.Logger.Log("Using key set by '{0}.LicenseKey'", ConsoleColor.Yellow);
                    return jsonLicence;
                }
            }

            // A prior miss is cached as "", so it is returned here without reading the files
            // again.
            if (licenseKeyCache.ContainsKey(model.soddke))
            {
                return licenseKeyCache[model.soddke];
            }

            // The placeholder is stored before the files are read, so a lookup that finds nothing
            // stays cached as "".
            licenseKeyCache.Add(model.soddke, "");

            // For example, soddke "X" gives "X.licenses.json", read from the model's assembly
            // soddkc.
            jsonFile = model.soddke + ".licenses.json";
            jsonLicence = knljeh(jsonFile, model.soddkc);
            if (jsonLicence != null)
            {
                if (jsonLicence != "")
                {
                    licenseKeyCache[model.soddke] = jsonLicence;
                    IronSoftware.Logger.Log("Using key located in '" + jsonFile + "'", ConsoleColor.Yellow);
                    // Assigning etftir also clears the validated flag if the key differs, and
                    // makes later knljem calls for any model take the first branch.
                    etftir = jsonLicence;
                    return jsonLicence;
                }
            }

            jsonFile = "licenses.json";
            jsonLicence = knljeh(jsonFile, model.soddkc);
            if (jsonLicence != null)
            {
                if (jsonLicence != "")
                {
                    licenseKeyCache[model.soddke] = jsonLicence;
                    etftir = jsonLicence;
                    IronSoftware.Logger.Log("Using key located in 'licenses.json'", ConsoleColor.Yellow);
                    return jsonLicence;
                }
            }

            // Neither file produced a key; the cache keeps "" for this model.
            return null;
        }

        /// <summary>
        /// Keeps a per-model expiry date in an fbusiv record loaded by fbushx&lt;fbusiv&gt;.takxpy
        /// using soddke and fbusgo.mnampe(). The first call, or a record with no date, stores now
        /// plus days, saves through takxqa and returns false; later calls return true once the
        /// expiry's UTC date is today or earlier. With days = 3 set on day D, the result is false
        /// on D+2 (one day left) and true from D+3 (zero days).
        /// </summary>
        public static bool knljen(fbusic model, int days)
        {
            // A null soddke is looked up as "", though a new record stores the raw value.
            string key = model.soddke ?? "";
            fbusiv licenseCache = fbushx<fbusiv>.takxpy(key, fbusgo.mnampe());
            if (licenseCache == null)
            {
                licenseCache = new fbusiv();
                licenseCache.swmfmk = DateTime.UtcNow.AddDays(days);
                licenseCache.oabopq = model.soddke;
                licenseCache.swmfmj = fbusgo.mnampe();
                licenseCache.takxqa();
                return false;
            }

            DateTime? expireDate = licenseCache.swmfmk;
            if (!expireDate.HasValue)
            {
                licenseCache.swmfmk = DateTime.UtcNow.AddDays(days);
                licenseCache.takxqa();
                return false;
            }

            expireDate = licenseCache.swmfmk;

            var t = expireDate.Value.Date - DateTime.UtcNow.Date;
            return t.TotalDays <= 0;
        }

        /// <summary>
        /// Same pattern as knljel: blank keys and any exception from fbusgv.omoixp give null.
        /// </summary>
        public static string? knljeo(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                return null;
            }

            try
            {
                return fbusgv.omoixp(key);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Runs four checks in order and returns the first failure's message; the last two checks
        /// only return a bool, so fixed messages are supplied here, and message is null on success.
        /// </summary>
        internal static bool knljep(string key, fbusic model, out string message)
        {
            if (!knljet(key, model, out message))
            {
                return false;
            }

            if (!knljeu(key, model, out message))
            {
                return false;
            }

            if (!knljev(key, model))
            {
                message = "The license key that was provided is not of the right type for this method";
                return false;
            }

            if (!knljew(key, model))
            {
                message = "The license key is not valid for this instance origin.";
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Runs gxlnvq, gxlnvs, gxlnvu and gxlnvw on one fburxj; the first two supply their own
        /// message, and the last two build one from the model and fixed text through fbusgp.hlvxfk.
        /// </summary>
        internal static bool knljeq(string key, fbusic model, out string message)
        {
            fbusgv licenceContext = new(key, model);
            fburxj licence = new(licenceContext);

            if (!licence.gxlnvq(model, out message))
            {
                return false;
            }

            if (!licence.gxlnvs(model, out message))
            {
                return false;
            }

            if (!licence.gxlnvu())
            {
                // This fixed string is passed as the text to fbusgp.hlvxfk together with the
                // model.
                string? mixtureKey = "HQFAEleCTdMj3rbNUxwPWx43niv/gVN3IqGK2eWYrhhA/4q7vy0lOYVESUxWqVX4VawNsYNr5dPn5f/eGf2N6z2UO6calN9zCUe3ruvVvv+wH6+HQzOYV8r7DoAM3bCGJP3Qs3TquHXjJVGpRIEko1aTH1rv/+x/3sf/+g==";
                message = fbusgp.hlvxfk(model, mixtureKey);
                return false;
            }

            if (!licence.gxlnvw())
            {
                string msg = "This license key is valid for Localhost deployments, for other types of deployment please use a different license key";
                message = fbusgp.hlvxfk(model, msg);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Builds a model from the part of the key before the first '=' (e.g. "abc=def" gives
        /// "abc"; a key with no '=' is used whole), then runs knljeq with it and discards the
        /// message.
        /// </summary>
        internal static bool knljer(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            string install = key.Split('=')[0];
            var ld = new fbusgu(install);

            return knljeq(key, ld, out _);
        }

        /// <summary>
        /// On failure returns clvuvi false with the message in clvuvh; on success builds a new
        /// fbusgv and returns clvuvi true with clvuvj from its omoixt.
        /// </summary>
        internal static fbusha knljes(string key, fbusic model, out string message)
        {
            if (!knljeq(key, model, out message))
            {
                return new fbusha
                {
                    clvuvi = false,
                    clvuvh = message
                };
            }

            fbusgv licenceContext = new(key, model);

            return new fbusha
            {
                clvuvi = true,
                clvuvj = licenceContext.omoixt()
            };
        }

        /// <summary>
        /// Wraps fburxj.gxlnvp; message is null on success.
        /// </summary>
        internal static bool knljet(string key, fbusic model, out string message)
        {
            fbusgv licenceContext = new(key, model);
            fburxj licence = new(licenceContext);

            if (!licence.gxlnvp(model, out message))
            {
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Wraps fburxj.gxlnvr; message is null on success.
        /// </summary>
        internal static bool knljeu(string key, fbusic model, out string message)
        {
            fbusgv licenceContext = new(key, model);
            fburxj licence = new(licenceContext);

            if (!licence.gxlnvr(model, out message))
            {
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Checks the key against model.soddkd through gxlnvt; used by knljep for the "right type"
        /// check.
        /// </summary>
        internal static bool knljev(string key, fbusic model)
        {
            return new fburxj(new fbusgv(key, model)).gxlnvt(model.soddkd, model);
        }

        /// <summary>
        /// Checks the key against model.soddkd through gxlnvv; used by knljep for the
        /// instance-origin check.
        /// </summary>
        internal static bool knljew(string key, fbusic model)
        {
            fbusgv licenceContext = new(key, model);
            fburxj licence = new(licenceContext);

            return licence.gxlnvv(model.soddkd, model);
        }

        /// <summary>
        /// Forwards to fbusgi.ihrwax exactly as knljey does.
        /// </summary>
        internal static void knljex(string key, fbusic model)
        {
            fbusgi.ihrwax(key, model);
        }

        internal static void knljey(string key, fbusic model)
        {
            fbusgi.ihrwax(key, model);
        }

        /// <summary>
        /// Null or empty counts as missing, while whitespace does not; the message comes from
        /// fbusgp.hlvxfj for the model.
        /// </summary>
        private static bool KeyIsMissing(string key, fbusic model, out string message)
        {
            if (string.IsNullOrEmpty(key))
            {
                message = fbusgp.hlvxfj(model);
                return true;
            }

            message = null;
            return false;
        }

        /// <summary>
        /// Inverts fbusgj.jglxrb, which reports success as true.
        /// </summary>
        private static bool ModelCheckFails(fbusic model, out string message)
        {
            return !fbusgj.jglxrb(model, out message);
        }

        /// <summary>
        /// A false result and a LicensingException both count as failure; an empty message is
        /// replaced by BuildLicenseMessage, with the exception text added only when no message was
        /// set. Other exception types are not caught.
        /// </summary>
        private static bool KeyCheckFails(string key, fbusic model, out string message)
        {
            message = null;
            try
            {
                if (!fbusgj.jglxrc(key, model, out message))
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        message = BuildLicenseMessage(model);
                    }

                    return true;
                }
            }
            catch (IronSoftware.Exceptions.LicensingException exc)
            {
                if (string.IsNullOrEmpty(message))
                {
                    message = BuildLicenseMessage(model, exc.Message);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Fails only when fbusgv.omoixq marks the key and the environment is not a development
        /// one, so isDevelopmentEnvironment is always false when passed to hlvxfo.
        /// </summary>
        private static bool EnvironmentCheckFails(string key, out string message)
        {
            bool isDevelopmentEnvironment = knljej();
            if (fbusgv.omoixq(key))
            {
                if (!isDevelopmentEnvironment)
                {
                    message = fbusgp.hlvxfo(isDevelopmentEnvironment);
                    return true;
                }
            }

            message = null;
            return false;
        }

        /// <summary>
        /// iglidg returning true means the key is rejected; its message is passed through
        /// unchanged.
        /// </summary>
        private static bool KeyRejected(string key, fbusic model, out string message)
        {
            if (fbusgk.iglidg(key, model, out message))
            {
                return true;
            }

            return false;
        }

        private static bool KeyVerificationFails(string key, fbusic model, out string message)
        {
            message = null;
            try
            {
                // Both checks must pass; because of ||, tfkchc runs only after ajneqb has
                // succeeded.
                if (!fburxk.ajneqb(key, model, out message) || !fbusfh.tfkchc(key, model))
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        message = BuildLicenseMessage(model);
                    }

                    return true;
                }
            }
            catch (IronSoftware.Exceptions.LicensingException exc)
            {
                if (string.IsNullOrEmpty(message))
                {
                    message = BuildLicenseMessage(model, exc.Message);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Any LicensingException from fburzd.npanpi becomes a failure carrying the exception's own
        /// message; other exception types are not caught.
        /// </summary>
        private static bool KeyValidationThrows(string key, fbusic model, out string message)
        {
            try
            {
                fburzd.npanpi(key, model);
            }
            catch (IronSoftware.Exceptions.LicensingException exc)
            {
                message = exc.Message;
                return true;
            }

            message = null;
            return false;
        }

        private static string BuildLicenseMessage(fbusic model, string error = "")
        {
            // A non-blank error is wrapped on its own lines, e.g. "x" becomes "\nERROR: x\n"; a
            // blank error adds nothing to the model's message.
            string contactUs = string.IsNullOrWhiteSpace(error) ? "" : "\nERROR: " + error + "\n";

            return fbusgp.hlvxfk(model, contactUs);
        }
    }
}
