/*
 * Wraps a single object and converts it on demand into a number, a string or an array of a chosen
 * element type, picking each conversion from the runtime type of the wrapped value. The value is
 * set at construction or through SetValue and read back unchanged through Value; every To method
 * reads it and none changes it. The 16, 32 and 64-bit scalar conversions reinterpret same-width
 * signed and unsigned values by bit pattern and pass everything else to Convert. Array conversions
 * return the wrapped array itself when it already has the wanted element type, read byte arrays in
 * machine byte order, cast element by element between other widths, and return null for null or
 * unsupported input.
 */
using System;
using System.Text;
namespace AlleNo.Extensions
{
    /// <summary>
    /// Because this is a struct, assigning or passing it copies only the reference held in _value;
    /// calling SetValue on a copy leaves the original wrapper pointing at its old value.
    /// </summary>
    internal struct ConvertibleValue
    {
        /// <summary>
        /// May hold null, a boxed scalar, a string or an array; the conversions below branch on its
        /// runtime type, so the declared type object places no limit on what is stored.
        /// </summary>
        private object _value;

        /// <summary>
        /// Accepts any object, null included; nothing is checked until a conversion runs.
        /// </summary>
        internal ConvertibleValue(object value)
        {
            _value = value;
        }

        /// <summary>
        /// Replaces the wrapped value in place; being internal, only code in the same assembly can
        /// retarget a wrapper after construction.
        /// </summary>
        internal void SetValue(object value)
        {
            _value = value;
        }
        /// <summary>
        /// Returns the wrapped object itself, so an array read here is the same instance the array
        /// conversions may hand back.
        /// </summary>
        public object Value { get => _value; }

        /// <summary>
        /// Goes straight to Convert.ToByte: null gives 0, values outside 0 to 255 such as 300 or -1
        /// raise OverflowException, and an object that does not implement IConvertible raises
        /// InvalidCastException.
        /// </summary>
        public byte ToByte()
        {
            return Convert.ToByte(_value);
        }

        public short ToInt16()
        {
            // GetType runs before any branch, so a null value throws NullReferenceException here
            // instead of reaching Convert, which would return 0; the same holds for ToUInt16,
            // ToInt32, ToUInt32 and ToInt64.
            switch (_value.GetType())
            {
                // A boxed ushort must be unboxed as ushort before the cast, since unboxing it as
                // short would throw; the cast then keeps the 16-bit pattern in an unchecked
                // context, so 65535 becomes -1 rather than the OverflowException Convert.ToInt16
                // would raise.
                case Type _ when _value.GetType() == typeof(ushort):
                    return (short)((ushort)_value);

                case Type _ when _value.GetType() == typeof(short):
                    return (short)_value;

                default:
                    // Any other type, such as int, long, double or a numeric string, goes to
                    // Convert.ToInt16, which range-checks and throws OverflowException for a value
                    // like 40000.
                    return Convert.ToInt16(_value);
            }
        }

        /// <summary>
        /// Marked non-CLS-compliant because it returns ushort, an unsigned type outside the Common
        /// Language Specification.
        /// </summary>
        [CLSCompliant(false)]
        public ushort ToUInt16()
        {
            switch (_value.GetType())
            {
                case Type _ when _value.GetType() == typeof(ushort):
                    return (ushort)_value;

                case Type _ when _value.GetType() == typeof(short):
                    // Mirror of the ToInt16 case: a boxed short -1 is unboxed as short and
                    // reinterpreted as 65535.
                    return (ushort)((short)_value);

                default:
                    return Convert.ToUInt16(_value);
            }
        }

        public int ToInt32()
        {
            switch (_value.GetType())
            {
                // uint 4294967295 is reinterpreted as -1 and 2147483648 as -2147483648; other
                // types reach Convert.ToInt32 with its range checks.
                case Type _ when _value.GetType() == typeof(uint):
                    return (int)((uint)_value);

                case Type _ when _value.GetType() == typeof(int):
                    return (int)_value;

                default:
                    return Convert.ToInt32(_value);
            }
        }

