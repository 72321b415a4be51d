/*
 * Wraps one boxed object and exposes it through typed views that convert with the invariant
 * culture and fall back to the type's default when the value is null or a zero. Factory methods
 * box their inputs, and bool and int zero reuse shared boxes. guccgb builds a zero for a given
 * kind, and guccfy tests whether the value counts as empty for a kind.
 */
using System;
using System.Globalization;

namespace AlleNo.Extensions
{
    [qqypva]
    internal struct qqypwt
    {
        /// <summary>
        /// Shared boxes let repeated false, true and int zero values avoid a fresh allocation each
        /// time.
        /// </summary>
        private static readonly object BoxedFalse = false;

        private static readonly object BoxedTrue = true;

        private static readonly object BoxedZero = 0;

        private readonly object value;

        public object bnxytf => value;

        public bool bnxytg => ConvertOrDefault<bool>(bnxytf);

        public sbyte bnxyth => ConvertOrDefault<sbyte>(bnxytf);

        public byte bnxyti => ConvertOrDefault<byte>(bnxytf);

        public short bnxytj => ConvertOrDefault<short>(bnxytf);

        public ushort bnxytk => ConvertOrDefault<ushort>(bnxytf);

        public int bnxytl => ConvertOrDefault<int>(bnxytf);

        public uint bnxytm => ConvertOrDefault<uint>(bnxytf);

        public long bnxytn => ConvertOrDefault<long>(bnxytf);

        public ulong bnxyto => ConvertOrDefault<ulong>(bnxytf);

        public float bnxytp => ConvertOrDefault<float>(bnxytf);

        public double bnxytq => ConvertOrDefault<double>(bnxytf);

        public decimal bnxytr => ConvertOrDefault<decimal>(bnxytf);

        public char bnxyts => ConvertOrDefault<char>(bnxytf);

        /// <summary>
        /// Because zero maps to default, a boxed int 0 yields null here rather than "0", while a
        /// boxed 5 yields "5".
        /// </summary>
        public string bnxytt => ConvertOrDefault<string>(bnxytf);

        /// <summary>
        /// True only for null; a boxed zero still gives false.
        /// </summary>
        public bool bnxytu => bnxytf == null;

        private qqypwt(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// lvhjcs always counts as empty. lvhjct goes through the decimal view, so the string "0"
        /// converts to 0m and counts as empty, though the default branch would treat that same
        /// string as non-zero.
        /// </summary>
        public bool guccfy(qqypws kind)
        {
            switch (kind)
            {
                case qqypws.lvhjcs:
                    return true;
                case qqypws.lvhjct:
                    return bnxytr == 0m;
                default:
                    return IsNullOrZero(bnxytf);
            }
        }

        /// <summary>
        /// Conversions that cannot succeed throw from Convert.ChangeType instead of returning
        /// default; for example, the string "abc" read as int throws FormatException, and a boxed
        /// int 300 read as byte throws OverflowException.
        /// </summary>
        private static T ConvertOrDefault<T>(object value)
        {
            if (IsNullOrZero(value))
            {
                return default(T);
            }

            return (T) Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Each case compares against a zero of the value's own runtime type, because Equals on a
        /// boxed number matches only the same type. Strings and all other types count as non-zero.
        /// </summary>
        private static bool IsNullOrZero(object value)
        {
            if (value == null)
            {
                return true;
            }

            TypeCode typeCode = Type.GetTypeCode(value.GetType());
            switch (typeCode)
            {
                case TypeCode.Boolean:
                    return false.Equals(value);
                case TypeCode.Char:
                    return '\0'.Equals(value);
                case TypeCode.SByte:
                    return ((sbyte) 0).Equals(value);
                case TypeCode.Byte:
                    return ((byte) 0).Equals(value);
                case TypeCode.Int16:
                    return ((short) 0).Equals(value);
                case TypeCode.UInt16:
                    return ((ushort) 0).Equals(value);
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
                    return 0.0.Equals(value);
                case TypeCode.Decimal:
                    return 0m.Equals(value);
                default:
                    return false;
            }
        }

        /// <summary>
        /// lvhjcs, lvhjcu and any other kind without a case get the default wrapper, whose value is
        /// null.
        /// </summary>
        public static qqypwt guccgb(qqypws kind)
        {
            switch (kind)
            {
                case qqypws.lvhjcp:
                    return new qqypwt(BoxedZero);
                case qqypws.lvhjcq:
                    return new qqypwt(0.0);
                case qqypws.lvhjcr:
                    return new qqypwt(0L);
                case qqypws.lvhjct:
                    return new qqypwt(0m);
                case qqypws.lvhjcv:
                    return new qqypwt(0f);
                case qqypws.lvhjcw:
                    return new qqypwt(BoxedFalse);
                default:
                    return default(qqypwt);
            }
        }

        public static qqypwt guccgc(bool value)
        {
            return new qqypwt(value ? BoxedTrue : BoxedFalse);
        }

        public static qqypwt guccgd(int value)
        {
            // Only zero reuses the shared box; every other int is boxed anew.
            return new qqypwt(value == 0 ? BoxedZero : (object) value);
        }

        public static qqypwt guccge(uint value)
        {
            return new qqypwt(value);
        }

        public static qqypwt guccgf(decimal value)
        {
            return new qqypwt(value);
        }

        public static qqypwt guccgg(string value)
        {
            return new qqypwt(value);
        }

        public static qqypwt guccgh(float value)
        {
            return new qqypwt(value);
        }

        public static qqypwt guccgi(double value)
        {
            return new qqypwt(value);
        }

        public static qqypwt guccgj(long value)
        {
            return new qqypwt(value);
        }

        public static qqypwt guccgk(ulong value)
        {
            return new qqypwt(value);
        }

        /// <summary>
        /// Any object is stored as given, with no conversion, so a boxed zero passed here is not
        /// swapped for the shared box.
        /// </summary>
        public static qqypwt guccgl(object value)
        {
            return new qqypwt(value);
        }
    }
}
