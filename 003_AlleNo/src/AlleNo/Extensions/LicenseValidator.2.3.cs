/*
 * Decides whether a product may run by finding a license key and putting it through an ordered
 * chain of checks, and keeps a successful result in static state. IsLicensed and EnsureLicensed
 * both get a key from GetLicenseKey, which tries an explicitly set LicenseKey first and then
 * configuration values read for the product. They pass that key to ValidateLicense, which stops at
 * the first failing check and hands that check's error message out. Only a full pass sets
 * licenseValidated, which lets later IsLicensed calls return early until a different key is
 * assigned. Setting ForceUnlicensed short-circuits the entry points before any key is looked at.
 * The remaining helpers wrap a qmdzgt key in a qmdyxh checker for single rules, and IsTrialExpired
 * keeps a stored trial record for each product.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
	internal static class LicenseValidator
	{
		/// <summary>
		/// When set, IsLicensed, ValidateLicense and DevelopmentEnvironmentDetected return the
		/// qmdzjx.akunde(0)-derived value without touching any key, and EnsureLicensed throws at
		/// once.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static bool ForceUnlicensed
		{
			get
			{
				return LicenseValidator.forceUnlicensed;
			}
			set
			{
				LicenseValidator.forceUnlicensed = value;
			}
		}

		public static string LicenseKey
		{
			get
			{
				return LicenseValidator.licenseKey;
			}
			set
			{
				// Only a changed key resets licenseValidated, so assigning the same key again
				// keeps a cached success, while a new key must pass ValidateLicense again before
				// IsLicensed can take its early return.
				bool flag = LicenseValidator.licenseKey != value;
				if (flag)
				{
					LicenseValidator.licenseValidated = qmdzjx.akunde(0) != 0;
					LicenseValidator.licenseKey = value;
				}
			}
		}

		/// <summary>
		/// Maps product.rkqsef to the key found in configuration, or to the empty-string
		/// placeholder that GetLicenseKey inserts before reading configuration.
		/// </summary>
		private static readonly Dictionary<string, string> licenseKeyCache;

		private static bool licenseValidated;

		/// <summary>
		/// Locked by IsLicensed around its read of licenseValidated.
		/// </summary>
		private static readonly object syncRoot;

		private static string licenseKey;

		private static bool forceUnlicensed;

		/// <summary>
		/// licenseKey starts null, so GetLicenseKey goes on to configuration until a key is
		/// assigned.
		/// </summary>
		static LicenseValidator()
		{
			LicenseValidator.licenseKeyCache = new Dictionary<string, string>();
			LicenseValidator.syncRoot = new object();
			LicenseValidator.licenseValidated = qmdzjx.akunde(0) != 0;
			LicenseValidator.forceUnlicensed = qmdzjx.akunde(0) != 0;
			LicenseValidator.licenseKey = null;
		}

		/// <summary>
		/// Checks ForceUnlicensed, then the cached flag under syncRoot; the lock is released before
		/// ValidateLicense runs, and the error message from validation is discarded.
		/// </summary>
		public static bool IsLicensed(qmdzia product)
		{
			bool flag = LicenseValidator.ForceUnlicensed;
			if (flag)
			{
				return qmdzjx.akunde(0) != 0;
			}
			object obj = LicenseValidator.syncRoot;
			bool lockTaken = qmdzjx.akunde(0) != 0;
			try
			{
				// The lockTaken overload lets the finally block release the monitor only if it was
				// actually acquired.
				Monitor.Enter(obj, ref lockTaken);
				bool validated = LicenseValidator.licenseValidated;
				if (validated)
				{
					return qmdzjx.akunde(1) != 0;
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(obj);
				}
			}
			string errorMessage;
			return LicenseValidator.ValidateLicense(product, LicenseValidator.GetLicenseKey(product), out errorMessage);
		}

		/// <summary>
		/// Checks run in a fixed order: missing key, environment, subscription, development-key
		/// use, parsing, registration, then key validation. Each one writes errorMessage and the
		/// first failure ends the chain, so reordering changes which message a caller sees when
		/// several checks would fail.
		/// </summary>
		public static bool ValidateLicense(qmdzia product, string licenseKey, out string errorMessage)
		{
			bool flag = LicenseValidator.ForceUnlicensed;
			bool result;
			if (flag)
			{
				errorMessage = qmdzjw.akundb(30888);
				result = (qmdzjx.akunde(0) != 0);
			}
			else
			{
				bool flag2 = LicenseValidator.IsKeyMissing(licenseKey, product, out errorMessage);
				if (flag2)
				{
					result = (qmdzjx.akunde(0) != 0);
				}
				else
				{
					bool flag3 = LicenseValidator.FailsEnvironmentCheck(product, out errorMessage);
					if (flag3)
					{
						result = (qmdzjx.akunde(0) != 0);
					}
					else
					{
						bool flag4 = LicenseValidator.FailsSubscriptionCheck(licenseKey, product, out errorMessage);
						if (flag4)
						{
							result = (qmdzjx.akunde(0) != 0);
						}
						else
						{
							bool flag5 = LicenseValidator.IsDevelopmentKeyMisused(licenseKey, out errorMessage);
							if (flag5)
							{
								result = (qmdzjx.akunde(0) != 0);
							}
							else
							{
								bool flag6 = LicenseValidator.FailsKeyParsing(licenseKey, product, out errorMessage);
								if (flag6)
								{
									result = (qmdzjx.akunde(0) != 0);
								}
								else
								{
									bool flag7 = LicenseValidator.FailsRegistrationCheck(licenseKey, product, out errorMessage);
									if (flag7)
									{
										result = (qmdzjx.akunde(0) != 0);
									}
									else
									{
										bool flag8 = LicenseValidator.FailsKeyValidation(licenseKey, product, out errorMessage);
										if (flag8)
										{
											result = (qmdzjx.akunde(0) != 0);
										}
										else
										{
											// This is the only place licenseValidated is set from
											// validation, and it stays set until the LicenseKey
											// setter sees a different key.
											LicenseValidator.licenseValidated = (qmdzjx.akunde(1) != 0);
											result = (qmdzjx.akunde(1) != 0);
										}
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Tries three spellings of the key through qmdzjr.rwgrpm against the given assembly: as
		/// given, lower-cased with the invariant culture, then with each qmdzjx.akunde(45)
		/// character replaced by qmdzjx.akunde(28). The first non-blank result wins, the third
		/// attempt is returned even if blank, and any exception is logged and gives null.
		/// </summary>
		public static string ReadConfigurationValue(string key, Assembly assembly)
		{
			string text = null;
			try
			{
				qmdzjr reader = new qmdzjr();
				text = reader.rwgrpm(key, assembly);
				bool flag = !string.IsNullOrWhiteSpace(text);
				if (flag)
				{
					return text;
				}
				text = reader.rwgrpm(key.ToLowerInvariant(), assembly);
				bool flag2 = !string.IsNullOrWhiteSpace(text);
				if (flag2)
				{
					return text;
				}
				text = reader.rwgrpm(key.Replace((char)qmdzjx.akunde(45), (char)qmdzjx.akunde(28)), assembly);
				return text;
			}
			catch (Exception ex)
			{
				IronSoftware.Logger.Log(qmdzjw.akundb(30952), ex, (ConsoleColor)qmdzjx.akunde(7));
			}
			return null;
		}

		[Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
		public static bool IsDevelopmentEnvironment()
		{
			return LicenseValidator.DevelopmentEnvironmentDetected();
		}

		/// <summary>
		/// Apart from the ForceUnlicensed case, the answer comes from qmdzgv.gpmdca;
		/// IsDevelopmentKeyMisused relies on it.
		/// </summary>
		public static bool DevelopmentEnvironmentDetected()
		{
			bool flag = LicenseValidator.ForceUnlicensed;
			bool result;
			if (flag)
			{
				result = qmdzjx.akunde(0) != 0;
			}
			else
			{
				result = qmdzgv.gpmdca();
			}
			return result;
		}

		/// <summary>
		/// A null or whitespace licenseKey argument falls back to GetLicenseKey. Under
		/// ForceUnlicensed the exception is built from the product; otherwise it carries
		/// ValidateLicense's message, with null turned into an empty string.
		/// </summary>
		public static void EnsureLicensed(qmdzia product, string licenseKey = null)
		{
			bool flag = LicenseValidator.ForceUnlicensed;
			if (flag)
			{
				throw new LicensingException(product);
			}
			string text = string.IsNullOrWhiteSpace(licenseKey) ? LicenseValidator.GetLicenseKey(product) : licenseKey;
			string text2;
			bool flag2 = !LicenseValidator.ValidateLicense(product, text, out text2);
			if (flag2)
			{
				string text3 = text2;
				bool flag3 = text3 == null;
				if (flag3)
				{
					text3 = "";
				}
				throw new LicensingException(text3);
			}
		}

		/// <summary>
		/// Returns null both for a blank key and when qmdzgt.xdhlar throws, whatever the exception
		/// type.
		/// </summary>
		public static DateTime? GetExpiryDate(string licenseKey)
		{
			bool flag = string.IsNullOrWhiteSpace(licenseKey);
			DateTime? result;
			if (flag)
			{
				result = null;
			}
			else
			{
				try
				{
					result = qmdzgt.xdhlar(licenseKey);
				}
				catch
				{
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Lookup order: trimmed LicenseKey, the cached value for product.rkqsef, a configuration
		/// key made of rkqsef plus a fixed suffix, then one fixed configuration key; both
		/// configuration reads use the product.rkqsed assembly.
		/// </summary>
		public static string GetLicenseKey(qmdzia product)
		{
			string configKey = null;
			string currentKey = LicenseValidator.LicenseKey ?? "";
			string text = currentKey.Trim();
			bool flag = text != null && text != "";
			if (flag)
			{
				IronSoftware.Logger.Log(qmdzjw.akundb(30757), (ConsoleColor)qmdzjx.akunde(4));
				return text;
			}
			// A cached value may be the empty placeholder, so with nothing configured the first
			// call returns null and every later call for that product returns an empty string
			// without reading configuration again.
			bool flag2 = LicenseValidator.licenseKeyCache.ContainsKey(product.rkqsef);
			if (flag2)
			{
				return LicenseValidator.licenseKeyCache[product.rkqsef];
			}
			// Added before the reads so a later call hits the cache even when both reads fail; the
			// ContainsKey check above keeps Add from meeting a duplicate key.
			LicenseValidator.licenseKeyCache.Add(product.rkqsef, "");
			configKey = product.rkqsef + qmdzjw.akundb(30734);
			text = LicenseValidator.ReadConfigurationValue(configKey, product.rkqsed);
			bool flag3 = text != null && text != "";
			if (flag3)
			{
				LicenseValidator.licenseKeyCache[product.rkqsef] = text;
				// Assigning the global LicenseKey makes the first branch serve later calls for
				// every product, and it resets licenseValidated if the key differs.
				LicenseValidator.LicenseKey = text;
				IronSoftware.Logger.Log(qmdzjw.akundb(30738), (ConsoleColor)qmdzjx.akunde(4));
				return text;
			}
			configKey = qmdzjw.akundb(30788);
			text = LicenseValidator.ReadConfigurationValue(configKey, product.rkqsed);
			bool flag4 = text != null && text != "";
			if (flag4)
			{
				LicenseValidator.licenseKeyCache[product.rkqsef] = text;
				LicenseValidator.LicenseKey = text;
				IronSoftware.Logger.Log(qmdzjw.akundb(30803), (ConsoleColor)qmdzjx.akunde(4));
				return text;
			}
			return null;
		}

		/// <summary>
		/// The trial record is loaded by product.rkqsef together with qmdzgm.lxxeuq(). A missing
		/// record, or one with no expiry, gets an expiry of UtcNow plus trialDays and is saved
		/// through edapav before the qmdzjx.akunde(0)-derived value is returned.
		/// </summary>
		public static bool IsTrialExpired(qmdzia product, int trialDays)
		{
			string text = product.rkqsef ?? "";
			qmdzit trial = qmdzhv<qmdzit>.edapat(text, qmdzgm.lxxeuq());
			bool flag = trial == null;
			if (flag)
			{
				trial = new qmdzit();
				trial.tpwiea = product.rkqsef;
				trial.rnsuav = new DateTime?(DateTime.UtcNow.AddDays((double)trialDays));
				trial.rnsuau = qmdzgm.lxxeuq();
				trial.edapav();
				return qmdzjx.akunde(0) != 0;
			}
			DateTime? expiry = trial.rnsuav;
			bool flag2 = !expiry.HasValue;
			if (flag2)
			{
				trial.rnsuav = new DateTime?(DateTime.UtcNow.AddDays((double)trialDays));
				trial.edapav();
				return qmdzjx.akunde(0) != 0;
			}
			DateTime dateTime = expiry.Value;
			// Only the UTC dates are compared, so an expiry at 23:00 and a current time of 01:00
			// on the same day give TotalDays of 0. That day count is tested against
			// qmdzjx.akundh(0), and the resulting 0 or 1 is compared with qmdzjx.akunde(0).
			TimeSpan timeSpan = dateTime.Date - DateTime.UtcNow.Date;
			return (timeSpan.TotalDays <= qmdzjx.akundh(0) ? 0 : 1) == qmdzjx.akunde(0);
		}

		/// <summary>
		/// Handles a blank key or an exception the same way as GetExpiryDate, but decodes through
		/// qmdzgt.xdhlao.
		/// </summary>
		public static string DecodeLicenseKey(string licenseKey)
		{
			bool flag = string.IsNullOrWhiteSpace(licenseKey);
			string result;
			if (flag)
			{
				result = null;
			}
			else
			{
				try
				{
					result = qmdzgt.xdhlao(licenseKey);
				}
				catch
				{
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Four rules run in order. The first two supply their own messages, the two product checks
		/// get fixed texts, and only a full pass sets errorMessage to null. Each rule builds its
		/// own qmdzgt and qmdyxh from the key.
		/// </summary>
		internal static bool ValidateKeyRules(string licenseKey, qmdzia product, out string errorMessage)
		{
			bool flag = !LicenseValidator.PassesKeyCheck(licenseKey, product, out errorMessage);
			bool result;
			if (flag)
			{
				result = (qmdzjx.akunde(0) != 0);
			}
			else
			{
				bool flag2 = !LicenseValidator.PassesExtendedKeyCheck(licenseKey, product, out errorMessage);
				if (flag2)
				{
					result = (qmdzjx.akunde(0) != 0);
				}
				else
				{
					bool flag3 = !LicenseValidator.PassesProductCheck(licenseKey, product);
					if (flag3)
					{
						errorMessage = qmdzjw.akundb(31163);
						result = (qmdzjx.akunde(0) != 0);
					}
					else
					{
						bool flag4 = !LicenseValidator.PassesSecondaryProductCheck(licenseKey, product);
						if (flag4)
						{
							errorMessage = qmdzjw.akundb(31213);
							result = (qmdzjx.akunde(0) != 0);
						}
						else
						{
							errorMessage = null;
							result = (qmdzjx.akunde(1) != 0);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// One checker runs arsmhr, arsmht, arsmhv and arsmhx in order. The last two give no
		/// message of their own, so a fixed text is formatted for the product through
		/// qmdzgn.cngdrm.
		/// </summary>
		internal static bool ValidateKey(string licenseKey, qmdzia product, out string errorMessage)
		{
			qmdzgt key = new qmdzgt(licenseKey, product);
			qmdyxh checker = new qmdyxh(key);
			bool flag = !checker.arsmhr(product, out errorMessage);
			if (flag)
			{
				return qmdzjx.akunde(0) != 0;
			}
			bool flag2 = !checker.arsmht(product, out errorMessage);
			if (flag2)
			{
				return qmdzjx.akunde(0) != 0;
			}
			bool flag3 = !checker.arsmhv();
			if (flag3)
			{
				string text = qmdzjw.akundb(31191);
				errorMessage = qmdzgn.cngdrm(product, text);
				return qmdzjx.akunde(0) != 0;
			}
			bool flag4 = !checker.arsmhx();
			if (flag4)
			{
				string text2 = qmdzjw.akundb(30977);
				errorMessage = qmdzgn.cngdrm(product, text2);
				return qmdzjx.akunde(0) != 0;
			}
			errorMessage = null;
			return qmdzjx.akunde(1) != 0;
		}

		/// <summary>
		/// Only null or "" count as empty here, so a whitespace-only key reaches the split.
		/// </summary>
		internal static bool IsValidKey(string licenseKey)
		{
			bool isEmpty = (licenseKey == null || licenseKey == "") ? (qmdzjx.akunde(1) != 0) : (qmdzjx.akunde(0) != 0);
			if (isEmpty)
			{
				return qmdzjx.akunde(0) != 0;
			}
			// The product is built with qmdzgs from the piece at index qmdzjx.akunde(0) after
			// splitting on the qmdzjx.akunde(45) character; a key without that character yields
			// itself as the only piece.
			string productName = licenseKey.Split(new char[]
			{
				(char)qmdzjx.akunde(45)
			})[qmdzjx.akunde(0)];
			qmdzia product = new qmdzgs(productName);
			string text;
			return LicenseValidator.ValidateKey(licenseKey, product, out text);
		}

		/// <summary>
		/// On failure the result carries ValidateKey's message; on success it carries rgtrik from a
		/// fresh qmdzgt, and errorMessage is already null from ValidateKey.
		/// </summary>
		internal static qmdzgy GetKeyValidationResult(string licenseKey, qmdzia product, out string errorMessage)
		{
			bool flag = !LicenseValidator.ValidateKey(licenseKey, product, out errorMessage);
			if (flag)
			{
				return new qmdzgy
				{
					rgtrij = new bool?(qmdzjx.akunde(0) != 0),
					rgtrii = errorMessage
				};
			}
			qmdzgt key = new qmdzgt(licenseKey, product);
			return new qmdzgy
			{
				rgtrij = new bool?(qmdzjx.akunde(1) != 0),
				rgtrik = key.xdhlas()
			};
		}

		internal static bool PassesKeyCheck(string licenseKey, qmdzia product, out string errorMessage)
		{
			qmdzgt key = new qmdzgt(licenseKey, product);
			qmdyxh checker = new qmdyxh(key);
			bool flag = !checker.arsmhq(product, out errorMessage);
			bool result;
			if (flag)
			{
				result = (qmdzjx.akunde(0) != 0);
			}
			else
			{
				errorMessage = null;
				result = (qmdzjx.akunde(1) != 0);
			}
			return result;
		}

		internal static bool PassesExtendedKeyCheck(string licenseKey, qmdzia product, out string errorMessage)
		{
			qmdzgt key = new qmdzgt(licenseKey, product);
			qmdyxh checker = new qmdyxh(key);
			bool flag = !checker.arsmhs(product, out errorMessage);
			bool result;
			if (flag)
			{
				result = (qmdzjx.akunde(0) != 0);
			}
			else
			{
				errorMessage = null;
				result = (qmdzjx.akunde(1) != 0);
			}
			return result;
		}

		internal static bool PassesProductCheck(string licenseKey, qmdzia product)
		{
			qmdzgt key = new qmdzgt(licenseKey, product);
			qmdyxh checker = new qmdyxh(key);
			return checker.arsmhu(product.rkqsee, product);
		}

		internal static bool PassesSecondaryProductCheck(string licenseKey, qmdzia product)
		{
			qmdzgt key = new qmdzgt(licenseKey, product);
			qmdyxh checker = new qmdyxh(key);
			return checker.arsmhw(product.rkqsee, product);
		}

		/// <summary>
		/// Forwards to qmdzgg.hdpmmv, exactly as RecordKeyUsageForProduct does.
		/// </summary>
		internal static void RecordKeyUsage(string licenseKey, qmdzia product)
		{
			qmdzgg.hdpmmv(licenseKey, product);
		}

		internal static void RecordKeyUsageForProduct(string licenseKey, qmdzia product)
		{
			qmdzgg.hdpmmv(licenseKey, product);
		}

		/// <summary>
		/// Whitespace-only keys are not treated as missing and go on to the later checks.
		/// </summary>
		private static bool IsKeyMissing(string licenseKey, qmdzia product, out string errorMessage)
		{
			bool isEmpty = (licenseKey == null || licenseKey == "") ? (qmdzjx.akunde(1) != 0) : (qmdzjx.akunde(0) != 0);
			if (isEmpty)
			{
				errorMessage = qmdzgn.cngdrl(product);
				return qmdzjx.akunde(1) != 0;
			}
			errorMessage = null;
			return qmdzjx.akunde(0) != 0;
		}

		/// <summary>
		/// The outcome of qmdzgh.ocgrys, as 1 or 0, is compared with qmdzjx.akunde(0); errorMessage
		/// comes straight from that call.
		/// </summary>
		private static bool FailsEnvironmentCheck(qmdzia product, out string errorMessage)
		{
			return (qmdzgh.ocgrys(product, out errorMessage) ? 1 : 0) == qmdzjx.akunde(0);
		}

		/// <summary>
		/// A false result or a LicensingException from qmdzgh.ocgryt counts as failure. Other
		/// exception types are not caught here and propagate.
		/// </summary>
		private static bool FailsRegistrationCheck(string licenseKey, qmdzia product, out string errorMessage)
		{
			errorMessage = null;
			try
			{
				bool flag = !qmdzgh.ocgryt(licenseKey, product, out errorMessage);
				if (flag)
				{
					bool flag2 = string.IsNullOrEmpty(errorMessage);
					if (flag2)
					{
						errorMessage = LicenseValidator.BuildErrorMessage(product, "");
					}
					return qmdzjx.akunde(1) != 0;
				}
			}
			catch (LicensingException ex)
			{
				// Because errorMessage is an out parameter, a message ocgryt assigned before
				// throwing is still visible here and is kept; only an empty one is replaced by the
				// wrapped exception text.
				bool flag3 = string.IsNullOrEmpty(errorMessage);
				if (flag3)
				{
					errorMessage = LicenseValidator.BuildErrorMessage(product, ex.Message);
				}
				return qmdzjx.akunde(1) != 0;
			}
			return qmdzjx.akunde(0) != 0;
		}

		/// <summary>
		/// Fails only when qmdzgt.xdhlap accepts the key and no development environment is
		/// detected; the detection flag is passed to qmdzgn.cngdrq for the message.
		/// </summary>
		private static bool IsDevelopmentKeyMisused(string licenseKey, out string errorMessage)
		{
			bool flag = LicenseValidator.DevelopmentEnvironmentDetected();
			bool result;
			if (qmdzgt.xdhlap(licenseKey) && !flag)
			{
				errorMessage = qmdzgn.cngdrq(new bool?(flag));
				result = (qmdzjx.akunde(1) != 0);
			}
			else
			{
				errorMessage = null;
				result = (qmdzjx.akunde(0) != 0);
			}
			return result;
		}

		/// <summary>
		/// The message from qmdzgi.xgspep is passed out unchanged on both branches.
		/// </summary>
		private static bool FailsSubscriptionCheck(string licenseKey, qmdzia product, out string errorMessage)
		{
			bool flag = qmdzgi.xgspep(licenseKey, product, out errorMessage);
			bool result;
			if (flag)
			{
				result = (qmdzjx.akunde(1) != 0);
			}
			else
			{
				result = (qmdzjx.akunde(0) != 0);
			}
			return result;
		}

		private static bool FailsKeyValidation(string licenseKey, qmdzia product, out string errorMessage)
		{
			errorMessage = null;
			try
			{
				// Short-circuit evaluation means qmdzff.qwaedn runs only after qmdyxi.wfikik
				// accepts the key. If qwaedn then rejects it, the message is whatever wfikik left,
				// or the generic text when that is empty.
				bool flag = !qmdyxi.wfikik(licenseKey, product, out errorMessage) || !qmdzff.qwaedn(licenseKey, product);
				if (flag)
				{
					bool flag2 = string.IsNullOrEmpty(errorMessage);
					if (flag2)
					{
						errorMessage = LicenseValidator.BuildErrorMessage(product, "");
					}
					return qmdzjx.akunde(1) != 0;
				}
			}
			catch (LicensingException ex)
			{
				bool flag3 = string.IsNullOrEmpty(errorMessage);
				if (flag3)
				{
					errorMessage = LicenseValidator.BuildErrorMessage(product, ex.Message);
				}
				return qmdzjx.akunde(1) != 0;
			}
			return qmdzjx.akunde(0) != 0;
		}

		/// <summary>
		/// Only a LicensingException from qmdyzb.sxqijv counts as failure, and its message is
		/// passed out verbatim; any other exception propagates.
		/// </summary>
		private static bool FailsKeyParsing(string licenseKey, qmdzia product, out string errorMessage)
		{
			bool result;
			try
			{
				qmdyzb.sxqijv(licenseKey, product);
				errorMessage = null;
				result = (qmdzjx.akunde(0) != 0);
			}
			catch (LicensingException ex)
			{
				errorMessage = ex.Message;
				result = (qmdzjx.akunde(1) != 0);
			}
			return result;
		}

		/// <summary>
		/// A blank detail gives an empty text; otherwise the detail is placed between two fixed
		/// strings before qmdzgn.cngdrm formats it for the product.
		/// </summary>
		private static string BuildErrorMessage(qmdzia product, string detail = "")
		{
			bool flag = string.IsNullOrWhiteSpace(detail);
			string text;
			if (flag)
			{
				text = "";
			}
			else
			{
				text = qmdzjw.akundb(31338) + detail + qmdzjw.akundb(31356);
			}
			return qmdzgn.cngdrm(product, text);
		}
	}
}