        [CLSCompliant(false)]
        public uint ToUInt32()
        {
            switch (_value.GetType())
            {
                case Type _ when _value.GetType() == typeof(uint):
                    return (uint)_value;

                // A boxed int is reinterpreted rather than range-checked, so -1 gives 4294967295,
                // whereas Convert.ToUInt32 in the default branch would throw for it.
                case Type _ when _value.GetType() == typeof(int):
                    return (uint)((int)_value);

                default:
                    return Convert.ToUInt32(_value);
            }
        }

        public long ToInt64()
        {
            switch (_value.GetType())
            {
                // ulong values above long.MaxValue wrap into negatives, for example
                // 18446744073709551615 becomes -1.
                case Type _ when _value.GetType() == typeof(ulong):
                    return (long)((ulong)_value);

                case Type _ when _value.GetType() == typeof(long):
                    return (long)_value;

                default:
                    return Convert.ToInt64(_value);
            }
        }

        /// <summary>
        /// Convert.ToSingle rounds double inputs to the nearest float and gives 0 for null; unlike
        /// the integer methods there is no GetType call, so null does not throw.
        /// </summary>
        public float ToSingle()
        {
            return Convert.ToSingle(_value);
        }

        /// <summary>
        /// As in ToSingle, null yields 0 and integer inputs widen to double; a string is parsed by
        /// Convert using the current culture.
        /// </summary>
        public double ToDouble()
        {
            return Convert.ToDouble(_value);
        }

        /// <summary>
        /// Byte arrays are turned into text by qqyoik.hdbbtc.GetString, because Convert.ToString on
        /// an array would give its type name; every other value, null included, goes through
        /// Convert.ToString, and null yields an empty string.
        /// </summary>
        public override string ToString()
        {
            switch (_value)
            {
                case Byte[] bytes when bytes is not null:
                    return qqyoik.hdbbtc.GetString(bytes);

                default:
                    return Convert.ToString(_value);
            }
        }

