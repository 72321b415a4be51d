/*
 * Checks a license key, held in KeyInfo, against a signed license string and a set of date and
 * number rules. The constructor checks one KeyInfo field through vrdbzh.wcwkoe and decodes the
 * signed license with a public key chosen by KeyInfo.wgmkid. It also decodes the key date and
 * pulls a number from the key's last dash segment; a failure in any of these throws
 * LicensingException. ValidateLicense and ValidateSignedLicense may check an application date,
 * then run a chain of checks that stops at the first failure and returns its message.
 * IsChecksumValid and IsKeyModified first compare a hash of the key fields with the first dash
 * segment of wgmkik, and only then recompute a checksum or signature.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Babel.Licensing;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal class LicenseValidator
{
	private readonly StringLicense license;

	private readonly DateTime keyDate;

	private readonly int keyNumber;
	/// <summary>
	/// license, keyDate and keyNumber are computed once, in the constructor, from the KeyInfo
	/// passed in, and every check reads them together with KeyInfo.
	/// </summary>
	public vrdbzs KeyInfo;
	public LicenseValidator(vrdbzs keyInfo)
	{
		KeyInfo = keyInfo;
		// If the check fails but gives a null error, a fixed fallback message is used instead.
		if (!vrdbzh.wcwkoe(KeyInfo.wgmkic.upobew, out var error))
		{
			throw new LicensingException(error ?? vrdccj.jwfycb(18420));
		}
		license = ValidateKey();
		keyDate = ParseKeyDate(KeyInfo.wgmkii);
		string lastSegment = KeyInfo.wgmkie.Split(new char[1] { '-' }).Last();
		// If the pattern finds nothing, Value is empty and int.Parse throws FormatException, which
		// is not wrapped in LicensingException.
		keyNumber = int.Parse(Regex.Match(lastSegment, vrdccj.jwfycb(18396)).Value);
	}
	public bool ValidateLicense(out string? message)
	{
		try
		{
			// When wgmkin is true the application-date check is skipped; otherwise the date part
			// of upobev must fall before the key date.
			if (!KeyInfo.wgmkin && !CheckApplicationDate(KeyInfo.wgmkic.upobev.Date, out message))
			{
				return false;
			}
			if (!CheckLicense(out message))
			{
				return false;
			}
		}
		catch (Exception ex)
		{
			// Every exception from the checks lands here. One recognised message gets a reply
			// built from the last three dash segments of wgmkik, while any other is wrapped and
			// logged; both return false.
			if (ex.Message.Contains(vrdccj.jwfycb(18344)))
			{
				string edition = GetLastSegments(KeyInfo.wgmkik);
				message = KeyInfo.wgmkic.upobew + vrdccj.jwfycb(17985) + KeyInfo.wgmkic.upobew + vrdccj.jwfycb(17964) + edition + vrdccj.jwfycb(17934) + KeyInfo.wgmkic.upobex + vrdccj.jwfycb(18156);
				IronSoftware.Logger.Log(vrdccj.jwfycb(18365) + ex.Message + vrdccj.jwfycb(17987), ConsoleColor.DarkYellow);
				return false;
			}
			message = vrdccj.jwfycb(17761) + ex.Message + vrdccj.jwfycb(17987);
			IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
			return false;
		}
		message = null;
		return true;
	}
	public bool CheckLicense(out string? message)
	{
		if (!CheckLicenseId(out message))
		{
			return false;
		}
		if (!CheckIssueDate(out message))
		{
			return false;
		}
		// The expiry date is checked only when wgmkim is true.
		if (KeyInfo.wgmkim && !CheckExpiryDate(out message))
		{
			return false;
		}
		message = null;
		return true;
	}
	public bool ValidateSignedLicense(out string? message)
	{
		try
		{
			if (!KeyInfo.wgmkin && !CheckApplicationDate(KeyInfo.wgmkic.upobev.Date, out message))
			{
				return false;
			}
			if (!CheckSignedLicense(out message))
			{
				return false;
			}
		}
		catch (BabelLicenseException ex)
		{
			if (ex.Message.Contains(vrdccj.jwfycb(17759)))
			{
				message = vrdccj.jwfycb(17703) + KeyInfo.wgmkic.upobew + vrdccj.jwfycb(17712) + string.Format(vrdccj.jwfycb(17679), KeyInfo.wgmkil) + vrdccj.jwfycb(17899) + KeyInfo.wgmkic.upobex + vrdccj.jwfycb(17906);
				return false;
			}
			message = vrdccj.jwfycb(17836);
			return false;
		}
		message = null;
		return true;
	}

	public bool CheckSignedLicense(out string? message)
	{
		if (!CheckLicenseId(out message))
		{
			return false;
		}
		// The signed path adds a license-type check between the id and issue-date checks.
		if (!CheckLicenseType(out message))
		{
			return false;
		}
		if (!CheckIssueDate(out message))
		{
			return false;
		}
		if (KeyInfo.wgmkim && !CheckExpiryDate(out message))
		{
			return false;
		}
		message = null;
		return true;
	}

	public bool IsChecksumValid(DateTime applicationDate)
	{
		// Returns false without touching the checksum when wgmkin is false and the application
		// date is not before the key date.
		if (!KeyInfo.wgmkin)
		{
			if (CheckApplicationDate(applicationDate, out _))
			{
				return IsChecksumValid();
			}
			return false;
		}
		return IsChecksumValid();
	}

	public bool IsChecksumValid()
	{
		if (MatchesKeyHash())
		{
			return MatchesChecksum();
		}
		return false;
	}

	public bool IsKeyModified(DateTime applicationDate)
	{
		// A false result also comes from a failed date check or a failed key hash, so false alone
		// does not show the key matches its signature.
		if (!KeyInfo.wgmkin)
		{
			if (CheckApplicationDate(applicationDate, out _))
			{
				return IsKeyModified();
			}
			return false;
		}
		return IsKeyModified();
	}

	public bool IsKeyModified()
	{
		if (MatchesKeyHash())
		{
			return HasDifferentSignature();
		}
		return false;
	}

	private bool HasDifferentSignature()
	{
		string keyString = BuildKeyString();
		string signature = vrdbzn.ngtgle(keyString);
		return KeyInfo.wgmkif != signature;
	}

	private bool MatchesChecksum()
	{
		// The checksum input covers wgmkik minus its first segment, while MatchesKeyHash compares
		// that first segment, so the two checks together cover the whole of wgmkik.
		string a = KeyInfo.wgmkid + vrdccj.jwfycb(17480) + KeyInfo.wgmkie + vrdccj.jwfycb(17480) + KeyInfo.wgmkif + vrdccj.jwfycb(17480) + ReverseKey() + vrdccj.jwfycb(17486) + KeyInfo.wgmkii + vrdccj.jwfycb(17480) + KeyInfo.wgmkij + vrdccj.jwfycb(17480) + SkipFirstSegment(KeyInfo.wgmkik, '-');
		int number = keyNumber;
		string b = vrdbzn.ngtglg(number.ToString(vrdccj.jwfycb(17488)), vrdbzh.hfcptl[KeyInfo.wgmkid]);
		string checksum = vrdbzn.ngtgle(a + b);
		return KeyInfo.wgmkih == checksum;
	}

	private bool CheckLicenseType(out string? message)
	{
		string keyString = BuildKeyString();
		string signature = vrdbzn.ngtgle(keyString);
		// The type is derived from the same signature HasDifferentSignature compares, and must
		// equal the type in the decoded license.
		string type = vrdbzn.ngtglh(signature, vrdbzh.hfcptl[KeyInfo.wgmkid]);
		if (type != license.Type)
		{
			message = vrdccj.jwfycb(17454);
			return false;
		}
		message = null;
		return true;
	}

	private bool MatchesKeyHash()
	{
		string a = KeyInfo.wgmkid + vrdccj.jwfycb(17430) + KeyInfo.wgmkie + vrdccj.jwfycb(17430) + KeyInfo.wgmkif + vrdccj.jwfycb(17430) + ReverseKey() + vrdccj.jwfycb(17430) + KeyInfo.wgmkih + vrdccj.jwfycb(17430) + KeyInfo.wgmkii + vrdccj.jwfycb(17430) + KeyInfo.wgmkij;
		string b = vrdbzn.ngtgli(a, vrdbzh.hfcptl[KeyInfo.wgmkid]);
		char[] separator = new char[1] { '-' };
		return b == KeyInfo.wgmkik.Split(separator)[0];
	}

	private bool CheckExpiryDate(out string? message)
	{
		if (!license.ExpireDate.HasValue)
		{
			message = vrdccj.jwfycb(17650);
			IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
			return false;
		}
		// The HasValue check above ensures difference has a value. The gap counts in either
		// direction: if the limit were 2, an expiry 1.5 days before or after keyDate would pass.
		TimeSpan? difference = license.ExpireDate - keyDate;
		TimeSpan value = difference.Value;
		if (Math.Abs(value.TotalDays) > vrdcck.jwfych(3))
		{
			message = vrdccj.jwfycb(17626);
			IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
			return false;
		}
		if (!vrdbzu.lajxyb(KeyInfo.wgmkik, vrdccj.jwfycb(17538), StringComparison.InvariantCulture))
		{
			message = vrdccj.jwfycb(17540);
			IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
			return false;
		}
		message = null;
		return true;
	}

	private bool CheckIssueDate(out string? message)
	{
		// wgmkil is compared with the decoded key date, and a gap past the limit in either
		// direction fails.
		TimeSpan timeSpan = KeyInfo.wgmkil - keyDate;
		if (Math.Abs(timeSpan.TotalDays) > vrdcck.jwfych(3))
		{
			message = vrdccj.jwfycb(17226);
			IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
			return false;
		}
		message = null;
		return true;
	}

	private bool CheckLicenseId(out string? message)
	{
		// int.Parse throws on a non-numeric license Id rather than returning false.
		int num = int.Parse(license.Id);
		if (num != keyNumber)
		{
			message = vrdccj.jwfycb(17161);
			IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
			return false;
		}
		message = null;
		return true;
	}

	private bool CheckApplicationDate(DateTime applicationDate, out string? message)
	{
		// Only date parts are compared. With a key date of the 10th at 15:00, an application date
		// of the 10th at 08:00 fails, because the two dates are equal.
		if (applicationDate.Date >= keyDate.Date)
		{
			message = KeyInfo.wgmkic.upobew + vrdccj.jwfycb(17393) + string.Format(vrdccj.jwfycb(17363), KeyInfo.wgmkib, keyDate) + vrdccj.jwfycb(17293) + KeyInfo.wgmkic.upobew + vrdccj.jwfycb(16987) + KeyInfo.wgmkic.upobez + vrdccj.jwfycb(16939);
			IronSoftware.Logger.Log(vrdccj.jwfycb(17144), ConsoleColor.DarkYellow);
			return false;
		}
		message = null;
		return true;
	}

	private StringLicense ValidateKey()
	{
		try
		{
			SerialManager manager = CreateSerialManager();
			// A failure to validate, or to cast the result to StringLicense, is logged with the
			// original message and thrown again as LicensingException.
			return (StringLicense)manager.Validate(KeyInfo.wgmkig, (Type?)null, null);
		}
		catch (Exception ex)
		{
			string message = vrdccj.jwfycb(17086) + ex.Message + vrdccj.jwfycb(17032) + KeyInfo.wgmkib + vrdccj.jwfycb(16713);
			IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
			throw new LicensingException(message);
		}
	}

	private SerialManager CreateSerialManager()
	{
		return new SerialManager
		{
			PublicKey = vrdbzh.hfcptm[KeyInfo.wgmkid]
		};
	}

	private static string GetLastSegments(string key)
	{
		// For "a-b-c-d-e", reversing gives e,d,c,b,a, taking three gives e,d,c, and reversing
		// again gives c,d,e. A key with fewer than three segments keeps them all.
		return string.Join(vrdccj.jwfycb(16722), key.Split(new char[1] { '-' }).Reverse().Take(3)
			.Reverse()
			.ToArray());
	}

	private static DateTime ParseKeyDate(string key)
	{
		try
		{
			// The remaining text is decoded to bytes, and the first eight are read as a double
			// number of days added to a fixed base date. Fewer than eight bytes makes BitConverter
			// throw, and that error is rethrown as LicensingException.
			string text = (key.StartsWith(vrdbzs.vfqcnq, StringComparison.InvariantCulture) ? key.Substring(2) : key.Substring(1));
			return DateTime.ParseExact(vrdccj.jwfycb(16720), vrdccj.jwfycb(16684), System.Globalization.CultureInfo.InvariantCulture).AddDays(BitConverter.ToDouble(vrdbzl.vbwmew(text), 0));
		}
		catch (Exception ex)
		{
			string message = vrdccj.jwfycb(16697) + ex.Message + vrdccj.jwfycb(16651) + key + vrdccj.jwfycb(16888);
			IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
			throw new LicensingException(message);
		}
	}

	private string BuildKeyString()
	{
		return string.Concat(new string[10]
		{
			string.Format(vrdccj.jwfycb(16895), vrdbzh.hfcptl[KeyInfo.wgmkid][keyNumber % 4]),
			string.Format(vrdccj.jwfycb(16835), keyNumber),
			vrdccj.jwfycb(16836),
			KeyInfo.wgmkie,
			vrdccj.jwfycb(16836),
			KeyInfo.wgmkij,
			vrdccj.jwfycb(16836),
			KeyInfo.wgmkii,
			vrdccj.jwfycb(16836),
			keyDate.ToString(vrdccj.jwfycb(16800), System.Globalization.CultureInfo.InvariantCulture)
		});
	}

	private static string SkipFirstSegment(string key, char separatorChar)
	{
		string separator = string.Format(vrdccj.jwfycb(16812), separatorChar);
		char[] separators = new char[1] { separatorChar };
		// For "A-B-C", splitting gives A, B and C, the first is dropped, and B and C are joined
		// with the formatted separator. A key with a single segment gives an empty string.
		return string.Join(separator, key.Split(separators).Skip(1)
			.ToArray());
	}

	private string ReverseKey()
	{
		// Reverses wgmkig character by character, so "abc" becomes "cba". Both the key hash and
		// the checksum use this reversed form.
		return new string(KeyInfo.wgmkig.Reverse().ToArray());
	}
}
