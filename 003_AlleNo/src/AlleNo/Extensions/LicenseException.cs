/*
 * Turns integer status codes into licensing results and exceptions. A LicenseException holds one
 * code plus an optional failure message, restriction details and inner exception.
 * FromValidationResult and FromException build instances, while LicenseStatic keeps shared
 * prebuilt ones. CreateException maps the code to a LicenseStatus through a switch and wraps it in
 * a BabelLicenseException, and both ToValidationResult and ThrowIfInvalid go through it.
 */
using System;
using Babel.Licensing;

namespace AlleNo.Extensions
{
	internal sealed class LicenseException
	{
		/// <summary>
		/// Picks a status by the code's offset from ConstantTable.GetValue(5): a code equal to that
		/// base plus 3 gives the status cast from GetValue(18), and a code outside offsets 0 to 11,
		/// including one below the base, falls to the default.
		/// </summary>
		private LicenseStatus LicenseStatus()
		{
			int num = this.result;
			switch (num - ConstantTable.GetValue(5))
			{
			case 0:
				return (Babel.Licensing.LicenseStatus)ConstantTable.GetValue(4);
			case 1:
				return (Babel.Licensing.LicenseStatus)ConstantTable.GetValue(7);
			case 2:
				return (Babel.Licensing.LicenseStatus)ConstantTable.GetValue(6);
			case 3:
				return (Babel.Licensing.LicenseStatus)ConstantTable.GetValue(18);
			case 4:
				return (Babel.Licensing.LicenseStatus)ConstantTable.GetValue(8);
			case 5:
				return (Babel.Licensing.LicenseStatus)ConstantTable.GetValue(21);
			case 6:
				return (Babel.Licensing.LicenseStatus)ConstantTable.GetValue(22);
			case 7:
				return (Babel.Licensing.LicenseStatus)ConstantTable.GetValue(5);
			case 10:
				return (Babel.Licensing.LicenseStatus)ConstantTable.GetValue(16);
			case 8:
				return (Babel.Licensing.LicenseStatus)ConstantTable.GetValue(9);
			case 9:
				return (Babel.Licensing.LicenseStatus)ConstantTable.GetValue(28);
			case 11:
				return (Babel.Licensing.LicenseStatus)ConstantTable.GetValue(0);
			default:
				return (Babel.Licensing.LicenseStatus)ConstantTable.GetValue(1);
			}
		}

		/// <summary>
		/// Set once by the constructor; IsValid and LicenseStatus read it, and nothing in the class
		/// changes it.
		/// </summary>
		private int result;

		private string validationFailureMessage;

		private string restriction;

		private string text;

		private Exception ex;

		public string ValidationFailureMessage
		{
			get
			{
				return validationFailureMessage;
			}
			set
			{
				validationFailureMessage = value;
			}
		}

		public string RestrictionId
		{
			set
			{
				text = value;
			}
		}

		public string RestrictionName
		{
			get
			{
				return restriction;
			}
			set
			{
				restriction = value;
			}
		}

		public Exception InnerException
		{
			get
			{
				return ex;
			}
			set
			{
				ex = value;
			}
		}

		public LicenseException(int result)
		{
			this.result = result;
		}

		public static LicenseException FromValidationResult(Restriction restriction, ValidationResult validationResult)
		{
			// Valid returns the shared LicenseStatic instance untouched, so it gets no restriction
			// details.
			if (validationResult == ValidationResult.Valid)
			{
				return LicenseStatic.Valid;
			}
			LicenseException orAdd;
			switch (validationResult)
			{
			case ValidationResult.Invalid:
				orAdd = new LicenseException(ConstantTable.GetValue(4));
				break;
			case ValidationResult.Expired:
				orAdd = new LicenseException(ConstantTable.GetValue(21));
				break;
			case ValidationResult.Error:
				orAdd = new LicenseException(ConstantTable.GetValue(16));
				break;
			// Other results throw before restriction is read.
			default:
				throw new ArgumentException("Unsupported validation result.");
			}
			// Restriction is dereferenced here, so it must be non-null for Invalid, Expired and
			// Error.
			orAdd.RestrictionId = restriction.Id;
			orAdd.RestrictionName = restriction.Name;
			return orAdd;
		}

		public static LicenseException FromException(Exception exception)
		{
			// The stored exception becomes the inner exception whenever CreateException gets no
			// argument.
			return new LicenseException(ConstantTable.GetValue(1))
			{
				InnerException = exception
			};
		}

		public LicenseValidationResult ToValidationResult()
		{
			// A missing failure message becomes an empty string.
			string text = this.validationFailureMessage;
			if (text == null)
			{
				text = string.Empty;
			}
			return new LicenseValidationResult(text, this.CreateException(null))
			{
				Restriction = this.restriction
			};
		}

		/// <summary>
		/// Chooses the inner exception in order: the argument, then the stored InnerException, else
		/// none.
		/// </summary>
		public Exception CreateException(Exception exception = null)
		{
			if (exception != null)
			{
				return new BabelLicenseException(this.LicenseStatus(), exception);
			}
			if (this.ex != null)
			{
				return new BabelLicenseException(this.LicenseStatus(), this.ex);
			}
			return new BabelLicenseException(this.LicenseStatus(), exception);
		}

		internal bool IsValid()
		{
			// True only for the code LicenseStatic.Valid is built with.
			return this.result == ConstantTable.GetValue(0);
		}
	}

	/// <summary>
	/// The static constructor builds each instance once; their setters stay open, so a change to
	/// one is seen by every holder.
	/// </summary>
	internal sealed class LicenseStatic
	{
		public static LicenseException Valid;

		public static LicenseException Failure1;

		public static LicenseException Failure2;

		public static LicenseException Failure3;

		public static LicenseException Failure4;

		public static LicenseException Failure5;

		public static LicenseException Failure6;

		public static LicenseException Failure7;

		public static LicenseException Failure8;

		public static LicenseException Failure9;

		/// <summary>
		/// Throws the mapped exception for any non-valid code; result must be non-null.
		/// </summary>
		public static void ThrowIfInvalid(LicenseException result)
		{
			if (!result.IsValid())
			{
				throw result.CreateException(null);
			}
		}

		static LicenseStatic()
		{
			Valid = new LicenseException(ConstantTable.GetValue(0));
			Failure1 = new LicenseException(ConstantTable.GetValue(5));
			Failure2 = new LicenseException(ConstantTable.GetValue(6));
			Failure3 = new LicenseException(ConstantTable.GetValue(7));
			Failure4 = new LicenseException(ConstantTable.GetValue(8));
			Failure5 = new LicenseException(ConstantTable.GetValue(9));
			Failure6 = new LicenseException(ConstantTable.GetValue(22));
			Failure7 = new LicenseException(ConstantTable.GetValue(18));
			Failure8 = new LicenseException(ConstantTable.GetValue(28));
			Failure9 = new LicenseException(ConstantTable.GetValue(17));
		}
	}
}