        /// <summary>
        /// Produces the raw bytes of the value. A byte array comes back as the very same instance,
        /// not a copy, so writing into the result changes the wrapped value too. Arrays of 16, 32
        /// and 64-bit integers, float and double are copied byte for byte; a string is encoded by
        /// qqyoik.hdbbtc.GetBytes; a lone int becomes its four BitConverter bytes. Anything else,
        /// such as a short scalar, a bool array or a char array, gives null.
        /// </summary>
        public byte[] ToByteArray()
        {
            switch (_value)
            {
                case null:
                    return null;

                default:
                    if (_value.GetType().IsArray)
                        switch (_value)
                        {
                            case Byte[] bytes when bytes is not null:
                                return _value as byte[];

                            default:
                                if (_value is Int16[])
                                {
                                    Int16[] source = _value as Int16[];
                                    // The byte length is the element count times the element size,
                                    // 2 for Int16; BlockCopy counts in bytes, so passing the
                                    // element count would copy only part of the array.
                                    var bytes = new byte[source.Length * 2];
                                    // BlockCopy copies memory as laid out, so byte order follows
                                    // the machine: on a little-endian host the Int16 258 (0x0102)
                                    // yields 02 01.
                                    Buffer.BlockCopy(source, 0, bytes, 0, bytes.Length);
                                    return bytes;
                                }
                                else if (_value is UInt16[])
                                {
                                    UInt16[] source = _value as UInt16[];
                                    var bytes = new byte[source.Length * 2];
                                    Buffer.BlockCopy(source, 0, bytes, 0, bytes.Length);
                                    return bytes;
                                }
                                else if (_value is Int32[])
                                {
                                    Int32[] source = _value as Int32[];
                                    // Four bytes per Int32: an array of 3 ints gives 12 bytes, and
                                    // on a little-endian host the int 1 contributes 01 00 00 00.
                                    var bytes = new byte[source.Length * 4];
                                    Buffer.BlockCopy(source, 0, bytes, 0, bytes.Length);
                                    return bytes;
                                }
                                else if (_value is UInt32[])
                                {
                                    UInt32[] source = _value as UInt32[];
                                    var bytes = new byte[source.Length * 4];
                                    Buffer.BlockCopy(source, 0, bytes, 0, bytes.Length);
                                    return bytes;
                                }
                                else if (_value is Int64[])
                                {
                                    Int64[] source = _value as Int64[];
                                    // Eight bytes per Int64, so 2 elements give a 16-byte result.
                                    var bytes = new byte[source.Length * 8];
                                    Buffer.BlockCopy(source, 0, bytes, 0, bytes.Length);
                                    return bytes;
                                }
                                else if (_value is UInt64[])
                                {
                                    UInt64[] source = _value as UInt64[];
                                    var bytes = new byte[source.Length * 8];
                                    Buffer.BlockCopy(source, 0, bytes, 0, bytes.Length);
                                    return bytes;
                                }
                                else if (_value is Single[])
                                {
                                    Single[] source = _value as Single[];
                                    // Each Single is copied as its IEEE 754 bit pattern, 4 bytes
                                    // each, not converted to an integer value; 1.0f gives 00 00 80
                                    // 3F on a little-endian host.
                                    var bytes = new byte[source.Length * 4];
                                    Buffer.BlockCopy(source, 0, bytes, 0, bytes.Length);
                                    return bytes;
                                }
                                else if (_value is Double[])
                                {
                                    Double[] source = _value as Double[];
                                    var bytes = new byte[source.Length * 8];
                                    Buffer.BlockCopy(source, 0, bytes, 0, bytes.Length);
                                    return bytes;
                                }
                                else
                                    return null;
                        }
                    // Reached only for non-array values, since every array branch above returns.
                    switch (_value)
                    {
                        case String text when text is not null:
                            // Strings are encoded by qqyoik.hdbbtc.GetBytes, the same object
                            // ToString uses for byte arrays.
                            return qqyoik.hdbbtc.GetBytes(text);

                        default:
                            switch (_value)
                            {
                                // int is the only scalar number converted: BitConverter.GetBytes
                                // gives 4 bytes in machine order, so 1 is 01 00 00 00 on a
                                // little-endian host; a boxed short, long, uint or double reaches
                                // the default and yields null.
                                case int number:
                                    return BitConverter.GetBytes(number);

                                default:
                                    return null;
                            }
                    }
            }
        }

        /// <summary>
        /// Unlike ToByteArray, integer arrays map one element to one byte by keeping only the low 8
        /// bits, so the result has the same length as the source. Byte arrays again come back as
        /// the same instance, strings go through qqyoik.hdbbtc.GetBytes, and 64-bit, float and
        /// double arrays, like every scalar other than a string, give null.
        /// </summary>
        public byte[] ToTruncatedByteArray()
        {
            switch (_value)
            {
                case null:
                    return null;

                default:
                    // Arrays that are not byte arrays fall through to the type checks below
                    // instead of returning here.
                    if (_value.GetType().IsArray)
                        switch (_value)
                        {
                            case Byte[] bytes when bytes is not null:
                                return _value as byte[];
                        }
                    if (_value is Int16[])
                    {
                        var source = _value as Int16[];
                        var bytes = new byte[source.Length];
                        for (int i = 0; i < source.Length; i++)
                            bytes[i] = (byte)source[i];
                        return bytes;
                    }
                    else if (_value is UInt16[])
                    {
                        var source = _value as UInt16[];
                        var bytes = new byte[source.Length];
                        for (int i = 0; i < source.Length; i++)
                            bytes[i] = (byte)source[i];
                        return bytes;
                    }
                    else if (_value is Int32[])
                    {
                        var source = _value as Int32[];
                        var bytes = new byte[source.Length];
                        for (int i = 0; i < source.Length; i++)
                            bytes[i] = (byte)source[i];
                        return bytes;
                    }
                    else if (_value is UInt32[])
                    {
                        var source = _value as UInt32[];
                        var bytes = new byte[source.Length];
                        for (int i = 0; i < source.Length; i++)
                            bytes[i] = (byte)source[i];
                        return bytes;
                    }
                    else
                    {
                        // Non-array values end here: only a string yields bytes, and even an int
                        // scalar, which ToByteArray accepts, returns null.
                        switch (_value)
                        {
                            case String text when text is not null:
                                return qqyoik.hdbbtc.GetBytes(text);
                        }
                        return null;
                    }
            }
        }

