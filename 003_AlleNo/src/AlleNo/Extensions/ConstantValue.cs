/*
 * Wraps one boxed constant and hands it back as any primitive type or as a string. Every typed
 * accessor goes through ConvertTo, which first asks IsDefaultValue whether the stored object is
 * null or a zero-like value and, if so, returns default(T) without converting anything. Instances
 * come only from the From* factories, from GetDefault or from default(ConstantValue), so the
 * single field is set once and never changes. FromBoolean and FromInt32 store one of the shared
 * static objects rather than the argument itself.
 */
namespace AlleNo.Extensions
{
    using System;
    using System.Globalization;

    [fkgloh]
    internal struct ConstantValue
    {
        private static readonly object BoxedFalse;
        private static readonly object BoxedTrue;
        private static readonly object BoxedZero;
        /// <summary>
        /// The only instance state; default(ConstantValue) leaves it null, so IsNull is true and
        /// every typed accessor returns default(T).
        /// </summary>
        private readonly object _value;

        private ConstantValue(object value)
        {
            _value = value;
        }

        public object Value
        {
            get { return _value; }
        }

        public bool BooleanValue
        {
            get { return ConvertTo<bool>(Value); }
        }

        public sbyte SByteValue
        {
            get { return ConvertTo<sbyte>(Value); }
        }

        public byte ByteValue
        {
            get { return ConvertTo<byte>(Value); }
        }

        public short Int16Value
        {
            get { return ConvertTo<short>(Value); }
        }

        public ushort UInt16Value
        {
            get { return ConvertTo<ushort>(Value); }
        }

        public int Int32Value
        {
            get { return ConvertTo<int>(Value); }
        }

        public uint UInt32Value
        {
            get { return ConvertTo<uint>(Value); }
        }

        public long Int64Value
        {
            get { return ConvertTo<long>(Value); }
        }

        public ulong UInt64Value
        {
            get { return ConvertTo<ulong>(Value); }
        }

        public float SingleValue
        {
            get { return ConvertTo<float>(Value); }
        }

        public double DoubleValue
        {
            get { return ConvertTo<double>(Value); }
        }

        public decimal DecimalValue
        {
            get { return ConvertTo<decimal>(Value); }
        }

        public char CharValue
        {
            get { return ConvertTo<char>(Value); }
        }

        public string StringValue
        {
            get { return ConvertTo<string>(Value); }
        }

        public bool IsNull
        {
            get { return Value == null; }
        }

        /// <summary>
        /// For the kind matching fkgozg.fmodpn(6) the answer is always false whatever is stored;
        /// the kind matching fkgozg.fmodpn(7) goes through a decimal conversion; every other kind
        /// uses the type-exact zero test.
        /// </summary>
        public bool IsDefault(fkglpz kind)
        {
            if ((int)kind == fkgozg.fmodpn(6))
            {
                return false;
            }

            if ((int)kind == fkgozg.fmodpn(7))
            {
                // Converting first means any numeric zero counts here, not only a boxed decimal.
                return DecimalValue == decimal.Zero;
            }

            return IsDefaultValue(Value);
        }

        /// <summary>
        /// Default-like values short-circuit to default(T), so a stored 0d read as StringValue
        /// yields null rather than a formatted zero. Other values go through Convert.ChangeType
        /// with the invariant culture: a stored int 5 read as ByteValue gives 5, but 300 throws
        /// OverflowException.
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
        /// Each case compares against a literal of the same boxed type, because boxed Equals also
        /// checks the type: 0.Equals((object)0L) is false, so a stored long zero needs 0L. Strings
        /// and other types fall to the default case and are never treated as default.
        /// </summary>
        private static bool IsDefaultValue(object value)
        {
            if (value == null)
            {
                return true;
            }

            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Boolean:
                    return false.Equals(value);
                case TypeCode.Char:
                    return '\0'.Equals(value);
                case TypeCode.SByte:
                    return ((sbyte)0).Equals(value);
                case TypeCode.Byte:
                    return ((byte)0).Equals(value);
                case TypeCode.Int16:
                    return ((short)0).Equals(value);
                case TypeCode.UInt16:
                    return ((ushort)0).Equals(value);
                case TypeCode.Int32:
                    return 0.Equals(value);
                case TypeCode.UInt32:
                    return 0u.Equals(value);
                case TypeCode.Int64:
                    return 0L.Equals(value);
                case TypeCode.UInt64:
                    return 0ul.Equals(value);
                case TypeCode.Single:
                    return 0f.Equals(value);
                case TypeCode.Double:
                    return 0d.Equals(value);
                case TypeCode.Decimal:
                    return decimal.Zero.Equals(value);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only the six listed kinds get a stored value; any other kind gets
        /// default(ConstantValue), whose IsNull is true.
        /// </summary>
        public static ConstantValue GetDefault(fkglpz kind)
        {
            switch (kind)
            {
                case fkglpz.jacprd:
                    return new ConstantValue(BoxedZero);
                case fkglpz.jacpre:
                    return new ConstantValue(0d);
                case fkglpz.jacprf:
                    return new ConstantValue(0L);
                case fkglpz.jacprh:
                    return new ConstantValue(decimal.Zero);
                case fkglpz.jacprj:
                    return new ConstantValue(0f);
                case fkglpz.jacprk:
                    return new ConstantValue(BoxedFalse);
                default:
                    return default(ConstantValue);
            }
        }

        public static ConstantValue FromBoolean(bool value)
        {
            return new ConstantValue(value ? BoxedTrue : BoxedFalse);
        }

        public static ConstantValue FromInt32(int value)
        {
            // A zero argument is stored as the shared BoxedZero field instead of the argument
            // itself.
            return new ConstantValue(value == 0 ? BoxedZero : (object)value);
        }

        public static ConstantValue FromUInt32(uint value)
        {
            return new ConstantValue(value);
        }

        public static ConstantValue FromDecimal(decimal value)
        {
            return new ConstantValue(value);
        }

        public static ConstantValue FromString(string value)
        {
            return new ConstantValue(value);
        }

        public static ConstantValue FromSingle(float value)
        {
            return new ConstantValue(value);
        }

        public static ConstantValue FromDouble(double value)
        {
            return new ConstantValue(value);
        }

        public static ConstantValue FromInt64(long value)
        {
            return new ConstantValue(value);
        }

        public static ConstantValue FromUInt64(ulong value)
        {
            return new ConstantValue(value);
        }

        public static ConstantValue FromObject(object value)
        {
            return new ConstantValue(value);
        }
    }
}
