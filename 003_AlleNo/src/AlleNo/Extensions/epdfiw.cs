/*
 * Decides whether a license key is valid for a product described by an epdflf value, and caches
 * the outcome. lqvylq is the central routine: it runs the key through a fixed series of helpers.
 * Each helper returns true on failure and writes a message to its out parameter. On the first
 * failure lqvylq records false for the (key, product) pair and returns false; passing every helper
 * sets a global pass flag and caches true. lqvylw finds the key from an explicitly set value or
 * from named configuration entries, and writes what it finds back through gjrgrj, whose setter
 * clears the cached outcomes whenever the key changes. The remaining members parse key data, build
 * error messages, and track a persisted per-product end date.
 */
#nullable enable
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Reflection;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{
    internal static class epdfiw
    {
        /// <summary>
        /// Keys found by lqvylw, keyed by product name (unilve). An empty string marks a lookup
        /// that found nothing, so later calls for that product return "" instead of reading
        /// configuration again.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string> ltsuyd = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// Outcomes of lqvylq keyed by (key, product). Only true entries cut the check short; false
        /// entries are recorded but the checks still run again on the next call.
        /// </summary>
        private static readonly ConcurrentDictionary<(string?, epdflf), bool> ltsuye = new ConcurrentDictionary<(string?, epdflf), bool>();
        /// <summary>
        /// Set once any key passes every check in lqvylq. While it is set, lqvylp returns true for
        /// every product without checking. Only a change of gjrgrj clears it.
        /// </summary>
        private static bool ltsuyf;
        /// <summary>
        /// Lock taken by lqvylp when reading ltsuyf.
        /// </summary>
        private static readonly object ltsuyg = new object();
        /// <summary>
        /// Backing field for gjrgrj; when non-blank it takes priority over configuration lookups in
        /// lqvylw.
        /// </summary>
        private static string? ltsuyh;
        internal const string ltsuyj = "Error 0x01 while validating license key";
        private static bool ltsuyi = false;
        /// <summary>
        /// When true, lqvylp and lqvylq return false, lqvylt returns false and lqvylu throws,
        /// without examining any key.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool gjrgri
        {
            get
            {
                return ltsuyi;
            }
            set
            {
                ltsuyi = value;
            }
        }
        /// <summary>
        /// Explicit key used ahead of configuration. The setter calls epdfjf.agbqmf() on every set,
        /// but resets ltsuyf and clears ltsuye only when the value actually changes; ltsuyd is left
        /// as it is.
        /// </summary>
        public static string? gjrgrj
        {
            get
            {
                return ltsuyh;
            }
            set
            {
                epdfjf.agbqmf();
                if (ltsuyh != value)
                {
                    ltsuyf = false;
                    ltsuyh = value;
                    ltsuye.Clear();
                }
            }
        }
        /// <summary>
        /// Fast path: a key that has already passed for any product answers true here. Otherwise
        /// the key comes from lqvylw and goes through the full chain, with gxfrig passed on as
        /// lqvylq's gxfrii flag.
        /// </summary>
        public static bool lqvylp(epdflf gxfrif, bool gxfrig = false)
        {
            if (gjrgri)
            {
                return false;
            }
            lock (ltsuyg)
            {
                if (ltsuyf)
                {
                    return true;
                }
            }
            return lqvylq(gxfrif, lqvylw(gxfrif), out _, gxfrig);
        }
        public static bool lqvylq(epdflf gxfrif, string? gxfrig, out string? gxfrih, bool gxfrii = false)
        {
            if (gjrgri)
            {
                gxfrih = epdfnd.vyicfx(50592);
                return false;
            }
            // A null or empty key fails here, before the cache is read, and the failure is not
            // cached.
            if (lqvyml(gxfrig, gxfrif, out gxfrih))
            {
                return false;
            }
            bool ltsuyc;
            if (ltsuye.TryGetValue((gxfrig, gxfrif), out ltsuyc))
            {
                if (ltsuyc)
                {
                    return true;
                }
            }
            // gxfrig is non-null at this point, because lqvyml returned false only for a non-empty
            // key.
            epdfjz ltsuya = epdfka.bmmtsq(gxfrig!);
            if (lqvymm(gxfrif, ltsuya, out gxfrih))
            {
                ltsuye.AddOrUpdate((gxfrig, gxfrif), false, (_, _) => false);
                return false;
            }
            if (lqvymp(gxfrig, gxfrif, out gxfrih))
            {
                ltsuye.AddOrUpdate((gxfrig, gxfrif), false, (_, _) => false);
                return false;
            }
            if (lqvymo(gxfrig, out gxfrih))
            {
                ltsuye.AddOrUpdate((gxfrig, gxfrif), false, (_, _) => false);
                return false;
            }
            if (lqvymx(gxfrig, gxfrif, out gxfrih))
            {
                // With gxfrii set and a message starting with a particular fixed prefix, this
                // failure is only logged and the remaining checks still run. Any other lqvymx
                // failure is cached and ends the check.
                if (gxfrii && (gxfrih != null) && gxfrih.StartsWith(epdfnd.vyicfx(50528)))
                {
                    global::IronSoftware.Logger.Log(epdfnd.vyicfx(50454) + gxfrif.unilve + epdfnd.vyicfx(50473), ConsoleColor.DarkYellow);
                }
                else
                {
                    ltsuye.AddOrUpdate((gxfrig, gxfrif), false, (_, _) => false);
                    return false;
                }
            }
            if (lqvymn(gxfrig, gxfrif, ltsuya, out gxfrih))
            {
                ltsuye.AddOrUpdate((gxfrig, gxfrif), false, (_, _) => false);
                return false;
            }
            if (lqvymq(gxfrig, gxfrif, ltsuya, out gxfrih))
            {
                ltsuye.AddOrUpdate((gxfrig, gxfrif), false, (_, _) => false);
                return false;
            }
            // The flag is set regardless of product, so later lqvylp calls for other products
            // return true without running these checks.
            ltsuyf = true;
            ltsuye.AddOrUpdate((gxfrig, gxfrif), true, (_, _) => true);
            return true;
        }
        /// <summary>
        /// Looks up a value under three spellings of the name: as given, lower-cased, then with ':'
        /// replaced by '_'. For example, "A:B" is tried as "A:B", then "a:b", then "A_B". The first
        /// two results are returned only if not blank; the third is returned as it is. Any
        /// exception is logged and gives null.
        /// </summary>
        public static string? lqvylr(string gxfrif, Assembly gxfrig)
        {
            try
            {
                epdfmy ltsuyl = new epdfmy();
                string ltsuym;
                ltsuym = ltsuyl.yfhjos(gxfrif, gxfrig);
                if (!string.IsNullOrWhiteSpace(ltsuym))
                {
                    return ltsuym;
                }
                ltsuym = ltsuyl.yfhjos(gxfrif.ToLowerInvariant(), gxfrig);
                if (!string.IsNullOrWhiteSpace(ltsuym))
                {
                    return ltsuym;
                }
                ltsuym = ltsuyl.yfhjos(gxfrif.Replace(':', '_'), gxfrig);
                return ltsuym;
            }
            catch (Exception gxfric)
            {
                global::IronSoftware.Logger.Log(epdfnd.vyicfx(49731), gxfric, ConsoleColor.DarkRed);
            }
            return null;
        }
        /// <summary>
        /// Alias kept only for callers of the old name; it returns exactly what lqvylt returns.
        /// </summary>
        [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool lqvyls()
        {
            return lqvylt();
        }
        /// <summary>
        /// Returns false whenever gjrgri is set, otherwise the result of epdfjo.mkotds().
        /// </summary>
        public static bool lqvylt()
        {
            if (gjrgri)
            {
                return false;
            }
            return epdfjo.mkotds();
        }
        /// <summary>
        /// Throws instead of returning false. A blank gxfrig is replaced by the key resolved by
        /// lqvylw. A failed check throws with lqvylq's message, or with an empty message when there
        /// is none.
        /// </summary>
        public static void lqvylu(epdflf gxfrif, string? gxfrig = null)
        {
            if (gjrgri)
            {
                throw new LicensingException(gxfrif);
            }
            string? ltsuyk = string.IsNullOrWhiteSpace(gxfrig) ? lqvylw(gxfrif) : gxfrig;
            if (lqvylq(gxfrif, ltsuyk, out string? ltsuyk2, false))
            {
                return;
            }
            string ltsuyk3 = ltsuyk2 ?? "";
            throw new LicensingException(ltsuyk3);
        }
        /// <summary>
        /// Returns null for blank input or when epdfjm.mhxptr throws any exception.
        /// </summary>
        public static DateTime? lqvylv(string? gxfrif)
        {
            if (string.IsNullOrWhiteSpace(gxfrif))
            {
                return null;
            }
            try
            {
                return epdfjm.mhxptr(gxfrif);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Resolution order: the trimmed explicit key, then this product's cached entry, then a
        /// configuration name built from the product name plus a suffix, then one fixed
        /// configuration name. A key found in configuration is stored both per product and in
        /// gjrgrj. Because gjrgrj is global, later calls for any product return it at the first
        /// step.
        /// </summary>
        public static string? lqvylw(epdflf gxfrif)
        {
            // A whitespace-only explicit key trims to "" and so counts as unset.
            string? ltsuyc = (gjrgrj ?? "").Trim();
            if (((ltsuyc != null) && (ltsuyc != "")))
            {
                global::IronSoftware.Logger.Log(epdfnd.vyicfx(49647), ConsoleColor.DarkYellow);
                return ltsuyc;
            }
            string? ltsuyk2;
            if (ltsuyd.TryGetValue(gxfrif.unilve, out ltsuyk2))
            {
                return ltsuyk2;
            }
            string ltsuyk3;
            ltsuyk3 = gxfrif.unilve + epdfnd.vyicfx(49594);
            ltsuyc = lqvylr(ltsuyk3, gxfrif.unilvc);
            if (((ltsuyc != null) && (ltsuyc != "")))
            {
                ltsuyd.AddOrUpdate(gxfrif.unilve, ltsuyc, (_, _) => ltsuyc);
                gjrgrj = ltsuyc;
                global::IronSoftware.Logger.Log(epdfnd.vyicfx(49590), ConsoleColor.DarkYellow);
                return ltsuyc;
            }
            ltsuyk3 = epdfnd.vyicfx(49535);
            ltsuyc = lqvylr(ltsuyk3, gxfrif.unilvc);
            if (((ltsuyc != null) && (ltsuyc != "")))
            {
                ltsuyd.AddOrUpdate(gxfrif.unilve, ltsuyc, (_, _) => ltsuyc);
                gjrgrj = ltsuyc;
                global::IronSoftware.Logger.Log(epdfnd.vyicfx(49508), ConsoleColor.DarkYellow);
                return ltsuyc;
            }
            // TryAdd leaves any existing entry in place; storing "" turns future lookups for this
            // product into cache hits.
            ltsuyd.TryAdd(gxfrif.unilve, "");
            return null;
        }
        /// <summary>
        /// Loads the persisted record for this product name and epdfjf.agbqmc(). A missing record
        /// is created and saved with ubwrxo set to now plus gxfrig days, and the call returns
        /// false. A record without ubwrxo gets the same treatment.
        /// </summary>
        public static bool lqvylx(epdflf gxfrif, int gxfrig)
        {
            epdfma? ltsuyk = epdfla<epdfma>.vutoux(gxfrif.unilve ?? "", epdfjf.agbqmc());
            if (ltsuyk == null)
            {
                ltsuyk = new epdfma();
                ltsuyk.ubwrxn = epdfjf.agbqmc();
                ltsuyk.ymnckx = gxfrif.unilve;
                ltsuyk.ubwrxo = DateTime.UtcNow.AddDays(gxfrig);
                ltsuyk.vutouz();
                return false;
            }
            if (ltsuyk.ubwrxo == null)
            {
                ltsuyk.ubwrxo = DateTime.UtcNow.AddDays(gxfrig);
                ltsuyk.vutouz();
                return false;
            }
            DateTime ltsuyk3 = ltsuyk.ubwrxo.Value;
            // The comparison uses whole UTC days. If ubwrxo is yesterday, the difference is -1,
            // which is <= 0, so the result is true; today gives 0 and also true; tomorrow gives 1
            // and false.
            int ltsuyk0 = (ltsuyk3.Date - DateTime.UtcNow.Date).TotalDays <= 0 ? 1 : 0;
            return ltsuyk0 != 0;
        }
        /// <summary>
        /// Returns null for blank input or when epdfjm.mhxptn throws.
        /// </summary>
        public static string? lqvyly(string? gxfrif)
        {
            if (string.IsNullOrWhiteSpace(gxfrif))
            {
                return null;
            }
            try
            {
                return epdfjm.mhxptn(gxfrif);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Runs four checks in order and stops at the first failure. The first two supply their own
        /// messages; the last two get fixed ones. Each check builds its own epdfjm and epdezz from
        /// the key.
        /// </summary>
        internal static bool lqvylz(string? gxfrif, epdflf gxfrig, out string? gxfrih)
        {
            if (!lqvymf(gxfrif, gxfrig, out gxfrih))
            {
                return false;
            }
            if (!lqvymg(gxfrif, gxfrig, out gxfrih))
            {
                return false;
            }
            if (!lqvymh(gxfrif, gxfrig))
            {
                gxfrih = epdfnd.vyicfx(52874);
                return false;
            }
            if (!lqvymi(gxfrif, gxfrig))
            {
                gxfrih = epdfnd.vyicfx(52900);
                return false;
            }
            gxfrih = null;
            return true;
        }
        internal static bool lqvyma(string? gxfrif, epdflf gxfrig, out string? gxfrih)
        {
            return lqvymb(gxfrif, gxfrig, out gxfrih, out _);
        }
        /// <summary>
        /// Keys of type nxvpxt go through lqvymc, which is the only path that sets gxfrii. Other
        /// keys must pass four epdezz checks in order, and the last two failures are wrapped by
        /// epdfjg.skvniv.
        /// </summary>
        internal static bool lqvymb(string? gxfrif, epdflf gxfrig, out string? gxfrih, out string? gxfrii)
        {
            gxfrii = null;
            epdfjm ltsuyk = new epdfjm(gxfrif, gxfrig);
            if (ltsuyk.esvhfe == epdfjz.nxvpxt)
            {
                return lqvymc(ltsuyk, gxfrig, out gxfrih, out gxfrii);
            }
            epdezz ltsuyk2 = new epdezz(ltsuyk);
            if (!ltsuyk2.uniwnm(gxfrig, out gxfrih))
            {
                return false;
            }
            if (!ltsuyk2.uniwno(gxfrig, out gxfrih))
            {
                return false;
            }
            string ltsuyk4;
            if (!ltsuyk2.uniwnq())
            {
                ltsuyk4 = epdfnd.vyicfx(52862);
                gxfrih = epdfjg.skvniv(gxfrig, ltsuyk4);
                return false;
            }
            if (!ltsuyk2.uniwns())
            {
                ltsuyk4 = epdfnd.vyicfx(52736);
                gxfrih = epdfjg.skvniv(gxfrig, ltsuyk4);
                return false;
            }
            gxfrih = null;
            return true;
        }
        /// <summary>
        /// On failure, the status from mhxptd is mapped by lqvyms to a (code, message) pair, and
        /// the message is logged as well as returned.
        /// </summary>
        private static bool lqvymc(epdfjm gxfrif, epdflf gxfrig, out string? gxfrih, out string? gxfrii)
        {
            if (!gxfrif.mhxptd(out epdfkb ltsuyk0, null))
            {
                (string ltsuyk, string ltsuyk2) = lqvyms(ltsuyk0);
                gxfrih = ltsuyk2;
                gxfrii = ltsuyk;
                global::IronSoftware.Logger.Log(gxfrih, ConsoleColor.DarkYellow);
                return false;
            }
            gxfrih = null;
            gxfrii = null;
            return true;
        }
        /// <summary>
        /// Returns false for empty keys and keys of type nxvpxt. The product is built from the text
        /// before the first ':', so "X:rest" uses epdfjl("X"); a key with no colon uses the whole
        /// key.
        /// </summary>
        internal static bool lqvymd(string? gxfrif)
        {
            if (!((gxfrif != null) && (gxfrif != "")))
            {
                return false;
            }
            if (epdfka.bmmtsq(gxfrif) == epdfjz.nxvpxt)
            {
                return false;
            }
            string ltsuyk = gxfrif.Split(':')[0];
            epdfjl ltsuyk2 = new epdfjl(ltsuyk);
            return lqvyma(gxfrif, ltsuyk2, out _);
        }
        /// <summary>
        /// On success, builds a second epdfjm from the same inputs to read mhxpts(). On failure,
        /// carries the message and the code from lqvymb.
        /// </summary>
        internal static epdfjr lqvyme(string? gxfrif, epdflf gxfrig, out string? gxfrih)
        {
            string? ltsuyk2;
            if (!(lqvymb(gxfrif, gxfrig, out gxfrih, out ltsuyk2)))
            {
                return new epdfjr
                {
                    tbtfpu = false
                    , tbtfps = gxfrih
                    , tbtfpt = ltsuyk2
                };
            }
            epdfjm ltsuyk3 = new epdfjm(gxfrif, gxfrig);
            return new epdfjr
            {
                tbtfpu = true
                , tbtfpv = ltsuyk3.mhxpts()
            };
        }
        internal static bool lqvymf(string? gxfrif, epdflf gxfrig, out string? gxfrih)
        {
            epdfjm ltsuyk = new epdfjm(gxfrif, gxfrig);
            epdezz ltsuyk2 = new epdezz(ltsuyk);
            if (!(ltsuyk2.uniwnl(gxfrig, out gxfrih)))
            {
                return false;
            }
            gxfrih = null;
            return true;
        }
        internal static bool lqvymg(string? gxfrif, epdflf gxfrig, out string? gxfrih)
        {
            epdfjm ltsuyk = new epdfjm(gxfrif, gxfrig);
            epdezz ltsuyk2 = new epdezz(ltsuyk);
            if (!(ltsuyk2.uniwnn(gxfrig, out gxfrih)))
            {
                return false;
            }
            gxfrih = null;
            return true;
        }
        internal static bool lqvymh(string? gxfrif, epdflf gxfrig)
        {
            epdfjm ltsuyk = new epdfjm(gxfrif, gxfrig);
            epdezz ltsuyk2 = new epdezz(ltsuyk);
            return ltsuyk2.uniwnp(gxfrig.unilvd, gxfrig);
        }
        internal static bool lqvymi(string? gxfrif, epdflf gxfrig)
        {
            epdfjm ltsuyk = new epdfjm(gxfrif, gxfrig);
            epdezz ltsuyk2 = new epdezz(ltsuyk);
            return ltsuyk2.uniwnr(gxfrig.unilvd, gxfrig);
        }
        /// <summary>
        /// Same delegation as lqvymk.
        /// </summary>
        internal static void lqvymj(string? gxfrif, epdflf gxfrig)
        {
            epdfiy.qpaghv(gxfrif, gxfrig);
        }
        internal static void lqvymk(string? gxfrif, epdflf gxfrig)
        {
            epdfiy.qpaghv(gxfrif, gxfrig);
        }
        /// <summary>
        /// Returns true, meaning failure, for null or "". A whitespace-only key passes this test.
        /// </summary>
        private static bool lqvyml(string? gxfrif, epdflf gxfrig, out string? gxfrih)
        {
            if (!((gxfrif != null) && (gxfrif != "")))
            {
                gxfrih = epdfjg.skvniu(gxfrig);
                return true;
            }
            gxfrih = null;
            return false;
        }
        private static bool lqvymm(epdflf gxfrif, epdfjz gxfrig, out string? gxfrih)
        {
            // Inverts eccwrq so that true means failure, matching the convention of the chain in
            // lqvylq.
            return !epdfiz.eccwrq(gxfrif, gxfrig, out gxfrih);
        }
        /// <summary>
        /// Both a false result from eccwrr and a LicensingException count as failure. The exception
        /// message is folded into a default message from lqvymy only when eccwrr supplied none.
        /// </summary>
        private static bool lqvymn(string? gxfrif, epdflf gxfrig, epdfjz gxfrih, out string? gxfrii)
        {
            gxfrii = null;
            try
            {
                if (!(epdfiz.eccwrr(gxfrif, gxfrig, gxfrih, out gxfrii)))
                {
                    if (string.IsNullOrEmpty(gxfrii))
                    {
                        gxfrii = lqvymy(gxfrig, "", gxfrih);
                    }
                    return true;
                }
            }
            catch (LicensingException ltsuyk)
            {
                if (string.IsNullOrEmpty(gxfrii))
                {
                    gxfrii = lqvymy(gxfrig, ltsuyk.Message, gxfrih);
                }
                return true;
            }
            return false;
        }
        private static bool lqvymo(string? gxfrif, out string? gxfrig)
        {
            // The result of mkotdt is evaluated before the key test, and both must be true for
            // this check to fail.
            bool ltsuyk = epdfjo.mkotdt();
            if (epdfjm.mhxpto(gxfrif) && ltsuyk)
            {
                gxfrig = epdfjg.skvnjc(ltsuyk);
                return true;
            }
            gxfrig = null;
            return false;
        }
        private static bool lqvymp(string? gxfrif, epdflf gxfrig, out string? gxfrih)
        {
            if (epdfja.xrwfnr(gxfrif, gxfrig, out gxfrih))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Keys of type nxvpxt take the lqvymr path. Other keys fail if tuobco fails, or if tuobco
        /// passes and bcbfvo returns false; || skips bcbfvo after a tuobco failure.
        /// </summary>
        private static bool lqvymq(string? gxfrif, epdflf gxfrig, epdfjz gxfrih, out string? gxfrii)
        {
            gxfrii = null;
            if (gxfrih == epdfjz.nxvpxt)
            {
                return lqvymr(gxfrif, gxfrig, out gxfrii);
            }
            try
            {
                if (!epdfaa.tuobco(gxfrif, gxfrig, out gxfrii) || !(epdfhx.bcbfvo(gxfrif, gxfrig)))
                {
                    if (string.IsNullOrEmpty(gxfrii))
                    {
                        gxfrii = lqvymy(gxfrig, "");
                    }
                    return true;
                }
            }
            catch (LicensingException ltsuyk)
            {
                if (string.IsNullOrEmpty(gxfrii))
                {
                    gxfrii = lqvymy(gxfrig, ltsuyk.Message);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true on failure. A mhxptd failure is described by lqvymv; otherwise lqvymw
        /// decides. A LicensingException becomes a message built for nxvpxt.
        /// </summary>
        internal static bool lqvymr(string? gxfrif, epdflf gxfrig, out string? gxfrih)
        {
            gxfrih = null;
            try
            {
                epdfjm ltsuyj = new epdfjm(gxfrif, gxfrig);
                if (!(ltsuyj.mhxptd(out epdfkb ltsuyk2, null)))
                {
                    gxfrih = lqvymv(gxfrig, ltsuyk2);
                    return true;
                }
                return lqvymw(ltsuyj, gxfrig, out gxfrih);
            }
            catch (LicensingException ltsuyk)
            {
                gxfrih = lqvymy(gxfrig, ltsuyk.Message, epdfjz.nxvpxt);
                return true;
            }
        }
        /// <summary>
        /// nxvygr gets one (code, message) pair, and every other status shares the second pair.
        /// </summary>
        internal static (string, string) lqvyms(epdfkb gxfrif)
        {
            if (gxfrif != epdfkb.nxvygr)
            {
                return (epdfnd.vyicfx(52619), epdfnd.vyicfx(52608));
            }
            return (epdfnd.vyicfx(52568), epdfnd.vyicfx(52573));
        }
        private static string lqvymt(epdfkb gxfrif)
        {
            return lqvyms(gxfrif).Item2;
        }
        /// <summary>
        /// Defaults the status to nxvpxv. Because nxvqaj differs from nxvygr, the second test
        /// compares against the shared code used for every status other than nxvygr, so any string
        /// matching that code maps to nxvqaj.
        /// </summary>
        internal static bool lqvymu(string? gxfrif, out epdfkb gxfrig)
        {
            gxfrig = epdfkb.nxvpxv;
            if (gxfrif == lqvyms(epdfkb.nxvygr).Item1)
            {
                gxfrig = epdfkb.nxvygr;
                return true;
            }
            if (gxfrif == lqvyms(epdfkb.nxvqaj).Item1)
            {
                gxfrig = epdfkb.nxvqaj;
                return true;
            }
            return false;
        }
        /// <summary>
        /// nxvpxv gets a generic message for key type nxvpxs. nxvygr logs its text and builds a
        /// composite message for nxvpxt. Every other status logs its text and is wrapped by skvnix.
        /// </summary>
        internal static string lqvymv(epdflf gxfrif, epdfkb gxfrig)
        {
            string? ltsuyk;
            if (gxfrig == epdfkb.nxvpxv)
            {
                return lqvymy(gxfrif, "", epdfjz.nxvpxs);
            }
            if (gxfrig == epdfkb.nxvygr)
            {
                string ltsuyk3 = lqvymt(gxfrig);
                global::IronSoftware.Logger.Log(ltsuyk3, ConsoleColor.DarkYellow);
                ltsuyk = epdfnd.vyicfx(52599);
                return epdfjg.skvniw(gxfrif, epdfjz.nxvpxt, ltsuyk + epdfnd.vyicfx(52233) + ltsuyk3, epdfnd.vyicfx(52236));
            }
            string ltsuyk2 = lqvymt(gxfrig);
            global::IronSoftware.Logger.Log(ltsuyk2, ConsoleColor.DarkYellow);
            return epdfjg.skvnix(gxfrif, ltsuyk2);
        }
        /// <summary>
        /// Returns false, meaning no failure, when mhxptt(unilvd) is false. Otherwise it builds a
        /// message from the key's esvhfd and esvhfo and the product's names, with a different
        /// wording and product field depending on esvhfp, logs it, and returns true.
        /// </summary>
        internal static bool lqvymw(epdfjm gxfrif, epdflf gxfrig, out string? gxfrih)
        {
            gxfrih = null;
            if (!(gxfrif.mhxptt(gxfrig.unilvd)))
            {
                return false;
            }
            string ltsuyk;
            int ltsuyk0 = gxfrif.esvhfp ? 1 : 0;
            if ((ltsuyk0 != 0))
            {
                ltsuyk = gxfrig.unilve + epdfnd.vyicfx(52183) + gxfrif.esvhfd + epdfnd.vyicfx(52207) + string.Format(epdfnd.vyicfx(52125), gxfrif.esvhfo) + epdfnd.vyicfx(52149) + gxfrig.unilve + epdfnd.vyicfx(52032) + gxfrig.unilvh + epdfnd.vyicfx(52080);
            }
            else
            {
                ltsuyk = gxfrig.unilve + epdfnd.vyicfx(52001) + gxfrif.esvhfd + epdfnd.vyicfx(52207) + string.Format(epdfnd.vyicfx(51918), gxfrif.esvhfo) + epdfnd.vyicfx(51952) + gxfrig.unilvf + epdfnd.vyicfx(51939);
            }
            global::IronSoftware.Logger.Log(epdfnd.vyicfx(51877), ConsoleColor.DarkYellow);
            gxfrih = epdfjg.skvniw(gxfrig, epdfjz.nxvpxt, ltsuyk, null);
            return true;
        }
        /// <summary>
        /// Only a LicensingException from grekrv counts as failure, with its message passed on; any
        /// other exception propagates to the caller.
        /// </summary>
        private static bool lqvymx(string? gxfrif, epdflf gxfrig, out string? gxfrih)
        {
            try
            {
                epdfbt.grekrv(gxfrif, gxfrig);
            }
            catch (LicensingException ltsuyk)
            {
                gxfrih = ltsuyk.Message;
                return true;
            }
            gxfrih = null;
            return false;
        }
        /// <summary>
        /// Wraps non-blank detail between two fixed fragments, and a blank detail becomes "". A
        /// detail equal to one specific fixed string is formatted by skvniy; any other detail goes
        /// to skvniw with the key type.
        /// </summary>
        private static string lqvymy(epdflf gxfrif, string? gxfrig = "", epdfjz gxfrih = epdfjz.nxvpxs)
        {
            string ltsuyk = string.IsNullOrWhiteSpace(gxfrig) ? "" : epdfnd.vyicfx(51837) + gxfrig + epdfnd.vyicfx(51831);
            return (gxfrig == epdfnd.vyicfx(51823)) ? epdfjg.skvniy(gxfrif, ltsuyk) : epdfjg.skvniw(gxfrif, gxfrih, ltsuyk, null);
        }
    }
}
