/*
 * Holds process-wide licence state in static fields and checks keys for a product. jmldnv finds a
 * key from the hbntiv property, a per-product cache, or settings read through jmldnr; jmldnq
 * validates it through klvqtg.hoqldq and klvqxr.ypkifc, retrying with a klvqte wrapper of the
 * product, and stores the outcome in isValidated. jmldnt turns a failure into a
 * LicensingException. The jmldnw to jmldoc helpers each build a klvqtf from the key and run its
 * checks.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using IronSoftware;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions;
internal static class klvqyq
{
	/// <summary>
	/// Maps a product's mkfgkx to the key found for it; jmldnv adds an entry before searching
	/// settings, so later calls for that product read the cache instead of the settings.
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<string, string> keyCache;

	/// <summary>
	/// Outcome of the last full validation in jmldnq; once it is true, jmldnq returns early for any
	/// non-blank key.
	/// </summary>
	private static bool isValidated;

	private static string licenseKey;

	/// <summary>
	/// Backing field for hbntiu; when set, jmldnq, jmldns and jmldnt take their first branch before
	/// any key is read.
	/// </summary>
	private static bool licensingFlag;

	[EditorBrowsable(EditorBrowsableState.Never)]
	public static bool hbntiu
	{
		get
		{
			return licensingFlag;
		}
		set
		{
			licensingFlag = value;
		}
	}

	public static string hbntiv
	{
		get
		{
			return licenseKey;
		}
		// Every assignment also rewrites isValidated, so the outcome cached by jmldnq is replaced
		// whenever a new key is stored.
		set
		{
			isValidated = klvraq.diqdgz(1) != 0;
			licenseKey = value;
		}
	}

	/// <summary>
	/// Validates against whatever key jmldnv finds and discards the message.
	/// </summary>
	public static bool jmldnp(klvqyv product)
	{
		string message;
		return jmldnq(product, jmldnv(product), out message);
	}

	/// <summary>
	/// Checks run in order: the hbntiu override, a blank key, the cached isValidated flag, then
	/// full validation; the first three return without calling any validator.
	/// </summary>
	public static bool jmldnq(klvqyv product, string key, out string message)
	{
		if (hbntiu)
		{
			message = klvrap.diqdgv(21064);
			return klvraq.diqdgz(1) != 0;
		}
		message = null;
		if (string.IsNullOrWhiteSpace(key))
		{
			return klvraq.diqdgz(1) != 0;
		}
		if (isValidated)
		{
			return klvraq.diqdgz(0) != 0;
		}
		bool valid;
		try
		{
			// If hoqldq fails without a message, one is assembled from the key and the product's
			// mkfgkx and mkfgkz.
			valid = klvqtg.hoqldq(key, product, out message);
			if (!valid && string.IsNullOrEmpty(message))
			{
				string[] parts = new string[klvraq.diqdgz(17)];
				parts[klvraq.diqdgz(1)] = klvrap.diqdgv(21501);
				parts[klvraq.diqdgz(0)] = key;
				parts[klvraq.diqdgz(5)] = klvrap.diqdgv(21461);
				parts[klvraq.diqdgz(6)] = product.mkfgkx;
				parts[klvraq.diqdgz(7)] = klvrap.diqdgv(21409);
				parts[klvraq.diqdgz(4)] = product.mkfgkz;
				parts[klvraq.diqdgz(9)] = klvrap.diqdgv(21293);
				message = string.Concat(parts);
			}
			if (valid)
			{
				// Only a key that passed hoqldq is also checked by klvqxr.ypkifc.
				valid = klvqxr.ypkifc(key, product);
			}
			// On failure, unless the upper-cased mkfgkx starts with a looked-up prefix, validation
			// recurses with a klvqte built from the product, and message is replaced by that
			// call's.
			if (!valid && !product.mkfgkx.ToUpperInvariant().StartsWith(klvrap.diqdgv(21756)))
			{
				klvqte fallbackProduct = new klvqte(product);
				valid = jmldnq(fallbackProduct, key, out message);
			}
			isValidated = valid;
		}
		catch (Exception ex)
		{
			// Any exception from the validators lands here; message is built, including
			// ex.Message, only when none was set, and isValidated keeps its previous value.
			valid = klvraq.diqdgz(1) != 0;
			if (string.IsNullOrWhiteSpace(message))
			{
				string[] parts = new string[klvraq.diqdgz(23)];
				parts[klvraq.diqdgz(1)] = klvrap.diqdgv(21501);
				parts[klvraq.diqdgz(0)] = key;
				parts[klvraq.diqdgz(5)] = klvrap.diqdgv(21461);
				parts[klvraq.diqdgz(6)] = product.mkfgkx;
				parts[klvraq.diqdgz(7)] = klvrap.diqdgv(21702);
				parts[klvraq.diqdgz(4)] = ex.Message;
				parts[klvraq.diqdgz(9)] = klvrap.diqdgv(21706);
				parts[klvraq.diqdgz(17)] = product.mkfgkz;
				parts[klvraq.diqdgz(10)] = klvrap.diqdgv(21293);
				message = string.Concat(parts);
			}
		}
		return valid;
	}

	/// <summary>
	/// Reads a setting through klvrak.mmrmfi, trying the name as given, then lower-cased, then with
	/// one character replaced by another; the first non-blank value wins, the third attempt is
	/// returned as read, and exceptions are logged and give null.
	/// </summary>
	public static string jmldnr(string settingName, Assembly assembly)
	{
		try
		{
			klvrak reader = new klvrak();
			string text = reader.mmrmfi(settingName, assembly);
			if (!string.IsNullOrWhiteSpace(text))
			{
				return text;
			}
			text = reader.mmrmfi(settingName.ToLowerInvariant(), assembly);
			if (!string.IsNullOrWhiteSpace(text))
			{
				return text;
			}
			text = reader.mmrmfi(settingName.Replace((char)klvraq.diqdgz(41), (char)klvraq.diqdgz(24)), assembly);
			return text;
		}
		catch (Exception ex)
		{
			Logger.Log(klvrap.diqdgv(22071), ex, (ConsoleColor)klvraq.diqdgz(7));
		}
		return null;
	}

	/// <summary>
	/// Answers from the hbntiu override first, then from whether a debugger is attached, then from
	/// the app domain's friendly name and the command line; errors while reading those are ignored
	/// and the final return applies.
	/// </summary>
	public static bool jmldns()
	{
		if (hbntiu)
		{
			return klvraq.diqdgz(1) != 0;
		}
		if (Debugger.IsAttached)
		{
			return klvraq.diqdgz(0) != 0;
		}
		try
		{
			if (AppDomain.CurrentDomain.FriendlyName.EndsWith(klvrap.diqdgv(22417), (StringComparison)klvraq.diqdgz(5)) || AppDomain.CurrentDomain.FriendlyName.wrqfdn(klvrap.diqdgv(22397), (StringComparison)klvraq.diqdgz(5)) || Environment.CommandLine.wrqfdn(klvrap.diqdgv(22397), (StringComparison)klvraq.diqdgz(5)))
			{
				return klvraq.diqdgz(0) != 0;
			}
		}
		catch
		{
		}
		return klvraq.diqdgz(1) != 0;
	}

	/// <summary>
	/// Throws when hbntiu is set, whatever the key; otherwise checks the given key, or jmldnv's
	/// when that is blank, and throws with jmldnq's message on failure.
	/// </summary>
	public static void jmldnt(klvqyv product, string key = null)
	{
		if (hbntiu)
		{
			throw new LicensingException(product);
		}
		string keyToCheck = ((!string.IsNullOrWhiteSpace(key)) ? key : jmldnv(product));
		if (!jmldnq(product, keyToCheck, out var message))
		{
			throw new LicensingException(product, message);
		}
	}

	/// <summary>
	/// Gives klvqtf.jyainl for the key, or null when the key is blank or building the klvqtf
	/// throws.
	/// </summary>
	public static DateTime? jmldnu(string key)
	{
		if (string.IsNullOrWhiteSpace(key))
		{
			return null;
		}
		try
		{
			klvqtf license = new klvqtf(key, null);
			return license.jyainl;
		}
		catch
		{
			return null;
		}
	}

	/// <summary>
	/// Search order: the hbntiv property, the per-product cache, the setting named mkfgkx plus a
	/// suffix, then a second fixed setting name; a found key is cached and stored in hbntiv, so
	/// later calls return it at the first step.
	/// </summary>
	public static string jmldnv(klvqyv product)
	{
		string key = (hbntiv ?? "").Trim();
		if (!string.IsNullOrWhiteSpace(key))
		{
			Logger.Log(klvrap.diqdgv(22297), (ConsoleColor)klvraq.diqdgz(9));
			return key;
		}
		if (keyCache.ContainsKey(product.mkfgkx))
		{
			return keyCache[product.mkfgkx];
		}
		// The entry is added before the settings lookup, so a second call for a product whose
		// settings held no key returns this cached value instead of searching again.
		keyCache.Add(product.mkfgkx, klvrap.diqdgv(22709));
		string settingName = product.mkfgkx + klvrap.diqdgv(22717);
		key = jmldnr(settingName, product.mkfgkv);
		if (!string.IsNullOrWhiteSpace(key))
		{
			keyCache[product.mkfgkx] = key;
			hbntiv = key;
			Logger.Log(klvrap.diqdgv(22664), (ConsoleColor)klvraq.diqdgz(9));
			return key;
		}
		settingName = klvrap.diqdgv(22619);
		key = jmldnr(settingName, product.mkfgkv);
		if (!string.IsNullOrWhiteSpace(key))
		{
			keyCache[product.mkfgkx] = key;
			hbntiv = key;
			Logger.Log(klvrap.diqdgv(22586), (ConsoleColor)klvraq.diqdgz(9));
			return key;
		}
		return null;
	}

	/// <summary>
	/// Stops at the first failing check: jmldnz, jmldoa, then the date checks jmldob and jmldoc
	/// against product.mkfgkw, which set fixed messages.
	/// </summary>
	internal static bool jmldnw(string key, klvqyv product, out string message)
	{
		if (!jmldnz(key, product, out message))
		{
			return klvraq.diqdgz(1) != 0;
		}
		if (!jmldoa(key, product, out message))
		{
			return klvraq.diqdgz(1) != 0;
		}
		if (!jmldob(key, product.mkfgkw))
		{
			message = klvrap.diqdgv(23106);
			return klvraq.diqdgz(1) != 0;
		}
		if (!jmldoc(key, product.mkfgkw))
		{
			message = klvrap.diqdgv(23097);
			return klvraq.diqdgz(1) != 0;
		}
		message = null;
		return klvraq.diqdgz(0) != 0;
	}

	/// <summary>
	/// Same stop-at-first-failure pattern on one klvqtf: ybvkha, ybvkhc, ybvkhe, then ybvkhg.
	/// </summary>
	internal static bool jmldnx(string key, klvqyv product, out string message)
	{
		klvqtf license = new klvqtf(key, product);
		if (!license.ybvkha(out message))
		{
			return klvraq.diqdgz(1) != 0;
		}
		if (!license.ybvkhc(out message))
		{
			return klvraq.diqdgz(1) != 0;
		}
		if (!license.ybvkhe())
		{
			message = klvrap.diqdgv(23366);
			return klvraq.diqdgz(1) != 0;
		}
		if (!license.ybvkhg())
		{
			message = klvrap.diqdgv(23356);
			return klvraq.diqdgz(1) != 0;
		}
		message = null;
		return klvraq.diqdgz(0) != 0;
	}

	/// <summary>
	/// Once jmldnx passes, builds a fresh klvqtf and returns its ybvkhy text as message.
	/// </summary>
	internal static bool jmldny(string key, klvqyv product, out string message)
	{
		if (!jmldnx(key, product, out message))
		{
			return klvraq.diqdgz(1) != 0;
		}
		klvqtf license = new klvqtf(key, product);
		message = license.ybvkhy();
		return klvraq.diqdgz(0) != 0;
	}

	internal static bool jmldnz(string key, klvqyv product, out string message)
	{
		klvqtf license = new klvqtf(key, product);
		if (!license.ybvkgz(out message))
		{
			return klvraq.diqdgz(1) != 0;
		}
		message = null;
		return klvraq.diqdgz(0) != 0;
	}

	internal static bool jmldoa(string key, klvqyv product, out string message)
	{
		klvqtf license = new klvqtf(key, product);
		if (!license.ybvkhb(out message))
		{
			return klvraq.diqdgz(1) != 0;
		}
		message = null;
		return klvraq.diqdgz(0) != 0;
	}

	/// <summary>
	/// jmldob and jmldoc build the klvqtf without a product and ask it to check the given date.
	/// </summary>
	internal static bool jmldob(string key, DateTime date)
	{
		klvqtf license = new klvqtf(key, null);
		return license.ybvkhd(date);
	}

	internal static bool jmldoc(string key, DateTime date)
	{
		klvqtf license = new klvqtf(key, null);
		return license.ybvkhf(date);
	}

	/// <summary>
	/// Runs before the class is first used; both flags start from looked-up comparisons and no key
	/// is stored.
	/// </summary>
	static klvqyq()
	{
		keyCache = new System.Collections.Generic.Dictionary<string, string>();
		licensingFlag = klvraq.diqdgz(1) != 0;
		isValidated = klvraq.diqdgz(1) != 0;
		licenseKey = null;
	}
}
