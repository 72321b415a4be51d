/*
 * Resolves and checks license keys for a product, caching both the key found for each product and
 * each key-and-product result. A key is taken from the qyfebw property if set, otherwise it is
 * read from assembly configuration, and then it passes through a fixed series of checks in vqsaoi,
 * where the first failure ends the run with a message. A process-wide isLicensed flag lets vqsaoh
 * return early once any validation has passed. Setting qyfebw to a new value clears that flag and
 * the result cache. The qyfebv switch turns every check into a failure.
 */
using IronSoftware;
using IronSoftware.Exceptions;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Reflection;
using System.Threading;

namespace AlleNo.Extensions
{
	internal static class vnhuzn
	{
		/// <summary>
		/// Maps the product's wxipbt name to the key found in configuration. An empty string
		/// records a search that found nothing, so the configuration is not searched again.
		/// </summary>
		private static readonly ConcurrentDictionary<string, string> licenseKeyCache;

		/// <summary>
		/// Holds one result per key-and-product pair. Only a cached true ends vqsaoi early; a
		/// cached false lets the full check run again.
		/// </summary>
		private static readonly ConcurrentDictionary<(string, vnhvbw), bool> validationCache;

		/// <summary>
		/// Shared by every product. It is set after any successful vqsaoi run and cleared only when
		/// qyfebw gets a different value.
		/// </summary>
		private static bool isLicensed;

		private static readonly object syncRoot;

		private static string licenseKey;

		private static bool isDisabled;

		internal const string adqypx = "Error 0x01 while validating license key";

		/// <summary>
		/// When true, vqsaoh, vqsaoi and vqsaol return false, and vqsaom throws.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static bool qyfebv
		{
			get
			{
				return isDisabled;
			}
			set
			{
				isDisabled = value;
			}
		}

		public static string qyfebw
		{
			get
			{
				return licenseKey;
			}
			// Clearing happens only when the value really changes, so assigning the same key again
			// keeps cached results and the isLicensed flag.
			set
			{
				vnhuzw.iatncm();
				if (licenseKey != value)
				{
					licenseKey = value;
					isLicensed = false;
					validationCache.Clear();
				}
			}
		}

		static vnhuzn()
		{
			licenseKeyCache = new ConcurrentDictionary<string, string>();
			validationCache = new ConcurrentDictionary<(string, vnhvbw), bool>();
			isLicensed = false;
			syncRoot = new object();
			licenseKey = null;
			isDisabled = false;
		}

		/// <summary>
		/// Returns true without checking the product when isLicensed is already set. The lock
		/// covers only that read, and the full validation below runs outside it.
		/// </summary>
		public static bool vqsaoh(vnhvbw product, bool allowUnlockCode = false)
		{
			if (qyfebv)
			{
				return false;
			}
			object obj = syncRoot;
			bool flag = false;
			try
			{
				Monitor.Enter(obj, ref flag);
				if (isLicensed)
				{
					return true;
				}
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}
			string message;
			return vqsaoi(product, vqsaoo(product), out message, allowUnlockCode);
		}