        /// <summary>
        /// Returns the wrapped Int16 array itself when it already is one; otherwise builds a new
        /// array. Byte arrays are read two bytes per element, and UInt16, Int32 and UInt32 arrays
        /// are cast element by element, keeping the low 16 bits. Null, non-array values and other
        /// element types give null.
        /// </summary>
        public Int16[] ToInt16Array()
        {
            switch (_value)
            {
                case null:
                    return null;

                default:
                    if (_value.GetType().IsArray)
                        switch (_value)
                        {
                            case Int16[] array when array is not null:
                                return _value as Int16[];

                            default:
                                if (_value is Byte[])
                                {
                                    var bytearr = _value as Byte[];
                                    // An odd byte count cannot be split into whole 16-bit values,
                                    // so the method returns null rather than dropping the trailing
                                    // byte; an empty byte array passes and gives an empty Int16
                                    // array.
                                    if (bytearr.Length % 2 != 0) return null;

                                    int arrsize = bytearr.Length / 2;
                                    var ret = new Int16[arrsize];

                                    // i walks the byte offset in steps of 2 while j counts
                                    // elements; with bytes 01 00 FF FF on a little-endian host the
                                    // loop reads offset 0 as 1 and offset 2 as -1.
                                    for (int i = 0, j = 0; j < arrsize; j++)
                                    {
                                        var item = BitConverter.ToInt16(bytearr, i);
                                        i += 2;
                                        ret[j] = item;
                                    }
                                    return ret;
                                }
                                else if (_value is UInt16[])
                                {
                                    var uint16arr = _value as UInt16[];
                                    var ret = new Int16[uint16arr.Length];

                                    for (int i = 0; i < uint16arr.Length; i++)
                                    {
                                        // UInt16 values above 32767 wrap, for example 65535
                                        // becomes -1.
                                        ret[i] = (Int16)uint16arr[i];
                                    }

                                    return ret;
                                }
                                else if (_value is Int32[])
                                {
                                    var int32arr = _value as Int32[];
                                    var ret = new Int16[int32arr.Length];

                                    for (int i = 0; i < int32arr.Length; i++)
                                    {
                                        // Narrowing keeps the low 16 bits: Int32 70000 becomes
                                        // 4464 and 32768 becomes -32768.
                                        ret[i] = (Int16)int32arr[i];
                                    }

                                    return ret;
                                }
                                else if (_value is UInt32[])
                                {
                                    var uint32arr = _value as UInt32[];
                                    var ret = new Int16[uint32arr.Length];

                                    for (int i = 0; i < uint32arr.Length; i++)
                                    {
                                        ret[i] = (Int16)uint32arr[i];
                                    }

                                    return ret;
                                }
                                else return null;
                        }
                    // Reached only for non-array values, such as a single short, which this method
                    // does not wrap into an array.
                    return null;
            }
        }

