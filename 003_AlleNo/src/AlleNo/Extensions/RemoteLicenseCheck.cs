/*
 * Decides whether a license key is accepted for a product, either from a cached RemoteValidation
 * in memory or by an HTTP GET to a server. Validate fills cachedValidation through
 * jpjcha<RemoteValidation>.ujrlem and asks IsCachedValidationValid first. When that check does not
 * return early, it blocks on ValidateRemotelyAsync. SaveValidation then stores the outcome by
 * replacing cachedValidation and calling ujrleo on it. The server comes from an environment
 * variable, with DefaultServer as the fallback, and the static constructor sets the three string
 * fields once.
 */
using IronSoftware;
using IronSoftware.Exceptions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    static class RemoteLicenseCheck
    {
        /// <summary>
        /// Name of the environment variable that ValidateRemotelyAsync reads to get the server
        /// address.
        /// </summary>
        private static readonly string ServerEnvironmentVariable;

        private static readonly string DefaultServer;

        /// <summary>
        /// Used in LicensingException messages whenever product.ubclhs is null.
        /// </summary>
        private static readonly string DefaultContact;

        /// <summary>
        /// Shared by every call and replaced whole by SaveValidation; IsCachedValidationValid
        /// treats null as having no cached entry.
        /// </summary>
        private static RemoteValidation cachedValidation;

        /// <summary>
        /// Returns early from the cache when IsCachedValidationValid allows it, and otherwise
        /// returns the remote result. A LicensingException is rethrown whether it is thrown
        /// directly or sits one level down as an inner exception. Any other exception yields the
        /// jpjcjf.wfdlyg(0) result.
        /// </summary>
        public static bool Validate(string licenseKey, jpjchf product)
        {
            Logger.Log(jpjcje.wfdlyd(10452) + product.ubclho + jpjcje.wfdlyd(10375), ConsoleColor.DarkYellow);
            // Which operand is taken depends only on whether cachedValidation is null; the body
            // reloads the cache keyed by product.ubclho.
            if ((cachedValidation == null) ? (jpjcjf.wfdlyg(1) != 0) : (jpjcjf.wfdlyg(0) != 0))
            {
                cachedValidation = jpjcha<RemoteValidation>.ujrlem(product.ubclho, "");
            }
            if ((IsCachedValidationValid(licenseKey, product) ? (jpjcjf.wfdlyg(1) != 0) : (jpjcjf.wfdlyg(0) != 0)))
            {
                return jpjcjf.wfdlyg(1) != 0;
            }
            try
            {
                Logger.Log(jpjcje.wfdlyd(10379) + product.ubclho + jpjcje.wfdlyd(10375), ConsoleColor.DarkYellow);
                // Calling .Result blocks on the task, so a fault arrives as an AggregateException
                // whose InnerException the catch below inspects.
                bool flag = ValidateRemotelyAsync(licenseKey, product).Result;
                if (!flag)
                {
                    // A failed remote check throws only when there is no cache or the cached entry
                    // has whxfft set. Otherwise the failed result falls through, is saved and is
                    // returned.
                    if (cachedValidation == null || (cachedValidation != null && cachedValidation.whxfft))
                    {
                        throw new LicensingException(jpjcje.wfdlyd(10352) + product.ubclho + jpjcje.wfdlyd(10316) + ((product.ubclhs ?? DefaultContact) + jpjcje.wfdlyd(10564)));
                    }
                }
                // Runs for both outcomes, so a failed result also replaces the cache and is passed
                // to ujrleo.
                SaveValidation(licenseKey, product, flag);
                return flag;
            }
            catch (Exception ex)
            {
                LicensingException ex2 = ex as LicensingException;
                if (ex2 != null)
                {
                    throw ex2;
                }
                LicensingException ex3 = ex.InnerException as LicensingException;
                if (ex3 != null)
                {
                    throw ex3;
                }
                // Any exception that is not a LicensingException, either directly or as the inner
                // exception, is swallowed here, and SaveValidation is skipped.
                return jpjcjf.wfdlyg(0) != 0;
            }
        }

        /// <summary>
        /// Sends one GET and maps the reply. A null parse result gives the wfdlyg(0) result, a set
        /// ufcnfr throws, and anything else gives the wfdlyg(1) result. Only a LicensingException
        /// leaves this method.
        /// </summary>
        internal async static Task<bool> ValidateRemotelyAsync(string licenseKey, jpjchf product)
        {
            try
            {
                // The finally block below disposes the client, so each call creates and releases
                // its own.
                HttpClient client = new HttpClient();
                try
                {
                    client.Timeout = TimeSpan.FromSeconds(jpjcjf.wfdlyj(4));
                    string text = Environment.GetEnvironmentVariable(ServerEnvironmentVariable);
                    if (text == null)
                    {
                        // An empty environment variable is not null, so only an unset variable
                        // falls back to DefaultServer.
                        text = DefaultServer;
                    }
                    // Built from jpjcgz.daeclh(text), a fixed segment and the licenseKey as given;
                    // the Uri below prefixes text again.
                    string requestUri = jpjcgz.daeclh(text) + jpjcje.wfdlyd(11696) + licenseKey;
                    HttpRequestMessage request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(text + requestUri)
                    };
                    // The status code is only logged, so a non-success response is still read and
                    // parsed.
                    HttpResponseMessage httpResponseMessage = await client.SendAsync(request).ConfigureAwait(jpjcjf.wfdlyg(0) != 0);
                    Logger.Log(jpjcje.wfdlyd(11657) + string.Format(jpjcje.wfdlyd(11603), httpResponseMessage.StatusCode), ConsoleColor.DarkYellow);
                    string text2 = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(jpjcjf.wfdlyg(0) != 0);
                    string text3 = jpjcgz.daeclf(text2);
                    Logger.Log(jpjcje.wfdlyd(11576) + text3 + jpjcje.wfdlyd(11550), ConsoleColor.DarkYellow);
                    jpjcgn jpjcgn2 = jpjcgn.cxxldj(text3);
                    if (jpjcgn2 == null)
                    {
                        Logger.Log(jpjcje.wfdlyd(21185), ConsoleColor.DarkYellow);
                        return jpjcjf.wfdlyg(0) != 0;
                    }
                    // When ufcnfr is set, the exception uses ufcnfs as its message if it is
                    // non-null and builds a message from the product otherwise. The catch below
                    // calls ujrleu for the product and then rethrows it.
                    if (jpjcgn2.ufcnfr)
                    {
                        throw new LicensingException(((jpjcgn2.ufcnfs != null) ? jpjcgn2.ufcnfs : (jpjcje.wfdlyd(21124) + product.ubclho + jpjcje.wfdlyd(21148) + ((product.ubclhs ?? DefaultContact) + jpjcje.wfdlyd(21494)))));
                    }
                    Logger.Log(jpjcje.wfdlyd(21502), ConsoleColor.DarkYellow);
                    return jpjcjf.wfdlyg(1) != 0;
                }
                finally
                {
                    if (client != null)
                    {
                        ((IDisposable)client).Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Before logging, the exception message goes to jpjcgz.daeclg along with a map
                // keyed by DefaultServer.
                string text6 = jpjcgz.daeclg(ex.Message, new Dictionary<string, string>
                {
                    { DefaultServer, jpjcje.wfdlyd(21456) }
                });
                LicensingException ex2 = ex as LicensingException;
                if (ex2 != null)
                {
                    Logger.Log(jpjcje.wfdlyd(21413) + text6 + jpjcje.wfdlyd(11550), ConsoleColor.DarkYellow);
                    jpjcha<RemoteValidation>.ujrleu(product.ubclho, "");
                    throw ex2;
                }
                // Every other exception is logged here and ends in the wfdlyg(0) return after the
                // catch.
                Logger.Log(jpjcje.wfdlyd(21437) + text6 + jpjcje.wfdlyd(11550), ConsoleColor.DarkYellow);
            }
            return jpjcjf.wfdlyg(0) != 0;
        }

        /// <summary>
        /// The timestamp is UtcNow plus jpjcgy.dpuhek(licenseKey) times jpjcjf.wfdlyg(84) days. If
        /// dpuhek returns 0, the timestamp is the current time. The new entry replaces the cache
        /// before ujrleo is called on it.
        /// </summary>
        private static void SaveValidation(string licenseKey, jpjchf product, bool isValid)
        {
            Logger.Log(jpjcje.wfdlyd(11869) + ((!isValid) ? jpjcje.wfdlyd(11825) : jpjcje.wfdlyd(11782)) + jpjcje.wfdlyd(11792) + ((!isValid) ? jpjcje.wfdlyd(11804) : jpjcje.wfdlyd(12262)) + jpjcje.wfdlyd(12273) + product.ubclho + jpjcje.wfdlyd(12240), ConsoleColor.DarkYellow);
            int num2 = jpjcgy.dpuhek(licenseKey);
            DateTime utcNow = DateTime.UtcNow;
            DateTime timestamp = utcNow.AddDays(num2 * jpjcjf.wfdlyg(84));
            cachedValidation = new RemoteValidation(licenseKey, isValid, product.ubclho, timestamp);
            cachedValidation.ujrleo();
        }

        /// <summary>
        /// Runs fixed checks in order: cache presence, ydekfe, whxffm against product.ubclho,
        /// whxffl against licenseKey, then the ydekff and whxfft flags. The first check that
        /// triggers logs and returns early.
        /// </summary>
        private static bool IsCachedValidationValid(string licenseKey, jpjchf product)
        {
            if (cachedValidation == null)
            {
                return jpjcjf.wfdlyg(0) != 0;
            }
            if (!cachedValidation.ydekfe)
            {
                Logger.Log(jpjcje.wfdlyd(12162), ConsoleColor.DarkYellow);
                return jpjcjf.wfdlyg(0) != 0;
            }
            if ((cachedValidation.whxffm == product.ubclho) ? (jpjcjf.wfdlyg(1) == 0) : (jpjcjf.wfdlyg(0) == 0))
            {
                Logger.Log(jpjcje.wfdlyd(12190), ConsoleColor.DarkYellow);
                return jpjcjf.wfdlyg(0) != 0;
            }
            if ((cachedValidation.whxffl == licenseKey) ? (jpjcjf.wfdlyg(1) == 0) : (jpjcjf.wfdlyg(0) == 0))
            {
                Logger.Log(jpjcje.wfdlyd(12101), ConsoleColor.DarkYellow);
                return jpjcjf.wfdlyg(0) != 0;
            }
            if ((cachedValidation.ydekff ? (jpjcjf.wfdlyg(1) != 0) : (jpjcjf.wfdlyg(0) != 0)))
            {
                Logger.Log(jpjcje.wfdlyd(12076) + string.Format(jpjcje.wfdlyd(12054), cachedValidation.whxffo), ConsoleColor.DarkYellow);
                return jpjcjf.wfdlyg(0) != 0;
            }
            if ((cachedValidation.whxfft ? (jpjcjf.wfdlyg(1) != 0) : (jpjcjf.wfdlyg(0) != 0)))
            {
                Logger.Log(jpjcje.wfdlyd(11456) + string.Format(jpjcje.wfdlyd(11480), cachedValidation.whxffn), ConsoleColor.DarkYellow);
                return jpjcjf.wfdlyg(0) != 0;
            }
            Logger.Log(jpjcje.wfdlyd(11397) + string.Format(jpjcje.wfdlyd(11480), cachedValidation.whxffn), ConsoleColor.DarkYellow);
            return jpjcjf.wfdlyg(1) != 0;
        }

        /// <summary>
        /// Runs once before the class is first used and fills the three strings that Validate and
        /// ValidateRemotelyAsync read.
        /// </summary>
        static RemoteLicenseCheck()
        {
            ServerEnvironmentVariable = jpjcje.wfdlyd(11340);
            DefaultServer = jpjcje.wfdlyd(11746);
            DefaultContact = jpjcje.wfdlyd(11309);
        }
    }
}
