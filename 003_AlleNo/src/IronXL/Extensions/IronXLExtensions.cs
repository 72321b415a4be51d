/*
 * Models the outcome of an operation as an OperationStatus holding a code, message, name and
 * exception, alongside a hex-character helper. A status is built either from a raw code or through
 * FromException, and IsSuccess compares its code with qobowp(0). ToResult packs the message, the
 * ToException result and the Name into a yexmxx. OperationStatuses.ThrowIfFailed relies on
 * IsSuccess to decide whether to throw the status's ToException result.
 */
using System;

namespace IronXL.Extensions
{
	internal sealed partial class HexConverter : yexnaw
	{
		public bool IsHexDigit(char character)
		{
			return IsHexCharacter(character);
		}

		private static char ToHexChar(byte value)
		{
			// Values below the qobowp(26) bound are shifted by qobowp(32), and all other values by
			// qobowp(965), before being cast to char.
			if (value < yexryu.qobowp(26))
			{
				return (char)(value + yexryu.qobowp(32));
			}
			return (char)(value + yexryu.qobowp(965));
		}
	}

	internal sealed partial class OperationStatus
	{

		private int code;

		private string message;

		private string detail;

		private string name;

		private Exception exception;

		public string Message
		{
			get
			{
				return message;
			}

			set
			{
				message = value;
			}
		}

		public string Detail
		{
			set
			{
				detail = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}

			set
			{
				name = value;
			}
		}

		public Exception Exception
		{
			get
			{
				return exception;
			}

			set
			{
				exception = value;
			}
		}

		public static OperationStatus FromException(Exception error)
		{
			// The code comes from qobowp(1), so IsSuccess is true for such a status only if
			// qobowp(0) returns the same value.
			return new OperationStatus(yexryu.qobowp(1)){Exception = error};
		}

		public OperationStatus(int statusCode)
		{
			code = statusCode;
		}

		public yexmxx ToResult()
		{
			string d = Message;
			int a;
			if (d != null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			// A null Message selects qobowp(1), otherwise qobowp(0); whenever the selected value
			// is zero, d is replaced by an empty string before the yexmxx is built.
			if (((a != 0 ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0 ? 0 : 1) == 0)
			{
				d = string.Empty;
			}
			return new yexmxx(d, ToException(null)){rqjdwn = Name};
		}

		internal bool IsSuccess()
		{
			return code == yexryu.qobowp(0);
		}
	}

	internal sealed class OperationStatuses
	{

		public static OperationStatus Success;

		public static OperationStatus Error1;

		public static OperationStatus Error2;

		public static OperationStatus Error3;

		public static OperationStatus Error4;

		public static OperationStatus Error5;

		public static OperationStatus Error6;

		public static OperationStatus Error7;

		public static OperationStatus Error8;

		public static OperationStatus Error9;

		public static void ThrowIfFailed(OperationStatus status)
		{
			int a;
			if (status.IsSuccess())
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			// A successful status selects qobowp(0) and a failed one qobowp(1); the status's
			// ToException result is thrown only when the selected value is zero.
			if (((a != 0 ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0 ? 0 : 1) == 0)
			{
				throw status.ToException(null);
			}
		}
	}
}
