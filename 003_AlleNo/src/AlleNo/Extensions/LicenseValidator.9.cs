/*
 * Validates a license model against a license key read through a Babel `SerialManager`. The
 * constructor checks the model with `xlirkt.xpvyhs`, reads the `StringLicense`, and derives a
 * numeric product id and an issue date that later checks share. `ValidateLicense` and
 * `ValidateProductLicense` run an optional activation-date check, then a chain of id,
 * product-type, download-date and optional expiry checks that stops at the first failure.
 * `CheckSignature` and `CheckHashDiffers` verify a key hash first and only then compare a
 * signature or a product hash. Each check reports failure by returning false, with text built by
 * `xlirkz.fkiohr` in its out parameter.
 */
using System;
using System.Linq;
using System.Security;
using System.Text.RegularExpressions;
using Babel.Licensing;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Licensing validation
	/// </summary>
	internal class LicenseValidator
	{
		/// <summary>
		/// Upper limit in days for the gap between `_issueDate` and both the download date `thchhw`
		/// and the license expiry date. The limit is compared with absolute differences, so it
		/// applies whether the other date is earlier or later.
		/// </summary>
		private static readonly double MaxDaysDifference = xliroj.ynfrlm(3);

		/// <summary>
		/// Read once in the constructor. Its `Id`, `Type` and `ExpireDate` feed the product-id,
		/// product-type and expiry checks.
		/// </summary>
		private readonly StringLicense _license;
		private readonly DateTime _issueDate;
		/// <summary>
		/// Taken from the first run of digits after the last '@' in `thchhp`. For example,
		/// "abc@x12y34" gives the part "x12y34" and the id 12.
		/// </summary>
		private readonly int _productId;

		public xlirlf Model;

		/// <summary>
		/// Licensing Validator
		/// </summary>
		/// <param name="model"></param>
		/// <exception cref="IronSoftware.Exceptions.LicensingException"></exception>
		public LicenseValidator(xlirlf model)
		{
			Model = model;

			// The model must pass this check before the license is read. A null error is replaced
			// by an empty string in the exception.
			if (xlirkt.xpvyhs(Model.thchhn, out var error) == false)
			{
				throw new IronSoftware.Exceptions.LicensingException(error ?? "");
			}

			_license = ReadLicense();

			var productPart = Model.thchhp.Split('@').Last();
			// If the last part has no digits, the match value is empty and `int.Parse` throws
			// `FormatException`, which this constructor does not catch.
			_productId = int.Parse(Regex.Match(productPart, @"[0-9]+").Value);
			// `ReadIssueDate` throws `LicensingException` when the text cannot be decoded, so
			// construction fails.
			_issueDate = ReadIssueDate(Model.thchht);
		}

		public bool ValidateLicense(xlirmm model, out string error)
		{
			try
			{
				// `&&` short-circuits, so when `thchhy` is true no activation check runs and
				// `error` is set only by the core call below.
				if (!Model.thchhy &&
				    !ValidateActivationDate(Model.thchhn.yndgxz.Date, model, out error))
				{
					return false;
				}

				if (ValidateLicenseCore(model, out error) == false)
				{
					return false;
				}
			}
			catch (Exception ex)
			{
				// Every exception lands here. A key rejection by the Babel library gets a detailed
				// message quoting the last three '@' parts of `thchhv`; any other exception gets a
				// generic message that includes its text.
				string msg;
				if (ex.Message.Contains(
					    "License key not accepted for entered issuer and public key.") == true)
				{
					var keyParts = JoinLastParts(Model.thchhv);

					IronSoftware.Logger.Log($@"Could not deserialize License Key. {ex.Message}.", ConsoleColor.DarkYellow);

					msg = Model.thchhn.yndgya +
					      "License key is either corrupted or tampered with." +
					      Model.thchhn.yndgya +
					      $@"Could not deserialize License Key: ""{keyParts}"". " +
					      "If you have already generated it and still seeing the error please contact: " +
					      Model.thchhn.yndgyb +
					      ".";
				}
				else
				{
					msg = $@"License issue found, please refer to log for details. {ex.Message}.";
					IronSoftware.Logger.Log(msg, ConsoleColor.DarkYellow);
				}

				error = xlirkz.fkiohr(model, msg);
				return false;
			}

			error = null;
			return true;
		}

		public bool ValidateLicenseCore(xlirmm model, out string error)
		{
			if (ValidateProductId(model, out error) == false)
			{
				return false;
			}

			if (ValidateDownloadDate(model, out error) == false)
			{
				return false;
			}

			if (Model.thchhx)
			{
				if (ValidateExpireDate(model, out error) == false)
				{
					return false;
				}
			}

			error = null;
			return true;
		}

		/// <summary>
		/// Unlike `ValidateLicense`, this method catches only `BabelLicenseException`, so other
		/// exceptions, such as a failed `int.Parse` of the license id, reach the caller.
		/// </summary>
		public bool ValidateProductLicense(xlirmm model, out string error)
		{
			try
			{
				if (!Model.thchhy && !ValidateActivationDate(Model.thchhn.yndgxz.Date, model, out error))
				{
					return false;
				}

				if (ValidateProductLicenseCore(model, out error) == false)
				{
					return false;
				}
			}
			catch (Babel.Licensing.BabelLicenseException ex)
			{
				string msg;
				if (ex.Message.Contains("Unauthorized."))
				{
					msg = "License key is either malformed, missing or incorrectly applied." +
					      Model.thchhn.yndgya +
					      " Please refer to the license key documentation for more details. " +
					      string.Format(@"License expiry date: ""{0}"". ", Model.thchhw) +
					      "If you have already generated it and still seeing the error please contact: " +
					      Model.thchhn.yndgyb +
					      ".";
				}
				else
				{
					// This generic message omits the exception text, unlike the matching branch in
					// `ValidateLicense`.
					msg = $"License issue found, please refer to log for details.";
					IronSoftware.Logger.Log(msg, ConsoleColor.DarkYellow);
				}

				error = xlirkz.fkiohr(model, msg);
				return false;
			}

			error = null;
			return true;
		}

		/// <summary>
		/// The same order as `ValidateLicenseCore`, with the product-type check inserted after the
		/// id check.
		/// </summary>
		public bool ValidateProductLicenseCore(xlirmm model, out string error)
		{
			if (ValidateProductId(model, out error) == false)
			{
				return false;
			}

			if (ValidateProductType(model, out error) == false)
			{
				return false;
			}

			if (ValidateDownloadDate(model, out error) == false)
			{
				return false;
			}

			if (Model.thchhx)
			{
				if (ValidateExpireDate(model, out error) == false)
				{
					return false;
				}
			}

			error = null;
			return true;
		}

		public bool CheckSignature(DateTime dt, xlirmm model)
		{
			if (!Model.thchhy)
			{
				// The activation check uses the caller's `dt` instead of the model date, and its
				// error text is discarded. Only the boolean result matters.
				if (ValidateActivationDate(dt, model, out var error))
				{
					return CheckSignature();
				}

				return false;
			}

			return CheckSignature();
		}

		public bool CheckSignature()
		{
			// The signature is compared only after the key hash matches the first '@' part of
			// `thchhv`.
			if (IsKeyHashValid())
			{
				return IsSignatureMatch();
			}

			return false;
		}

		public bool CheckHashDiffers(DateTime dt, xlirmm model)
		{
			if (!Model.thchhy)
			{
				if (ValidateActivationDate(dt, model, out var error))
				{
					return CheckHashDiffers();
				}

				return false;
			}

			return CheckHashDiffers();
		}

		/// <summary>
		/// Returns true only when the key hash is valid and the product hash does not equal
		/// `thchhq`. A false result can mean either a matching hash or a failed key-hash check.
		/// </summary>
		public bool CheckHashDiffers()
		{
			if (IsKeyHashValid())
			{
				return HashDiffers();
			}

			return false;
		}

		private bool HashDiffers()
		{
			var input = BuildProductString();
			var hash = xlirla.ygpqfy(input);

			var result = Model.thchhq != hash;

			return result;
		}

		private bool IsSignatureMatch()
		{
			// This string uses '|' before `thchht` where the other joins use '-'. It ends with
			// every '@' part of `thchhv` after the first, because the first part is checked
			// separately in `IsKeyHashValid`.
			var toBeHashed =
				Model.thchho + "-" +
				Model.thchhp + "-" +
				Model.thchhq + "-" +
				ReverseKey() +
				"|" +
				Model.thchht +
				"-" +
				Model.thchhu +
				"-" +
				JoinAfterFirst(Model.thchhv, '@');

			var productId = _productId;
			// The product id is formatted as plain decimal, for example 12 becomes "12", and
			// hashed with the `xcvjvz` entry selected by `thchho`. The result is appended to the
			// string before the final hash.
			var hash1 = xlirla.ygpqga(productId.ToString("D"), xlirkt.xcvjvz[Model.thchho]);
			var hash2 = xlirla.ygpqfy(toBeHashed + hash1);
			return Model.thchhs == hash2;
		}

		private bool ValidateProductType(xlirmm model, out string error)
		{
			var input = BuildProductString();

			var hash = xlirla.ygpqfy(input);
			// The product string is hashed, then hashed again together with the same `xcvjvz`
			// entry. The result must equal the `Type` stored in the license.
			var typeHash = xlirla.ygpqgb(hash, xlirkt.xcvjvz[Model.thchho]);

			if (_license.Type == typeHash)
			{
				error = null;
				return true;
			}

			var msg =
				$"Your license does not contain the right product.";
			error = xlirkz.fkiohr(model, msg);
			return false;
		}

		private bool IsKeyHashValid()
		{
			// This string includes the signature `thchhs`, so the signature is covered by the key
			// hash as well. The result is compared with the first '@' part of `thchhv`.
			var toBeHashed =
				Model.thchho + "-" +
				Model.thchhp + "-" +
				Model.thchhq + "-" +
				ReverseKey() + "-" +
				Model.thchhs + "-" +
				Model.thchht + "-" +
				Model.thchhu;

			var hash = xlirla.ygpqgc(toBeHashed, xlirkt.xcvjvz[Model.thchho]);
			return hash == Model.thchhv.Split('@')[0];
		}

		private bool ValidateExpireDate(xlirmm model, out string error)
		{
			if (_license.ExpireDate.HasValue == false)
			{
				var msg = $@"License does not have an expire date.";

				error = xlirkz.fkiohr(model, msg);
				IronSoftware.Logger.Log(error, ConsoleColor.DarkYellow);

				return false;
			}

			var expireDate = _license.ExpireDate;
			var fromDate = _issueDate;
			var x = (expireDate - fromDate);
			// `HasValue` was checked above, so `.Value` does not throw here. The gap is measured
			// as an absolute number of days.
			if (Math.Abs(x!.Value.TotalDays) > MaxDaysDifference)
			{
				var msg =
					"License has been downloaded more than 14 days before the expiry date. This is suspicious, please refer to log.";

				error = xlirkz.fkiohr(model, msg);
				IronSoftware.Logger.Log(error, ConsoleColor.DarkYellow);

				return false;
			}

			if (xlirlh.oaoxli(Model.thchhv, "@", StringComparison.InvariantCulture) == false)
			{
				var msg =
					$@"License has been manually hacked, please refer to log for Debugging details.";

				error = xlirkz.fkiohr(model, msg);
				IronSoftware.Logger.Log(error, ConsoleColor.DarkYellow);
				return false;
			}

			error = null;
			return true;
		}

		private bool ValidateDownloadDate(xlirmm model, out string error)
		{
			// For example, if `thchhw` is 5 days before the issue date, `TotalDays` is -5, and 5
			// is what gets compared with the limit.
			var diff = Model.thchhw - _issueDate;

			if (Math.Abs(diff.TotalDays) > MaxDaysDifference)
			{
				var expiredMessage =
					"License has been downloaded more than 14 days before the expiry date. This is suspicious, please refer to log.";

				error = xlirkz.fkiohr(model, expiredMessage);
				IronSoftware.Logger.Log(error, ConsoleColor.DarkYellow);
				return false;
			}

			error = null;
			return true;
		}

		private bool ValidateProductId(xlirmm model, out string error)
		{
			var intId = int.Parse(_license.Id);
			if (intId == _productId)
			{
				error = null;
				return true;
			}

			var msg =
				$@"Your license does not contain the right product.";

			error = xlirkz.fkiohr(model, msg);
			IronSoftware.Logger.Log(error, ConsoleColor.DarkYellow);

			return false;
		}

		/// <summary>
		/// Only the date parts are compared. Any time of day on or after the issue date's day
		/// fails, while a day earlier passes.
		/// </summary>
		private bool ValidateActivationDate(DateTime dt, xlirmm model, out string error)
		{
			var dt1 = dt.Date;
			var dt2 = _issueDate;

			if (dt1 >= dt2.Date)
			{
				var promptMsg = Model.thchhn.yndgya +
				                "Your license has been downloaded before the purchase or renewal date. " +
				                string.Format("You can download the valid {0} license with date {1} after your renewal date. ",
					                Model.thchhm, _issueDate) +
				                "In the meantime you can obtain the evaluation license or extend your 30 day evaluation license." +
				                Model.thchhn.yndgya +
				                "For more information please contact " +
				                Model.thchhn.yndgyd +
				                ".";

				IronSoftware.Logger.Log("This license is not activated yet", ConsoleColor.DarkYellow);
				error = xlirkz.fkiohr(model, promptMsg);
				return false;
			}

			error = null;
			return true;
		}

		/// <summary>
		/// Any failure while validating `thchhr` is logged and rethrown as `LicensingException`,
		/// which aborts the constructor.
		/// </summary>
		private StringLicense ReadLicense()
		{
			try
			{
				var sm = CreateSerialManager();
				var sl = sm.Validate(Model.thchhr, null, null);

				return sl;
			}
			catch (Exception ex)
			{
				var msg =
					$@"Could not read License Key. {ex.Message}. Please provide a valid Iron" +
					Model.thchhm +
					@".License.Key (""licence"" is also accepted) value in appsettings.json in your main project.";
				IronSoftware.Logger.Log(msg, ConsoleColor.DarkYellow);
				throw new IronSoftware.Exceptions.LicensingException(msg);
			}
		}

		private SerialManager CreateSerialManager()
		{
			var sm = new SerialManager
			{
				PublicKey = xlirkt.xcvjwa[Model.thchho]
			};

			return sm;
		}

		/// <summary>
		/// Joins the last three '@'-separated parts of the text with dashes.
		/// </summary>
		private static string JoinLastParts(string eText)
		{
			// If there are fewer than three parts, all of them are joined. For example, "a@b@c@d"
			// gives "b-c-d".
			var lns = @"-";
			return string.Join(lns,
				eText.Split('@').Reverse().Take(3).Reverse().ToArray());
		}

		/// <summary>
		/// Reads the date embedded in the license text.
		/// </summary>
		/// <exception cref="IronSoftware.Exceptions.LicensingException"></exception>
		private static DateTime ReadIssueDate(string eLicense)
		{
			DateTime issueDate;
			try
			{
				// If the text starts with `xlirlf.jqbsdk`, its first two characters are dropped;
				// otherwise only the first one is. The rest is decoded by `xlirkx.rrtptx`.
				var cryptedLicenseString = eLicense.StartsWith(xlirlf.jqbsdk,
					StringComparison.InvariantCulture)
					? eLicense.Substring(2)
					: eLicense.Substring(1);

				var baseDate = DateTime.ParseExact("25/05/2012", "dd/MM/yyyy",
					System.Globalization.CultureInfo.InvariantCulture);
				// The first eight decoded bytes are read as a double day count and added to the
				// fixed base date, so a fractional count also adds hours. Fewer than eight bytes
				// makes `BitConverter` throw, which the catch below turns into
				// `LicensingException`.
				var days = BitConverter.ToDouble(xlirkx.rrtptx(cryptedLicenseString), 0);
				issueDate = baseDate.AddDays(days);
			}
			catch (Exception ex)
			{
				var msg =
					$@"failed to read date time json serialized ""{ex.Message}"". Please contact support@vendor.example to have this fixed immediately. " +
					"Could not Deserialize License Key.";
				IronSoftware.Logger.Log(msg, ConsoleColor.DarkYellow);
				throw new IronSoftware.Exceptions.LicensingException(msg);
			}

			return issueDate;
		}

		private string BuildProductString()
		{
			// The string joins the element at index `_productId % 4` of the `xcvjvz` entry with
			// the id, `thchhp`, `thchhu`, `thchht`, and the issue date in invariant dd/MM/yyyy
			// form. For example, id 13 selects index 1. `HashDiffers` and `ValidateProductType`
			// both hash this string, so they depend on the same format.
			var parts =
				$@"{xlirkt.xcvjvz[Model.thchho][_productId % 4]}-{
					_productId
				}-{
					Model.thchhp
				}-{
					Model.thchhu
				}-{
					Model.thchht
				}-{
					_issueDate.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)
				}";

			return parts;
		}

		/// <summary>
		/// Joins all parts of the input after the first one, using the delimiter.
		/// </summary>
		/// <param name="input"></param>
		/// <param name="delimiter"></param>
		/// <returns></returns>
		private static string JoinAfterFirst(string input, char delimiter)
		{
			// For example, "h@a@b" with '@' gives "a@b". Input without the delimiter gives an
			// empty string.
			var lns = $@"{delimiter}";
			return string.Join(lns,
				input.Split(delimiter).Skip(1).ToArray());
		}

		/// <summary>
		/// Reverses the characters of `thchhr`. The reversed key goes into both the key-hash string
		/// and the signature string.
		/// </summary>
		private string ReverseKey() => new string(Model.thchhr.Reverse()
			.ToArray());
	}
}