        /// <summary>
        /// Same shape as ToInt16Array with an unsigned target: the wrapped UInt16 array is returned
        /// as is, byte arrays need an even length, and Int16, Int32 and UInt32 arrays are cast
        /// keeping the low 16 bits.
        /// </summary>
        [CLSCompliant(false)]
        public UInt16[] ToUInt16Array()
        {
            switch (_value)
            {
                case null:
                    return null;

                default:
                    if (_value.GetType().IsArray)
                        switch (_value)
                        {
                            case UInt16[] array when array is not null:
                                return _value as UInt16[];

                            default:
                                if (_value is Byte[])
                                {
                                    var bytearr = _value as Byte[];
                                    if (bytearr.Length % 2 != 0) return null;

                                    int arrsize = bytearr.Length / 2;
                                    var ret = new UInt16[arrsize];

                                    for (int i = 0, j = 0; j < arrsize; j++)
                                    {
                                        var item = BitConverter.ToUInt16(bytearr, i);
                                        i += 2;
                                        ret[j] = item;
                                    }
                                    return ret;
                                }
                                else if (_value is Int16[])
                                {
                                    var int16arr = _value as Int16[];
                                    var ret = new UInt16[int16arr.Length];

                                    for (int i = 0; i < int16arr.Length; i++)
                                    {
                                        // Int16 -1 is reinterpreted as 65535, and -32768 as 32768.
                                        ret[i] = (UInt16)int16arr[i];
                                    }

                                    return ret;
                                }
                                else if (_value is Int32[])
                                {
                                    var int32arr = _value as Int32[];
                                    var ret = new UInt16[int32arr.Length];

                                    for (int i = 0; i < int32arr.Length; i++)
                                    {
                                        // Int32 -1 becomes 65535 and 65536 becomes 0, since only
                                        // the low 16 bits survive.
                                        ret[i] = (UInt16)int32arr[i];
                                    }

                                    return ret;
                                }
                                else if (_value is UInt32[])
                                {
                                    var uint32arr = _value as UInt32[];
                                    var ret = new UInt16[uint32arr.Length];

                                    for (int i = 0; i < uint32arr.Length; i++)
                                    {
                                        ret[i] = (UInt16)uint32arr[i];
                                    }

                                    return ret;
                                }
                                else return null;
                        }
                    return null;
            }
        }

        /// <summary>
        /// Converts to Int32 elements. Byte arrays need a length divisible by 4; Int16 and UInt16
        /// arrays widen exactly; UInt32 and UInt64 arrays are cast, which wraps or truncates. An
        /// Int64, float or double array gives null.
        /// </summary>
        public int[] ToInt32Array()
        {
            switch (_value)
            {
                case null:
                    return null;

                default:
                    if (_value.GetType().IsArray)
                        switch (_value)
                        {
                            case Int32[] array when array is not null:
                                return _value as Int32[];

                            default:
                                if (_value is Byte[])
                                {
                                    var bytearr = _value as Byte[];
                                    // A 6-byte array is rejected with null since 6 is not a
                                    // multiple of 4; an 8-byte array gives two ints read from
                                    // offsets 0 and 4.
                                    if (bytearr.Length % 4 != 0) return null;

                                    int arrsize = bytearr.Length / 4;
                                    var ret = new Int32[arrsize];

                                    for (int i = 0, j = 0; j < arrsize; j++)
                                    {
                                        var item = BitConverter.ToInt32(bytearr, i);
                                        i += 4;
                                        ret[j] = item;
                                    }
                                    return ret;
                                }
                                else if (_value is Int16[])
                                {
                                    var int16arr = _value as Int16[];
                                    var ret = new Int32[int16arr.Length];

                                    for (int i = 0; i < int16arr.Length; i++)
                                    {
                                        // Widening from Int16 needs no cast and keeps the sign, so
                                        // -1 stays -1; the UInt16 branch below likewise keeps
                                        // 65535 as 65535.
                                        ret[i] = int16arr[i];
                                    }

                                    return ret;
                                }
                                else if (_value is UInt16[])
                                {
                                    var uint16arr = _value as UInt16[];
                                    var ret = new Int32[uint16arr.Length];

                                    for (int i = 0; i < uint16arr.Length; i++)
                                    {
                                        ret[i] = uint16arr[i];
                                    }

                                    return ret;
                                }
                                else if (_value is UInt32[])
                                {
                                    var uint32arr = _value as UInt32[];
                                    var ret = new Int32[uint32arr.Length];

                                    for (int i = 0; i < uint32arr.Length; i++)
                                    {
                                        // UInt32 above int.MaxValue wraps negative, for example
                                        // 3000000000 becomes -1294967296.
                                        ret[i] = (Int32)uint32arr[i];
                                    }

                                    return ret;
                                }
                                else if (_value is UInt64[])
                                {
                                    var uint64arr = _value as UInt64[];
                                    var ret = new Int32[uint64arr.Length];

                                    for (int i = 0; i < uint64arr.Length; i++)
                                    {
                                        // Only the low 32 bits of each UInt64 survive: 4294967298
                                        // (2^32 + 2) becomes 2.
                                        ret[i] = (Int32)uint64arr[i];
                                    }

                                    return ret;
                                }
                                else return null;
                        }
                    return null;
            }
        }