		/// <summary>
		/// Checks run in a fixed order: missing key, product match, key check, environment, unlock,
		/// key type, then full validation. Each failure records false for the pair before
		/// returning. The keyType computed here is reused by the later checks.
		/// </summary>
		public static bool vqsaoi(vnhvbw product, string key, out string message, bool allowUnlockCode = false)
		{
			if (qyfebv)
			{
				message = "";
				return false;
			}
			if (IsKeyMissing(key, product, out message))
			{
				return false;
			}
			if (validationCache.TryGetValue((key, product), out var cached) && cached)
			{
				return true;
			}
			vnhvaq keyType = vnhvar.qihtjq(key);
			if (FailsProductCheck(product, keyType, out message))
			{
				validationCache.AddOrUpdate((key, product), false, (k, v) => false);
				return false;
			}
			if (FailsKeyCheck(key, product, out message))
			{
				validationCache.AddOrUpdate((key, product), false, (k, v) => false);
				return false;
			}
			if (FailsEnvironmentCheck(key, out message))
			{
				validationCache.AddOrUpdate((key, product), false, (k, v) => false);
				return false;
			}
			// With allowUnlockCode, a failure whose message starts with the adqypx text is only
			// logged, and the key goes on to the remaining checks instead of failing here.
			if (FailsUnlockCheck(key, product, out message))
			{
				if (allowUnlockCode && message != null && message.StartsWith("Error 0x01 while validating license key"))
				{
					Logger.Log("License key is likely to be an unlock code for " + product.wxipbt + ". For more details, see https://ironpdf.com/faqs/#key-da Adding it to the property or setup method.", ConsoleColor.DarkYellow);
				}
				else
				{
					validationCache.AddOrUpdate((key, product), false, (k, v) => false);
					return false;
				}
			}
			if (FailsKeyTypeCheck(key, product, keyType, out message))
			{
				validationCache.AddOrUpdate((key, product), false, (k, v) => false);
				return false;
			}
			if (FailsValidation(key, product, keyType, out message))
			{
				validationCache.AddOrUpdate((key, product), false, (k, v) => false);
				return false;
			}
			isLicensed = true;
			validationCache.AddOrUpdate((key, product), true, (k, v) => true);
			return true;
		}

		/// <summary>
		/// Tries three spellings of the setting: as given, lower-case, then with dashes turned into
		/// underscores. For "A-b.License" these are "A-b.License", "a-b.license" and "A_b.License".
		/// The last result is returned even if it is blank. Exceptions are logged and give null.
		/// </summary>
		public static string vqsaoj(string settingName, Assembly assembly)
		{
			try
			{
				vnhvdp reader = new vnhvdp();
				string text = reader.mcdsdi(settingName, assembly);
				if (!string.IsNullOrWhiteSpace(text))
				{
					return text;
				}
				text = reader.mcdsdi(settingName.ToLowerInvariant(), assembly);
				if (!string.IsNullOrWhiteSpace(text))
				{
					return text;
				}
				text = reader.mcdsdi(settingName.Replace('-', '_'), assembly);
				return text;
			}
			catch (Exception ex)
			{
				Logger.Log("Error while looking for license key in dll file. ", ex, ConsoleColor.DarkRed);
			}
			return null;
		}

