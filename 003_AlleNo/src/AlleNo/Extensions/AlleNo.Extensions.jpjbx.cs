/*
 * Checks a license record held in a jpjcgy against a serial validated by Babel.Licensing's
 * SerialManager, and against dates, an id and parts of a key. The constructor does the shared work
 * in a fixed order. It checks the product's entries in both jpjcgq tables, validates the serial
 * (tnvndz) into a StringLicense, decodes tnvneb into a date, and parses an id from tnvndx. Each
 * failure there throws. The public yjewj* methods chain the private Verify* checks, stop at the
 * first one that fails and pass its message out. yjewjp and yjewjr also turn exceptions into a
 * false result with a message.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Babel.Licensing;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
	internal class jpjbxp
	{
		private readonly Babel.Licensing.StringLicense license;

		/// <summary>
		/// Decoded from tnvneb; it is the reference date for the build-date, drift and expiry
		/// checks.
		/// </summary>
		private readonly DateTime licenseDate;

		/// <summary>
		/// Must equal license.Id. It also selects an element of the product's rmoymg entry in
		/// BuildLicenseData and feeds rreaym in VerifyKeySignature.
		/// </summary>
		private readonly int licenseId;

		public jpjcgy wrshku;

		public jpjbxp(jpjcgy info)
		{
			wrshku = info;
			// Runs before ValidateLicense, so an unknown product fails with its own
			// LicensingException before any serial is read.
			EnsureProductKeys();
			license = ValidateLicense();
			licenseDate = DecodeDate(wrshku.tnvneb);
			string value = wrshku.tnvndx;
			char[] separator = new char[1] { (char)jpjcjf.wfdlyg(57) };
			// Only the part after the last separator is searched for the id.
			string text = value.Split(separator).Last();
			// If the regex finds no match, Value is empty and int.Parse throws; this exception
			// leaves the constructor unwrapped.
			licenseId = int.Parse(Regex.Match(text, jpjcje.wfdlyd(3288)).Value);
		}

		/// <summary>
		/// Unless tnvneg is set, the build date from tnvndv must come before licenseDate; after
		/// that yjewjq runs. Every exception is caught here, including a failed int.Parse in
		/// VerifyLicenseId. One message pattern gets a product-specific text; all others get a
		/// generic wrapped message.
		/// </summary>
		public bool yjewjp(out string message)
		{
			try
			{
				if (!wrshku.tnvneg && !VerifyBuildDate(wrshku.tnvndv.ubclhn.Date, out message))
				{
					return false;
				}
				if (!yjewjq(out message))
				{
					return false;
				}
			}
			catch (Exception val)
			{
				if (val.Message.Contains(jpjcje.wfdlyd(3253)))
				{
					// Passes up to three trailing key parts of tnvned into the message.
					string text = LastKeyParts(wrshku.tnvned);
					string[] obj = new string[8];
					obj[0] = wrshku.tnvndv.ubclho;
					obj[1] = jpjcje.wfdlyd(3143);
					obj[2] = wrshku.tnvndv.ubclho;
					obj[3] = jpjcje.wfdlyd(3117);
					obj[4] = text;
					obj[5] = jpjcje.wfdlyd(3093);
					obj[6] = wrshku.tnvndv.ubclhp;
					obj[7] = jpjcje.wfdlyd(3570);
					message = string.Concat(obj);
					IronSoftware.Logger.Log(jpjcje.wfdlyd(3474) + val.Message + jpjcje.wfdlyd(3449), ConsoleColor.DarkYellow);
					return false;
				}
				message = jpjcje.wfdlyd(3399) + val.Message + jpjcje.wfdlyd(3449);
				IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
				return false;
			}
			message = null;
			return true;
		}

		/// <summary>
		/// Checks run in this order, so when several fail, the id message is the one reported. The
		/// expiry check runs only when tnvnef is set.
		/// </summary>
		public bool yjewjq(out string message)
		{
			if (!VerifyLicenseId(out message))
			{
				return false;
			}
			if (!VerifyDateDrift(out message))
			{
				return false;
			}
			if (wrshku.tnvnef && !VerifyExpireDate(out message))
			{
				return false;
			}
			message = null;
			return true;
		}

		/// <summary>
		/// Same flow as yjewjp, but it uses yjewjs, which adds the license-type check. It catches
		/// only BabelLicenseException, so other exceptions propagate, and its messages are not
		/// logged here.
		/// </summary>
		public bool yjewjr(out string message)
		{
			try
			{
				if (!wrshku.tnvneg && !VerifyBuildDate(wrshku.tnvndv.ubclhn.Date, out message))
				{
					return false;
				}
				if (!yjewjs(out message))
				{
					return false;
				}
			}
			catch (BabelLicenseException val)
			{
				if (val.Message.Contains(jpjcje.wfdlyd(12998)))
				{
					string[] obj = new string[7];
					obj[0] = jpjcje.wfdlyd(12960);
					obj[1] = wrshku.tnvndv.ubclho;
					obj[2] = jpjcje.wfdlyd(12984);
					obj[3] = string.Format(jpjcje.wfdlyd(12916), wrshku.tnvnee);
					obj[4] = jpjcje.wfdlyd(12925);
					obj[5] = wrshku.tnvndv.ubclhp;
					obj[6] = jpjcje.wfdlyd(12887);
					message = string.Concat(obj);
					return false;
				}
				message = jpjcje.wfdlyd(12825);
				return false;
			}
			message = null;
			return true;
		}

		public bool yjewjs(out string message)
		{
			if (!VerifyLicenseId(out message))
			{
				return false;
			}
			if (!VerifyLicenseType(out message))
			{
				return false;
			}
			if (!VerifyDateDrift(out message))
			{
				return false;
			}
			if (wrshku.tnvnef && !VerifyExpireDate(out message))
			{
				return false;
			}
			message = null;
			return true;
		}

		/// <summary>
		/// The build-date message is discarded; callers get only a bool.
		/// </summary>
		public bool yjewjt(DateTime date)
		{
			if (!wrshku.tnvneg && !VerifyBuildDate(date, out _))
			{
				return false;
			}
			return yjewju();
		}

		/// <summary>
		/// The signature is only computed once the key prefix matches.
		/// </summary>
		public bool yjewju()
		{
			if (VerifyKeyPrefix())
			{
				return VerifyKeySignature();
			}
			return false;
		}

		public bool yjewjv(DateTime date)
		{
			if (!wrshku.tnvneg && !VerifyBuildDate(date, out _))
			{
				return false;
			}
			return yjewjw();
		}

		public bool yjewjw()
		{
			if (VerifyKeyPrefix())
			{
				return HashDiffers();
			}
			return false;
		}

		private bool HashDiffers()
		{
			string text = BuildLicenseData();
			string text2 = jpjcgu.rreayk(text);
			return wrshku.tnvndy != text2;
		}

		/// <summary>
		/// Hashes the record fields joined together, with the reversed serial and tnvned minus its
		/// first part. rreaym of the id, combined with the product key, is appended. The result
		/// must equal tnvnea. tnvnea is left out of the input here, while VerifyKeyPrefix includes
		/// it.
		/// </summary>
		private bool VerifyKeySignature()
		{
			string[] obj2 = new string[13];
			obj2[0] = wrshku.tnvndw;
			obj2[1] = jpjcje.wfdlyd(13236);
			obj2[2] = wrshku.tnvndx;
			obj2[3] = jpjcje.wfdlyd(13236);
			obj2[4] = wrshku.tnvndy;
			obj2[5] = jpjcje.wfdlyd(13236);
			obj2[6] = ReverseDocument();
			obj2[7] = jpjcje.wfdlyd(13190);
			obj2[8] = wrshku.tnvneb;
			obj2[9] = jpjcje.wfdlyd(13236);
			obj2[10] = wrshku.tnvnec;
			obj2[11] = jpjcje.wfdlyd(13236);
			obj2[12] = RemoveFirstPart(wrshku.tnvned, (char)jpjcjf.wfdlyg(57));
			string text2 = string.Concat(obj2);
			int id = licenseId;
			string text = jpjcgu.rreaym(id.ToString(jpjcje.wfdlyd(13194)), jpjcgq.rmoymg[wrshku.tnvndw]);
			string hash = jpjcgu.rreayk(text2 + text);
			return wrshku.tnvnea == hash;
		}

		/// <summary>
		/// The BuildLicenseData output goes through rreayk and then rreayn with the product key,
		/// and must equal the Type carried by the validated serial.
		/// </summary>
		private bool VerifyLicenseType(out string message)
		{
			string text3 = BuildLicenseData();
			string text = jpjcgu.rreayk(text3);
			string text2 = jpjcgu.rreayn(text, jpjcgq.rmoymg[wrshku.tnvndw]);
			if (text2 != license.Type)
			{
				message = jpjcje.wfdlyd(13192);
				return false;
			}
			message = null;
			return true;
		}

		private bool VerifyKeyPrefix()
		{
			string[] obj = new string[13];
			obj[0] = wrshku.tnvndw;
			obj[1] = jpjcje.wfdlyd(13168);
			obj[2] = wrshku.tnvndx;
			obj[3] = jpjcje.wfdlyd(13168);
			obj[4] = wrshku.tnvndy;
			obj[5] = jpjcje.wfdlyd(13168);
			obj[6] = ReverseDocument();
			obj[7] = jpjcje.wfdlyd(13168);
			obj[8] = wrshku.tnvnea;
			obj[9] = jpjcje.wfdlyd(13168);
			obj[10] = wrshku.tnvneb;
			obj[11] = jpjcje.wfdlyd(13168);
			obj[12] = wrshku.tnvnec;
			string text = string.Concat(obj);
			// Covers every field except tnvned, whose first part is the value being checked.
			string text2 = jpjcgu.rreayo(text, jpjcgq.rmoymg[wrshku.tnvndw]);
			// If tnvned has no separator, [0] is the whole string.
			return text2 == wrshku.tnvned.Split(new char[1] { (char)jpjcjf.wfdlyg(57) })[0];
		}

		/// <summary>
		/// The license must carry an ExpireDate, and that date must lie within wfdlyj(3) days of
		/// licenseDate in either direction. tnvned must also pass daeclb. Example: an expiry 10
		/// days before licenseDate gives TotalDays of -10, and Math.Abs compares 10 against the
		/// limit.
		/// </summary>
		private bool VerifyExpireDate(out string message)
		{
			if (!license.ExpireDate.HasValue)
			{
				message = jpjcje.wfdlyd(13174);
				IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
				return false;
			}
			DateTime? expireDate = license.ExpireDate;
			DateTime valueOrDefault = licenseDate;
			TimeSpan? timeSpan = expireDate.HasValue ? expireDate.GetValueOrDefault() - valueOrDefault : (TimeSpan?)null;
			// This is safe because a missing ExpireDate already returned above.
			TimeSpan value = timeSpan.Value;
			if (Math.Abs(value.TotalDays) > jpjcjf.wfdlyj(3))
			{
				message = jpjcje.wfdlyd(13106);
				IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
				return false;
			}
			if (!jpjcgz.daeclb(wrshku.tnvned, jpjcje.wfdlyd(13082), StringComparison.InvariantCulture))
			{
				message = jpjcje.wfdlyd(12528);
				IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
				return false;
			}
			message = null;
			return true;
		}

		private bool VerifyDateDrift(out string message)
		{
			// Absolute difference, so tnvnee can be early or late by up to the same limit.
			TimeSpan value = wrshku.tnvnee - licenseDate;
			if (Math.Abs(value.TotalDays) > jpjcjf.wfdlyj(3))
			{
				message = jpjcje.wfdlyd(12448);
				IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
				return false;
			}
			message = null;
			return true;
		}

		private bool VerifyLicenseId(out string message)
		{
			// Throws on a non-numeric Id. yjewjp turns this into a message, but yjewjr lets it
			// escape.
			int num = int.Parse(license.Id);
			if (num != licenseId)
			{
				message = jpjcje.wfdlyd(12433);
				IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
				return false;
			}
			message = null;
			return true;
		}

		private bool VerifyBuildDate(DateTime date, out string message)
		{
			// Only calendar days are compared. A build on the same day as licenseDate fails, as
			// does any later one.
			if (date.Date >= licenseDate.Date)
			{
				string[] obj = new string[8];
				obj[0] = wrshku.tnvndv.ubclho;
				obj[1] = jpjcje.wfdlyd(12288);
				obj[2] = string.Format(jpjcje.wfdlyd(12772), wrshku.tnvndu, licenseDate);
				obj[3] = jpjcje.wfdlyd(12765);
				obj[4] = wrshku.tnvndv.ubclho;
				obj[5] = jpjcje.wfdlyd(12663);
				obj[6] = wrshku.tnvndv.ubclhr;
				obj[7] = jpjcje.wfdlyd(12615);
				message = string.Concat(obj);
				IronSoftware.Logger.Log(jpjcje.wfdlyd(12364), ConsoleColor.DarkYellow);
				return false;
			}
			message = null;
			return true;
		}

		private StringLicense ValidateLicense()
		{
			try
			{
				SerialManager serialManager = CreateSerialManager();
				// Any validation error is logged and rethrown as LicensingException. Only the
				// original message is kept, together with tnvndu.
				return serialManager.Validate(wrshku.tnvndz, (Type)null, null);
			}
			catch (Exception val2)
			{
				string text = jpjcje.wfdlyd(14022) + val2.Message + jpjcje.wfdlyd(14032) + wrshku.tnvndu + jpjcje.wfdlyd(14009);
				IronSoftware.Logger.Log(text, ConsoleColor.DarkYellow);
				throw new LicensingException(text);
			}
		}

		private SerialManager CreateSerialManager()
		{
			SerialManager serialManager = new SerialManager();
			// The public key is chosen by tnvndw, but EnsureProductKeys checks a key normalised
			// from ubclho. The two must agree, or the indexer throws.
			serialManager.PublicKey = jpjcgq.rmoymh[wrshku.tnvndw];
			return serialManager;
		}

		private void EnsureProductKeys()
		{
			// Upper-cased, trimmed and with one substring replaced, so spelling variants of the
			// product name map to one table key.
			string key = wrshku.tnvndv.ubclho.ToUpperInvariant().Trim().Replace(jpjcje.wfdlyd(13979), jpjcje.wfdlyd(13977));
			if (!jpjcgq.rmoymg.ContainsKey(key))
			{
				IronSoftware.Logger.Log(jpjcje.wfdlyd(13983), ConsoleColor.DarkYellow);
				throw new LicensingException(jpjcje.wfdlyd(13895) + wrshku.tnvndw + jpjcje.wfdlyd(13884));
			}
			if (!jpjcgq.rmoymh.ContainsKey(key))
			{
				string text = jpjcje.wfdlyd(13824);
				IronSoftware.Logger.Log(text, ConsoleColor.DarkYellow);
				throw new LicensingException(text);
			}
		}

		private static string LastKeyParts(string key)
		{
			string separator = jpjcje.wfdlyd(14320);
			char[] separator2 = new char[1] { (char)jpjcjf.wfdlyg(57) };
			// Keeps the last three parts in their original order: p1,p2,p3,p4 gives p2,p3,p4.
			// Fewer parts are all kept.
			return string.Join(separator, key.Split(separator2).Reverse().Take(3).Reverse().ToArray());
		}

		private static DateTime DecodeDate(string encodedDate)
		{
			DateTime dateTime;
			try
			{
				// Strips a two-character prefix when it is the kdwdtd marker, otherwise the first
				// character.
				string text = encodedDate.StartsWith(jpjcgy.kdwdtd, StringComparison.InvariantCulture) ? encodedDate.Substring(2) : encodedDate.Substring(1);
				// The first eight decoded bytes are read as a double in machine byte order. Fewer
				// than eight bytes throw, which the catch rewraps.
				double num = BitConverter.ToDouble(jpjcgt.noxqkj(text), 0);
				DateTime d = DateTime.ParseExact(jpjcje.wfdlyd(14326), jpjcje.wfdlyd(14290), CultureInfo.InvariantCulture);
				// The double counts days, fractions included, added to a fixed base date.
				dateTime = d.AddDays(num);
			}
			catch (Exception val)
			{
				string text2 = jpjcje.wfdlyd(14241) + val.Message + jpjcje.wfdlyd(14259) + encodedDate + jpjcje.wfdlyd(14232);
				IronSoftware.Logger.Log(text2, ConsoleColor.DarkYellow);
				throw new LicensingException(text2);
			}
			return dateTime;
		}

		private string BuildLicenseData()
		{
			string[] obj = new string[10];
			// licenseId % 4 picks the element. A negative id would give a negative index.
			obj[0] = string.Format(jpjcje.wfdlyd(14197), jpjcgq.rmoymg[wrshku.tnvndw][licenseId % 4]);
			obj[1] = string.Format(jpjcje.wfdlyd(14201), licenseId);
			obj[2] = jpjcje.wfdlyd(14154);
			obj[3] = wrshku.tnvndx;
			obj[4] = jpjcje.wfdlyd(14154);
			obj[5] = wrshku.tnvnec;
			obj[6] = jpjcje.wfdlyd(14154);
			obj[7] = wrshku.tnvneb;
			obj[8] = jpjcje.wfdlyd(14154);
			// Invariant culture keeps the text, and so the hash, the same on every machine.
			obj[9] = licenseDate.ToString(jpjcje.wfdlyd(14175), CultureInfo.InvariantCulture);
			return string.Concat(obj);
		}

		private static string RemoveFirstPart(string key, char separatorChar)
		{
			string separator = string.Format(jpjcje.wfdlyd(14123), separatorChar);
			char[] separator2 = new char[1] { separatorChar };
			// Drops only the first part. A key with no separator yields an empty string.
			return string.Join(separator, key.Split(separator2).Skip(1).ToArray());
		}

		private string ReverseDocument()
		{
			// Reverses UTF-16 code units one by one, so surrogate pairs come out swapped.
			return new string(wrshku.tnvndz.Reverse().ToArray());
		}
	}
}
