/*
 * Holds the throw paths for argument checks. Each method only builds a message and throws, so
 * callers call them after a check has already failed. NoInlining keeps this throw code out of the
 * calling method's body.
 */
using System;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
	internal static class ThrowHelper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ThrowNull(string paramName)
		{
			ThrowArgumentNullException(paramName, "Value cannot be null. (Parameter '" + paramName + "')");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ThrowNullOrEmpty(string value, string paramName)
		{
			// A non-null value that reaches here must have been empty, so it gets
			// ArgumentException, and only null gets ArgumentNullException.
			if (value != null)
			{
				ThrowArgumentException("The string cannot be empty. (Parameter '" + paramName + "')", paramName);
			}
			else
			{
				ThrowArgumentNullException(paramName, "Value cannot be null. (Parameter '" + paramName + "')");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ThrowGreaterThan<T>(T value, T limit, string paramName)
		{
			// Each range message is filled by string.Format with paramName, the name of T, then
			// limit and value as arguments 0 to 3.
			ThrowArgumentOutOfRangeException(paramName, string.Format("{0} cannot be greater than {1}. ({0}: {2}, {1}: {3})", paramName, typeof(T), limit, value));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ThrowLessThan<T>(T value, T limit, string paramName)
		{
			ThrowArgumentOutOfRangeException(paramName, string.Format("{0} cannot be less than {1}. ({0}: {2}, {1}: {3})", paramName, typeof(T), limit, value));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ThrowNotGreaterThan<T>(T value, T limit, string paramName)
		{
			ThrowArgumentOutOfRangeException(paramName, string.Format("{0} must be greater than {1}. ({0}: {2}, {1}: {3})", paramName, typeof(T), limit, value));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ThrowNotLessThan<T>(T value, T limit, string paramName)
		{
			ThrowArgumentOutOfRangeException(paramName, string.Format("{0} must be less than {1}. ({0}: {2}, {1}: {3})", paramName, typeof(T), limit, value));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ThrowOutOfRange<T>(T value, T min, T max, string paramName)
		{
			// Uses the same scheme with both bounds, where the arguments are paramName, the name
			// of T, min, max and value.
			ThrowArgumentOutOfRangeException(paramName, string.Format("{0} cannot be less than {1} or greater than {2}. ({0}: {3}, {1}: {4})", paramName, typeof(T), min, max, value));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ThrowUnknownEnumMember(int value, string paramName)
		{
			// Takes the enum as an int, so callers cast the member before passing it and the
			// message shows its numeric value.
			ThrowArgumentException(string.Format("Unknown enum member {0}", value), paramName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ThrowArgumentException(string message, string paramName)
		{
			throw new ArgumentException(message, paramName);
		}

		/// <summary>
		/// The argument order is paramName then message, the reverse of ThrowArgumentException,
		/// matching the order of the ArgumentNullException and ArgumentOutOfRangeException
		/// constructors.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ThrowArgumentNullException(string paramName, string message)
		{
			throw new ArgumentNullException(paramName, message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ThrowArgumentOutOfRangeException(string paramName, string message)
		{
			throw new ArgumentOutOfRangeException(paramName, message);
		}
	}
}
