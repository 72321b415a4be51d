/*
 * Wraps one boxed object and converts it on demand to a primitive type or string through
 * Convert.ChangeType with the invariant culture. Values that IsDefaultValue treats as a type's
 * default skip ChangeType and yield default(T) instead. The From overloads and FromObject build
 * instances, and GetDefault maps a yexoaw kind to a typed default. The static constructor creates
 * shared boxes for the two booleans and a zero int, and From(bool), From(int) and GetDefault reuse
 * them.
 */
using System;
using System.Globalization;

namespace IronXL.Extensions
{
	internal struct VariantValue
	{
		/// <summary>
		/// These shared boxes are created once in the static constructor, so wrapping a bool or a
		/// zero int does not box again.
		/// </summary>
		private static readonly object BoxedFalse;

		private static readonly object BoxedTrue;

		private static readonly object BoxedZero;

		/// <summary>
		/// default(VariantValue) leaves this null, and IsNull then reports true.
		/// </summary>
		private readonly object value;

		public object Value
		{
			get
			{
				return value;
			}
		}

		public bool AsBoolean
		{
			get
			{
				return ConvertTo<bool>(Value);
			}
		}

		public sbyte AsSByte
		{
			get
			{
				return ConvertTo<sbyte>(Value);
			}
		}

		public byte AsByte
		{
			get
			{
				return ConvertTo<byte>(Value);
			}
		}

		public short AsInt16
		{
			get
			{
				return ConvertTo<short>(Value);
			}
		}

		public ushort AsUInt16
		{
			get
			{
				return ConvertTo<ushort>(Value);
			}
		}

		public int AsInt32
		{
			get
			{
				return ConvertTo<int>(Value);
			}
		}

		public uint AsUInt32
		{
			get
			{
				return ConvertTo<uint>(Value);
			}
		}

		public long AsInt64
		{
			get
			{
				return ConvertTo<long>(Value);
			}
		}

		public ulong AsUInt64
		{
			get
			{
				return ConvertTo<ulong>(Value);
			}
		}

		public float AsSingle
		{
			get
			{
				return ConvertTo<float>(Value);
			}
		}

		public double AsDouble
		{
			get
			{
				return ConvertTo<double>(Value);
			}
		}

		public decimal AsDecimal
		{
			get
			{
				return ConvertTo<decimal>(Value);
			}
		}

		public char AsChar
		{
			get
			{
				return ConvertTo<char>(Value);
			}
		}

		public string AsString
		{
			get
			{
				// A value judged default yields null here, because default(string) is null, not
				// the value's text form.
				return ConvertTo<string>(Value);
			}
		}

		public bool IsNull
		{
			get
			{
				return Value == null;
			}
		}

		private VariantValue(object value)
		{
			this.value = value;
		}

		/// <summary>
		/// Two kinds are settled specially: one by a constant comparison alone, and the other by
		/// converting to decimal and comparing with zero. Every other kind falls back to
		/// IsDefaultValue on the stored object.
		/// </summary>
		public bool IsDefaultFor(yexoaw kind)
		{
			if ((int)kind == yexryu.qobowp(4))
			{
				return yexryu.qobowp(1) != 0;
			}
			if ((int)kind == yexryu.qobowp(5))
			{
				return AsDecimal == decimal.Zero;
			}
			return IsDefaultValue(Value);
		}