        /// <summary>
        /// Builds UInt32 elements from byte arrays whose length is divisible by 4, or from Int16,
        /// UInt16 and Int32 arrays; 64-bit and floating-point arrays give null.
        /// </summary>
        [CLSCompliant(false)]
        public UInt32[] ToUInt32Array()
        {
            switch (_value)
            {
                case null:
                    return null;

                default:
                    if (_value.GetType().IsArray)
                        switch (_value)
                        {
                            case UInt32[] array when array is not null:
                                return _value as UInt32[];

                            default:
                                if (_value is Byte[])
                                {
                                    var bytearr = _value as Byte[];
                                    if (bytearr.Length % 4 != 0) return null;

                                    int arrsize = bytearr.Length / 4;
                                    var ret = new UInt32[arrsize];

                                    for (int i = 0, j = 0; j < arrsize; j++)
                                    {
                                        var item = BitConverter.ToUInt32(bytearr, i);
                                        i += 4;
                                        ret[j] = item;
                                    }
                                    return ret;
                                }
                                else if (_value is Int16[])
                                {
                                    var int16arr = _value as Int16[];
                                    var ret = new UInt32[int16arr.Length];

                                    for (int i = 0; i < int16arr.Length; i++)
                                    {
                                        // Int16 is sign-extended before the unsigned
                                        // reinterpretation, so -1 becomes 4294967295, not 65535.
                                        ret[i] = (UInt32)int16arr[i];
                                    }

                                    return ret;
                                }
                                else if (_value is UInt16[])
                                {
                                    var uint16arr = _value as UInt16[];
                                    var ret = new UInt32[uint16arr.Length];

                                    for (int i = 0; i < uint16arr.Length; i++)
                                    {
                                        ret[i] = uint16arr[i];
                                    }

                                    return ret;
                                }
                                else if (_value is Int32[])
                                {
                                    var int32arr = _value as Int32[];
                                    var ret = new UInt32[int32arr.Length];

                                    for (int i = 0; i < int32arr.Length; i++)
                                    {
                                        // Int32 is reinterpreted bit for bit: -1 becomes
                                        // 4294967295 and -2147483648 becomes 2147483648.
                                        ret[i] = (UInt32)int32arr[i];
                                    }

                                    return ret;
                                }
                                else return null;
                        }
                    return null;
            }
        }

        /// <summary>
        /// Every handled source widens into Int64 without loss: byte arrays are read 8 bytes at a
        /// time and Int16, UInt16 and Int32 arrays are copied value by value. UInt32 and UInt64
        /// arrays are not among the handled types and give null.
        /// </summary>
        public Int64[] ToInt64Array()
        {
            switch (_value)
            {
                case null:
                    return null;

                default:
                    if (_value.GetType().IsArray)
                        switch (_value)
                        {
                            case Int64[] array when array is not null:
                                return _value as Int64[];

                            default:
                                if (_value is Byte[])
                                {
                                    var bytearr = _value as Byte[];
                                    // A 16-byte array gives two Int64 values from offsets 0 and 8;
                                    // a 12-byte array returns null.
                                    if (bytearr.Length % 8 != 0) return null;

                                    int arrsize = bytearr.Length / 8;
                                    var ret = new Int64[arrsize];

                                    for (int i = 0, j = 0; j < arrsize; j++)
                                    {
                                        var item = BitConverter.ToInt64(bytearr, i);
                                        i += 8;
                                        ret[j] = item;
                                    }
                                    return ret;
                                }
                                else if (_value is Int16[])
                                {
                                    var int16arr = _value as Int16[];
                                    var ret = new Int64[int16arr.Length];

                                    for (int i = 0; i < int16arr.Length; i++)
                                    {
                                        ret[i] = int16arr[i];
                                    }

                                    return ret;
                                }
                                else if (_value is UInt16[])
                                {
                                    var uint16arr = _value as UInt16[];
                                    var ret = new Int64[uint16arr.Length];

                                    for (int i = 0; i < uint16arr.Length; i++)
                                    {
                                        ret[i] = uint16arr[i];
                                    }

                                    return ret;
                                }
                                else if (_value is Int32[])
                                {
                                    var int32arr = _value as Int32[];
                                    var ret = new Int64[int32arr.Length];

                                    for (int i = 0; i < int32arr.Length; i++)
                                    {
                                        ret[i] = int32arr[i];
                                    }

                                    return ret;
                                }
                                else return null;
                        }
                    return null;
            }
        }