		[Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
		public static bool vqsaok()
		{
			return vqsaol();
		}

		public static bool vqsaol()
		{
			if (qyfebv)
			{
				return false;
			}
			return vnhvaf.tcveix();
		}

		/// <summary>
		/// A blank key is replaced by the one vqsaoo resolves. A failed check throws with its
		/// message, or with an empty message if there is none.
		/// </summary>
		public static void vqsaom(vnhvbw product, string key = null)
		{
			if (qyfebv)
			{
				throw new LicensingException(product);
			}
			string text = (string.IsNullOrWhiteSpace(key) ? vqsaoo(product) : key);
			if (!vqsaoi(product, text, out var message))
			{
				throw new LicensingException(message ?? "");
			}
		}

		/// <summary>
		/// A blank key, or any exception from the parse, gives null.
		/// </summary>
		public static DateTime? vqsaon(string key)
		{
			if (string.IsNullOrWhiteSpace(key))
			{
				return null;
			}
			try
			{
				return vnhvad.qfddsl(key);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Lookup order: the qyfebw property, the per-product cache, "&lt;wxipbt&gt;.License" in
		/// configuration, then a fixed setting name. A cached empty string is returned as it is,
		/// and IsKeyMissing in vqsaoi then treats it as missing.
		/// </summary>
		public static string vqsaoo(vnhvbw product)
		{
			// After the ?? "" the value is never null, so only the empty test matters.
			string key = (qyfebw ?? "").Trim();
			if (key != null && key != "")
			{
				Logger.Log("License key will not be evaluated at C# level as full trial mode is activated.", ConsoleColor.DarkYellow);
				return key;
			}
			if (licenseKeyCache.TryGetValue(product.wxipbt, out var value))
			{
				return value;
			}
			string settingName = product.wxipbt + ".License";
			key = vqsaoj(settingName, product.wxipbr);
			if (key != null && key != "")
			{
				licenseKeyCache.AddOrUpdate(product.wxipbt, key, (k, v) => key);
				// Assigning qyfebw here also clears the result cache and isLicensed, because the
				// stored key changes.
				qyfebw = key;
				Logger.Log("License key was obtained from application configs.", ConsoleColor.DarkYellow);
				return key;
			}
			settingName = "TortaNor";
			key = vqsaoj(settingName, product.wxipbr);
			if (key != null && key != "")
			{
				licenseKeyCache.AddOrUpdate(product.wxipbt, key, (k, v) => key);
				qyfebw = key;
				Logger.Log("License key was obtained from entry assembly config.", ConsoleColor.DarkYellow);
				return key;
			}
			licenseKeyCache.TryAdd(product.wxipbt, "");
			return null;
		}

		/// <summary>
		/// Keeps a stored date per product. The first call, or a record without a date, stores
		/// today plus days and returns false. Later calls ignore days and compare whole dates,
		/// returning true once the stored date is at least one day past. For a stored date of the
		/// 10th, the 10th gives 0 days and false, and the 11th gives -1 and true.
		/// </summary>
		public static bool vqsaop(vnhvbw product, int days)
		{
			string x = product.wxipbt ?? "";
			vnhvcr record = vnhvbr<vnhvcr>.ydlicw(x, vnhuzw.iatncj());
			if (record == null)
			{
				record = new vnhvcr();
				record.wutpkx = vnhuzw.iatncj();
				record.uvokmm = product.wxipbt;
				record.wutpky = DateTime.UtcNow.AddDays(days);
				record.ydlicy();
				return false;
			}
			if (record.wutpky == null)
			{
				record.wutpky = DateTime.UtcNow.AddDays(days);
				record.ydlicy();
				return false;
			}
			DateTime value = record.wutpky.Value;
			TimeSpan timeSpan = value.Date - DateTime.UtcNow.Date;
			return timeSpan.TotalDays <= -1.0;
		}

		/// <summary>
		/// Like vqsaon, this gives null for a blank key or any exception.
		/// </summary>
		public static string vqsaoq(string key)
		{
			if (string.IsNullOrWhiteSpace(key))
			{
				return null;
			}
			try
			{
				return vnhvad.qfddsh(key);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Runs four checks in order, and the first failure supplies the message. The last two give
		/// no message of their own, so fixed resource texts are used.
		/// </summary>
		internal static bool vqsaor(string key, vnhvbw product, out string message)
		{
			if (!vqsaox(key, product, out message))
			{
				return false;
			}
			if (!vqsaoy(key, product, out message))
			{
				return false;
			}
			if (!vqsaoz(key, product))
			{
				message = SR.Resources.LCM_NoLicenseProvided;
				return false;
			}
			if (!vqsapa(key, product))
			{
				message = SR.Resources.LCM_KeyIsInvalid;
				return false;
			}
			message = null;
			return true;
		}

		internal static bool vqsaos(string key, vnhvbw product, out string message)
		{
			string title;
			return vqsaot(key, product, out message, out title);
		}

		/// <summary>
		/// Keys of type wsucrq go only through the deployment status check, and only that path can
		/// set title. Other keys go through four checker steps in order.
		/// </summary>
		internal static bool vqsaot(string key, vnhvbw product, out string message, out string title)
		{
			title = null;
			vnhvad licenseData = new vnhvad(key, product);
			if (licenseData.dmmjwj == vnhvaq.wsucrq)
			{
				return ValidateDeployment(licenseData, product, out message, out title);
			}
			vnhuqq checker = new vnhuqq(licenseData);
			if (!checker.wgesms(product, out message))
			{
				return false;
			}
			if (!checker.wgesmu(product, out message))
			{
				return false;
			}
			if (!checker.wgesmw())
			{
				string text = SR.Resources.LCM_ExpiredLicense;
				message = vnhuzx.vaiwyz(product, text);
				return false;
			}
			if (!checker.wgesmy())
			{
				string text2 = SR.Resources.LCM_ExpiredTrialLicense;
				message = vnhuzx.vaiwyz(product, text2);
				return false;
			}
			message = null;
			return true;
		}

		private static bool ValidateDeployment(vnhvad licenseData, vnhvbw product, out string message, out string title)
		{
			if (!licenseData.qfddrx(out var status))
			{
				(string, string) tuple = vqsapk(status);
				title = tuple.Item1;
				message = tuple.Item2;
				Logger.Log(message, ConsoleColor.DarkYellow);
				return false;
			}
			message = null;
			title = null;
			return true;
		}

		/// <summary>
		/// Deployment-type keys and empty keys give false. Otherwise the product is built from the
		/// text before the first dash, so "ABC-123-X" is checked against "ABC".
		/// </summary>
		internal static bool vqsaov(string key)
		{
			if (key == null || key == "")
			{
				return false;
			}
			if (vnhvar.qihtjq(key) == vnhvaq.wsucrq)
			{
				return false;
			}
			string text = key.Split('-')[0];
			vnhvbw product = new vnhvac(text);
			string message;
			return vqsaos(key, product, out message);
		}

		/// <summary>
		/// On success the key data is built a second time to fill lpscte. On failure the message
		/// and title from vqsaot are carried into the result.
		/// </summary>
		internal static vnhvai vqsaow(string key, vnhvbw product, out string message)
		{
			if (!vqsaot(key, product, out message, out var title))
			{
				return new vnhvai
				{
					lpsctd = false,
					lpsctb = message,
					lpsctc = title
				};
			}
			vnhvad licenseData = new vnhvad(key, product);
			return new vnhvai
			{
				lpsctd = true,
				lpscte = licenseData.qfddsm()
			};
		}

		internal static bool vqsaox(string key, vnhvbw product, out string message)
		{
			vnhvad licenseData = new vnhvad(key, product);
			vnhuqq checker = new vnhuqq(licenseData);
			if (!checker.wgesmr(product, out message))
			{
				return false;
			}
			message = null;
			return true;
		}

		internal static bool vqsaoy(string key, vnhvbw product, out string message)
		{
			vnhvad licenseData = new vnhvad(key, product);
			vnhuqq checker = new vnhuqq(licenseData);
			if (!checker.wgesmt(product, out message))
			{
				return false;
			}
			message = null;
			return true;
		}

		internal static bool vqsaoz(string key, vnhvbw product)
		{
			vnhvad licenseData = new vnhvad(key, product);
			vnhuqq checker = new vnhuqq(licenseData);
			return checker.wgesmv(product.wxipbs, product);
		}

		internal static bool vqsapa(string key, vnhvbw product)
		{
			vnhvad licenseData = new vnhvad(key, product);
			vnhuqq checker = new vnhuqq(licenseData);
			return checker.wgesmx(product.wxipbs, product);
		}

		internal static void vqsapb(string key, vnhvbw product)
		{
			vnhuzp.nxircv(key, product);
		}

		internal static void vqsapc(string key, vnhvbw product)
		{
			vnhuzp.nxircv(key, product);
		}

		/// <summary>
		/// Only null or the empty string counts as missing. A whitespace-only key goes on to the
		/// later checks.
		/// </summary>
		private static bool IsKeyMissing(string key, vnhvbw product, out string message)
		{
			if (key == null || key == "")
			{
				message = vnhuzx.vaiwyy(product);
				return true;
			}
			message = null;
			return false;
		}

		private static bool FailsProductCheck(vnhvbw product, vnhvaq keyType, out string message)
		{
			return !vnhuzq.viulvq(product, keyType, out message);
		}

		/// <summary>
		/// A failed check with no message gets a built one. A LicensingException is turned into a
		/// failure, and its text is used only when no message was set yet.
		/// </summary>
		private static bool FailsKeyTypeCheck(string key, vnhvbw product, vnhvaq keyType, out string message)
		{
			message = null;
			try
			{
				if (!vnhuzq.viulvr(key, product, keyType, out message))
				{
					if (string.IsNullOrEmpty(message))
					{
						message = BuildErrorMessage(product, "", keyType);
					}
					return true;
				}
			}
			catch (LicensingException ex)
			{
				if (string.IsNullOrEmpty(message))
				{
					message = BuildErrorMessage(product, ex.Message, keyType);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Fails only when qfddsi accepts the key and the tcveiy environment test is false.
		/// </summary>
		private static bool FailsEnvironmentCheck(string key, out string message)
		{
			bool flag = vnhvaf.tcveiy();
			if (vnhvad.qfddsi(key) && !flag)
			{
				message = vnhuzx.vaiwzg(flag);
				return true;
			}
			message = null;
			return false;
		}

		/// <summary>
		/// Returns the result of mqgdbl directly, so a true from mqgdbl is reported as a failure.
		/// </summary>
		private static bool FailsKeyCheck(string key, vnhvbw product, out string message)
		{
			if (!vnhuzr.mqgdbl(key, product, out message))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Deployment-type keys go to vqsapj. Other keys must pass both gtotbu and ljdovx. A
		/// failure with no message gets a default one.
		/// </summary>
		private static bool FailsValidation(string key, vnhvbw product, vnhvaq keyType, out string message)
		{
			message = null;
			if (keyType == vnhvaq.wsucrq)
			{
				return vqsapj(key, product, out message);
			}
			try
			{
				if (!vnhuqr.gtotbu(key, product, out message) || !vnhuyo.ljdovx(key, product))
				{
					if (string.IsNullOrEmpty(message))
					{
						message = BuildErrorMessage(product);
					}
					return true;
				}
			}
			catch (LicensingException ex)
			{
				if (string.IsNullOrEmpty(message))
				{
					message = BuildErrorMessage(product, ex.Message);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// A true result means failure. A failed status check gives a status-based message.
		/// Otherwise vqsapo decides based on expiry.
		/// </summary>
		internal static bool vqsapj(string key, vnhvbw product, out string message)
		{
			bool result = false;
			message = null;
			try
			{
				vnhvad licenseData = new vnhvad(key, product);
				vnhvas status;
				if (!licenseData.qfddrx(out status))
				{
					message = vqsapn(product, status);
					result = true;
				}
				else
				{
					result = vqsapo(licenseData, product, out message);
				}
			}
			catch (LicensingException ex)
			{
				message = BuildErrorMessage(product, ex.Message, vnhvaq.wsucrq);
				return true;
			}
			return result;
		}

		/// <summary>
		/// Returns a title and message pair. Only wkyqrn maps to the local-development pair, and
		/// every other status maps to the no-deployment pair.
		/// </summary>
		internal static (string, string) vqsapk(vnhvas status)
		{
			if (status != vnhvas.wkyqrn)
			{
				return (SR.Resources.LCM_NoDeploymentLicense, SR.Resources.LCM_NoLicenseKeyFoundAt);
			}
			return (SR.Resources.LCM_LocalDevelopmentOnly, SR.Resources.LCM_TheDevelopmentOnlyLicenseKeyHandlesApplicationsOnLocalhost);
		}

		private static string GetDeploymentMessage(vnhvas status)
		{
			return vqsapk(status).Item2;
		}

		/// <summary>
		/// Reverses vqsapk by title. Since every status other than wkyqrn shares one title, a match
		/// on that title is reported as wkyqru. When nothing matches, status stays wsucru and the
		/// result is false.
		/// </summary>
		internal static bool vqsapm(string title, out vnhvas status)
		{
			status = vnhvas.wsucru;
			if (title == vqsapk(vnhvas.wkyqrn).Item1)
			{
				status = vnhvas.wkyqrn;
				return true;
			}
			if (title == vqsapk(vnhvas.wkyqru).Item1)
			{
				status = vnhvas.wkyqru;
				return true;
			}
			return false;
		}

		/// <summary>
		/// wsucru gives the generic error. wkyqrn and every other status are logged and formatted
		/// through vaiwza and vaiwzb.
		/// </summary>
		internal static string vqsapn(vnhvbw product, vnhvas status)
		{
			if (status == vnhvas.wsucru)
			{
				return BuildErrorMessage(product);
			}
			if (status == vnhvas.wkyqrn)
			{
				string text = GetDeploymentMessage(status);
				Logger.Log(text, ConsoleColor.DarkYellow);
				string heading = "";
				return vnhuzx.vaiwza(product, vnhvaq.wsucrq, heading + text, "");
			}
			string text2 = GetDeploymentMessage(status);
			Logger.Log(text2, ConsoleColor.DarkYellow);
			return vnhuzx.vaiwzb(product, text2);
		}

		/// <summary>
		/// Returns false, meaning no failure, unless qfddsn flags the key for wxipbs. In that case
		/// dmmjwu picks the trial or paid wording, and the expiry date is written as full month
		/// name, two-digit day and four-digit year.
		/// </summary>
		internal static bool vqsapo(vnhvad licenseData, vnhvbw product, out string message)
		{
			message = null;
			if (!licenseData.qfddsn(product.wxipbs))
			{
				return false;
			}
			string str = ((!licenseData.dmmjwu) ? (product.wxipbt + " on " + licenseData.dmmjwi + " has expired on " + string.Format("{0:MMMM dd, yyyy}", licenseData.dmmjwt) + ", but you can visit " + product.wxipbt + " licensing at " + product.wxipbw + " to extend it.") : (product.wxipbt + " trial on " + licenseData.dmmjwi + " has expired on " + string.Format("{0:MMMM dd, yyyy}", licenseData.dmmjwt) + ", but you can visit " + product.wxipbu + " to extend it."));
			string expiryMessage = str;
			message = vnhuzx.vaiwza(product, vnhvaq.wsucrq, expiryMessage, null);
			Logger.Log(SR.Resources.LCM_ExpiredLicense, ConsoleColor.DarkYellow);
			return true;
		}

		/// <summary>
		/// Any LicensingException from jmqbyo becomes a failure carrying the exception's message.
		/// Other exception types are not caught here.
		/// </summary>
		private static bool FailsUnlockCheck(string key, vnhvbw product, out string message)
		{
			try
			{
				vnhusk.jmqbyo(key, product);
			}
			catch (LicensingException ex)
			{
				message = ex.Message;
				return true;
			}
			message = null;
			return false;
		}

		/// <summary>
		/// A non-blank detail is wrapped as " ( detail )". The exact adqypx text picks vaiwzc, and
		/// any other detail goes to vaiwza with the given key type.
		/// </summary>
		private static string BuildErrorMessage(vnhvbw product, string detail = "", vnhvaq keyType = vnhvaq.wsucrn)
		{
			string str = (string.IsNullOrWhiteSpace(detail) ? "" : (" ( " + detail + " )"));
			if (detail == "Error 0x01 while validating license key")
			{
				return vnhuzx.vaiwzc(product, str);
			}
			return vnhuzx.vaiwza(product, keyType, str, null);
		}
	}
}