		/// <summary>
		/// Default-looking values return default(T) without conversion. Any other value goes to
		/// ChangeType, which throws on values it cannot convert, such as FormatException for a
		/// non-numeric string read as int, or OverflowException for 300 read as byte.
		/// </summary>
		private static T ConvertTo<T>(object value)
		{
			if (IsDefaultValue(value))
			{
				return default(T);
			}
			return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The case types run in TypeCode order from Boolean to Decimal. Each case builds a value
		/// of exactly that type and compares it with Equals, which returns false for a boxed value
		/// of another type, so a boxed int never equals a long. String, DateTime and other codes
		/// take the default branch.
		/// </summary>
		private static bool IsDefaultValue(object value)
		{
			if (value == null)
			{
				return yexryu.qobowp(0) != 0;
			}
			TypeCode typeCode = Type.GetTypeCode(value.GetType());
			switch ((int)typeCode - yexryu.qobowp(4))
			{
			case 0:
				bool boolValue = yexryu.qobowp(1) != 0;
				return boolValue.Equals(value);
			case 1:
				char charValue = (char)yexryu.qobowp(1);
				return charValue.Equals(value);
			case 2:
				sbyte sbyteValue = (sbyte)yexryu.qobowp(1);
				return sbyteValue.Equals(value);
			case 3:
				byte byteValue = (byte)yexryu.qobowp(1);
				return byteValue.Equals(value);
			case 4:
				short shortValue = (short)yexryu.qobowp(1);
				return shortValue.Equals(value);
			case 5:
				ushort ushortValue = (ushort)yexryu.qobowp(1);
				return ushortValue.Equals(value);
			case 6:
				int intValue = yexryu.qobowp(1);
				return intValue.Equals(value);
			case 7:
				uint uintValue = (uint)yexryu.qobowp(1);
				return uintValue.Equals(value);
			case 8:
				long longValue = yexryu.qobowp(1);
				return longValue.Equals(value);
			case 9:
				ulong ulongValue = (ulong)yexryu.qobowp(1);
				return ulongValue.Equals(value);
			case 10:
				float floatValue = yexryu.abkc(0);
				return floatValue.Equals(value);
			case 11:
				double doubleValue = yexryu.abkd(0);
				return doubleValue.Equals(value);
			case 12:
				decimal decimalValue = decimal.Zero;
				return decimalValue.Equals(value);
			default:
				return yexryu.qobowp(1) != 0;
			}
		}

		/// <summary>
		/// Kinds that are not listed return default(VariantValue), whose Value is null. Listed
		/// kinds get a boxed value of a specific type, so later conversions see that TypeCode; for
		/// example, the long case stores a boxed long and not an int.
		/// </summary>
		public static VariantValue GetDefault(yexoaw kind)
		{
			switch (kind)
			{
			default:
				return default(VariantValue);
			case yexoaw.hyyuxx:
				return new VariantValue(BoxedZero);
			case yexoaw.hyyuyb:
				return new VariantValue(decimal.Zero);
			case yexoaw.hyyuxz:
				return new VariantValue((long)yexryu.qobowp(1));
			case yexoaw.hyyuyd:
				return new VariantValue(yexryu.abkc(0));
			case yexoaw.hyyuye:
				return new VariantValue(BoxedFalse);
			case yexoaw.hyyuxy:
				return new VariantValue(yexryu.abkd(0));
			}
		}

		public static VariantValue From(bool value)
		{
			return new VariantValue((!value) ? BoxedFalse : BoxedTrue);
		}

		public static VariantValue From(int value)
		{
			// Only zero reuses BoxedZero. Every other int is boxed on each call.
			return new VariantValue((value == 0) ? BoxedZero : value);
		}

		public static VariantValue From(uint value)
		{
			return new VariantValue(value);
		}

		public static VariantValue From(decimal value)
		{
			return new VariantValue(value);
		}

		public static VariantValue From(string value)
		{
			return new VariantValue(value);
		}

		public static VariantValue From(float value)
		{
			return new VariantValue(value);
		}

		public static VariantValue From(double value)
		{
			return new VariantValue(value);
		}

		public static VariantValue From(long value)
		{
			return new VariantValue(value);
		}

		public static VariantValue From(ulong value)
		{
			return new VariantValue(value);
		}

		/// <summary>
		/// The object is stored as given, with no type check. A null argument produces an instance
		/// whose IsNull is true.
		/// </summary>
		public static VariantValue FromObject(object value)
		{
			return new VariantValue(value);
		}

		/// <summary>
		/// This runs before the type's first use, so the shared boxes exist before any From or
		/// GetDefault call reads them.
		/// </summary>
		static VariantValue()
		{
			BoxedFalse = yexryu.qobowp(1) != 0;
			BoxedTrue = yexryu.qobowp(0) != 0;
			BoxedZero = yexryu.qobowp(1);
		}
	}
}