        /// <summary>
        /// Returns the wrapped float array as is, narrows double arrays, or reads byte arrays as
        /// 4-byte IEEE 754 floats in machine byte order; integer arrays are not converted and give
        /// null.
        /// </summary>
        public float[] ToSingleArray()
        {
            switch (_value)
            {
                case null:
                    return null;

                default:
                    if (_value.GetType().IsArray)
                        switch (_value)
                        {
                            case Single[] array when array is not null:
                                return _value as Single[];

                            default:
                                if (_value is Double[])
                                {
                                    var doublearr = _value as Double[];
                                    var ret = new Single[doublearr.Length];

                                    for (int i = 0; i < doublearr.Length; i++)
                                    {
                                        // Each double is rounded to the nearest float, so 0.1
                                        // loses precision, and values beyond the float range, such
                                        // as 1e39, become infinity.
                                        ret[i] = (Single)doublearr[i];
                                    }

                                    return ret;
                                }
                                else if (_value is Byte[])
                                {
                                    var bytearr = _value as Byte[];
                                    // The byte count must be a multiple of 4; the bytes 00 00 80
                                    // 3F read as 1.0f on a little-endian host.
                                    if (bytearr.Length % 4 != 0) return null;

                                    int arrsize = bytearr.Length / 4;
                                    var ret = new Single[arrsize];

                                    for (int i = 0, j = 0; j < arrsize; j++)
                                    {
                                        var item = BitConverter.ToSingle(bytearr, i);
                                        i += 4;
                                        ret[j] = item;
                                    }

                                    return ret;
                                }
                                else return null;
                        }
                    return null;
            }
        }

        /// <summary>
        /// The double counterpart: the wrapped double array is returned as is, float arrays widen
        /// exactly, and byte arrays are read 8 bytes per element; integer arrays give null.
        /// </summary>
        public double[] ToDoubleArray()
        {
            switch (_value)
            {
                case null:
                    return null;

                default:
                    if (_value.GetType().IsArray)
                        switch (_value)
                        {
                            case Double[] array when array is not null:
                                return _value as Double[];

                            default:
                                if (_value is Single[])
                                {
                                    var singlearr = _value as Single[];
                                    var ret = new Double[singlearr.Length];

                                    for (int i = 0; i < singlearr.Length; i++)
                                    {
                                        // Widening float to double is exact, though a float such
                                        // as 0.1f shows its rounding error once widened, reading
                                        // 0.100000001490116.
                                        ret[i] = singlearr[i];
                                    }

                                    return ret;
                                }
                                else if (_value is Byte[])
                                {
                                    var bytearr = _value as Byte[];
                                    // A byte array needs a length divisible by 8; 16 bytes give
                                    // two doubles from offsets 0 and 8.
                                    if (bytearr.Length % 8 != 0) return null;

                                    int arrsize = bytearr.Length / 8;
                                    var ret = new Double[arrsize];

                                    for (int i = 0, j = 0; j < arrsize; j++)
                                    {
                                        var item = BitConverter.ToDouble(bytearr, i);
                                        i += 8;
                                        ret[j] = item;
                                    }

                                    return ret;
                                }
                                else return null;
                        }
                    // Non-array values, including a lone double, give null.
                    return null;
            }
        }
    }
}
