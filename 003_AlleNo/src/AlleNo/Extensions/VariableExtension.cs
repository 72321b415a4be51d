/*
 * Wraps one boxed value in a mutable struct and converts it on request to scalars, a string, or
 * arrays of several element types. Scalar getters cast directly between same-width signed and
 * unsigned types, so the bits are kept, and pass every other type to System.Convert. Array getters
 * return the stored array itself when its type already matches. Otherwise they decode byte arrays
 * with BitConverter in machine byte order, or cast other arrays element by element, and return
 * null for any type they do not list. Strings move through Common.Util.Constant.ANSIEncoding in
 * both directions.
 */
using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Holds a value and converts it to other types on request
    /// </summary>
    internal struct VariableExtension
    {
        /// <summary>
        /// The wrapped value, which may be null. The array getters check for null first, but the
        /// integer getters call GetType on it directly, so a null value throws
        /// NullReferenceException there.
        /// </summary>
        private object _value;

        internal VariableExtension(object value)
        {
            _value = value;
        }

        /// <summary>
        /// Replaces the wrapped value in place. Because this is a struct, only this instance
        /// changes; a copy taken earlier, for example one passed by value, keeps the old value.
        /// </summary>
        internal void Update(object val)
        {
            _value = val;
        }

        /// <summary>
        /// Returns the stored object as-is, with no conversion, boxing included.
        /// </summary>
        public object Value => _value;

        /// <summary>
        /// Convert to byte
        /// </summary>
        public byte ToByte() => Convert.ToByte(_value);

        /// <summary>
        /// Convert to short
        /// </summary>
        public short ToInt16()
        {
            // Exact type checks come before Convert because Convert.ToInt16 throws
            // OverflowException for ushort 65535. The direct cast instead reinterprets the bits
            // (in an unchecked context), so 65535 becomes -1. Any other type goes through Convert,
            // which parses strings, rounds floating values to the nearest integer and throws when
            // the result is out of range.
            var type = _value.GetType();
            if (type == typeof(ushort))
                return (short)(ushort)_value;
            if (type == typeof(short))
                return (short)_value;
            else
                return Convert.ToInt16(_value);
        }

        /// <summary>
        /// Convert to ushort
        /// </summary>
        [CLSCompliant(false)]
        public ushort ToUInt16()
        {
            // Mirrors ToInt16 the other way: a short -1 is cast to 65535 instead of making
            // Convert.ToUInt16 throw for a negative value. Other types go through Convert with its
            // range checks.
            var type = _value.GetType();
            if (type == typeof(ushort))
                return (ushort)_value ;
            if (type == typeof(short))
                return (ushort)(short)_value;
            else
                return Convert.ToUInt16(_value);
        }
        
        /// <summary>
        /// Convert to int
        /// </summary>
        public int ToInt32()
        {
            // A uint 4294967295 is cast bit-for-bit to -1; Convert.ToInt32 would throw for it. An
            // int is unboxed directly, and anything else, such as a long, short, double or string,
            // goes through Convert.
            var type = _value.GetType();
            if (type == typeof(uint))
                return (int)(uint)_value;
            if (type == typeof(int))
                return (int)_value;
            else
                return Convert.ToInt32(_value);
        }

        /// <summary>
        /// Convert to uint
        /// </summary>
        [CLSCompliant(false)]
        public uint ToUInt32()
        {
            // An int -1 is reinterpreted as 4294967295 rather than rejected as negative; other
            // types use Convert.ToUInt32 with its overflow checks.
            var type = _value.GetType();
            if (type == typeof(uint))
                return (uint)_value;
            if (type == typeof(int))
                return (uint)(int)_value;
            else
                return Convert.ToUInt32(_value);
        }

        /// <summary>
        /// Convert to long
        /// </summary>
        public long ToInt64()
        {
            // Only ulong gets the bit-preserving cast, so 18446744073709551615 becomes -1; long is
            // unboxed directly and the rest goes through Convert.ToInt64.
            var type = _value.GetType();
            if (type == typeof(ulong))
                return (long)(ulong)_value;
            if (type == typeof(long))
                return (long)_value;
            else
                return Convert.ToInt64(_value);
        }
        
        /// <summary>
        /// Convert to float
        /// </summary>
        public float ToSingle() => Convert.ToSingle(_value);

        /// <summary>
        /// Convert to double
        /// </summary>
        public double ToDouble() => Convert.ToDouble(_value);

        /// <summary>
        /// Convert to string
        /// </summary>
        public override string ToString()
        {
            // Byte arrays are decoded as ANSI text, because Convert.ToString would only return the
            // array's type name. Everything else uses Convert.ToString, which yields an empty
            // string for null.
            if (_value is byte[] bytes)
                return Common.Util.Constant.ANSIEncoding.GetString(bytes);

            return Convert.ToString(_value);
        }

        /// <summary>
        /// Convert to byte array
        /// </summary>
        public byte[] ToBytes()
        {
            // Gives the raw memory image of the value: each element contributes all of its bytes,
            // unlike ToByteArray, which keeps one byte per element.
            if (_value == null)
                return null;

            var isArray = _value.GetType().IsArray;
            if (isArray)
            {
                // A byte array is returned as the same instance, not a copy, so writing to the
                // result also changes the wrapped value.
                var v = _value as byte[];
                if (v != null)
                    return _value as byte[];

                if (_value is short[])
                {
                    var sa = _value as short[];
                    // Result length is element count times element size. For example, short[] {1,
                    // 2} gives 4 bytes. BlockCopy copies in machine byte order, so a little-endian
                    // machine produces 01 00 02 00.
                    var result = new byte[sa.Length * sizeof(short)];
                    System.Buffer.BlockCopy(sa, 0, result, 0, result.Length);
                    return result;
                }
                if (_value is ushort[])
                {
                    var sa = _value as ushort[];
                    var result = new byte[sa.Length * sizeof(ushort)];
                    System.Buffer.BlockCopy(sa, 0, result, 0, result.Length);
                    return result;
                }
                if (_value is int[])
                {
                    var sa = _value as int[];
                    var result = new byte[sa.Length * sizeof(int)];
                    System.Buffer.BlockCopy(sa, 0, result, 0, result.Length);
                    return result;
                }
                if (_value is uint[])
                {
                    var sa = _value as uint[];
                    var result = new byte[sa.Length * sizeof(uint)];
                    System.Buffer.BlockCopy(sa, 0, result, 0, result.Length);
                    return result;
                }
                if (_value is long[])
                {
                    var sa = _value as long[];
                    var result = new byte[sa.Length * sizeof(long)];
                    System.Buffer.BlockCopy(sa, 0, result, 0, result.Length);
                    return result;
                }
                if (_value is ulong[])
                {
                    var sa = _value as ulong[];
                    var result = new byte[sa.Length * sizeof(ulong)];
                    System.Buffer.BlockCopy(sa, 0, result, 0, result.Length);
                    return result;
                }
                if (_value is float[])
                {
                    var sa = _value as float[];
                    var result = new byte[sa.Length * sizeof(float)];
                    System.Buffer.BlockCopy(sa, 0, result, 0, result.Length);
                    return result;
                }
                if (_value is double[])
                {
                    var sa = _value as double[];
                    var result = new byte[sa.Length * sizeof(double)];
                    System.Buffer.BlockCopy(sa, 0, result, 0, result.Length);
                    return result;
                }
            }
            else
            {
                // Of the non-array values, only strings (ANSI-encoded) and boxed ints (4 bytes via
                // BitConverter) are handled; a short, long, double or any other scalar falls
                // through to null.
                if (_value is string)
                    return Common.Util.Constant.ANSIEncoding.GetBytes(_value as string);

                if (_value is int)
                    return BitConverter.GetBytes((int)_value);
            }
            
            // Reached by arrays with unlisted element types, such as char[] or object[], and by
            // unhandled scalars.
            return null;
        }

        /// <summary>
        /// Convert to byte array
        /// </summary>
        public byte[] ToByteArray()
        {
            // Narrows each element to one byte by cast, so the result has as many bytes as the
            // source has elements. This differs from ToBytes, which emits every byte of each
            // element.
            if (_value == null)
                return null;

            var isArray = _value.GetType().IsArray;
            if (isArray)
            {
                // An existing byte array is returned as the same instance, not a copy.
                if (_value as byte[] is { } b) return b;

                if (_value is short[] sa)
                {
                    var nsa = new byte[sa.Length];
                    for (int i = 0; i < sa.Length; i++)
                    {
                        // The cast keeps only the low 8 bits: short 300 becomes 44 and -1 becomes
                        // 255. No range check is made.
                        nsa[i] = (byte)sa[i];
                    }
                    return nsa;
                }
                if (_value is ushort[] usa)
                {
                    var nusa = new byte[usa.Length];
                    for (int i = 0; i < usa.Length; i++)
                    {
                        nusa[i] = (byte)usa[i];
                    }
                    return nusa;
                }
                if (_value is int[] isa)
                {
                    var nisa = new byte[isa.Length];
                    for (int i = 0; i < isa.Length; i++)
                    {
                        nisa[i] = (byte)isa[i];
                    }
                    return nisa;
                }
                if (_value is uint[] iusa)
                {
                    var niusa = new byte[iusa.Length];
                    for (int i = 0; i < iusa.Length; i++)
                    {
                        niusa[i] = (byte)iusa[i];
                    }
                    return niusa;
                }
            }
            else
            {
                // Strings are ANSI-encoded as in ToBytes, but a boxed int is not handled here and
                // yields null.
                if (_value is string)
                    return Common.Util.Constant.ANSIEncoding.GetBytes(_value as string);
            }

            return null;
        }
        
        /// <summary>
        /// Convert to short array
        /// </summary>
        public short[] ToShortArray()
        {
            // Accepts only arrays: a short array is returned as-is, a byte array is decoded two
            // bytes per element, and other integer arrays are truncated element by element.
            if (_value == null)
                return null;

            var isArray = _value.GetType().IsArray;
            if (isArray)
            {
                if (_value is short[] s) return s;

                if (_value is byte[] ba)
                {
                    // A byte length that is not a multiple of 2, for example 5 bytes, returns null
                    // instead of decoding a partial element.
                    if (ba.Length % sizeof(short) != 0)
                        return null;

                    var cs = ba.Length / sizeof(short);
                    var r = new short[cs];
                    // si is the byte offset in the source and advances 2 per element; di is the
                    // output index. BitConverter reads in machine byte order, so on little-endian
                    // {0x01, 0x02} becomes 0x0201 = 513.
                    for (int si = 0, di = 0; di < cs; di += 1)
                    {
                        r[di] = BitConverter.ToInt16(ba, si);
                        si += sizeof(short);
                    }
                    return r;
                }
                if (_value is ushort[] sa)
                {
                    var nsa = new short[sa.Length];
                    for (int i = 0; i < sa.Length; i++)
                    {
                        // The cast keeps the low 16 bits: ushort 65535 becomes -1, and in the int
                        // and uint branches below, 70000 becomes 4464 (70000 - 65536).
                        nsa[i] = (short)sa[i];
                    }
                    return nsa;
                }
                if (_value is int[] isa)
                {
                    var nisa = new short[isa.Length];
                    for (int i = 0; i < isa.Length; i++)
                    {
                        nisa[i] = (short)isa[i];
                    }
                    return nisa;
                }
                if (_value is uint[] iusa)
                {
                    var niusa = new short[iusa.Length];
                    for (int i = 0; i < iusa.Length; i++)
                    {
                        niusa[i] = (short)iusa[i];
                    }
                    return niusa;
                }
            }

            // Long, float, double and other arrays, plus every non-array value including strings,
            // end here as null.
            return null;
        }

        /// <summary>
        /// Convert to ushort array
        /// </summary>
        [CLSCompliant(false)]
        public ushort[] ToUShortArray()
        {
            // Same layout as ToShortArray, with unsigned results; a ushort array is returned as
            // the same instance.
            if (_value == null)
                return null;

            var isArray = _value.GetType().IsArray;
            if (isArray)
            {
                if (_value is ushort[] s) return s;

                if (_value is byte[] ba)
                {
                    // Byte input must hold a whole number of 2-byte elements, or the method
                    // returns null.
                    if (ba.Length % sizeof(ushort) != 0)
                        return null;

                    var cs = ba.Length / sizeof(ushort);
                    ushort[] r = new ushort[cs];
                    for (int si = 0, di = 0; di < cs; di += 1)
                    {
                        r[di] = BitConverter.ToUInt16(ba, si);
                        si += sizeof(ushort);
                    }
                    return r;
                }
                if (_value is short[] sa)
                {
                    var nsa = new ushort[sa.Length];
                    for (int i = 0; i < sa.Length; i++)
                    {
                        // Negative shorts wrap: -1 becomes 65535. Below, int 70000 keeps its low
                        // 16 bits and becomes 4464.
                        nsa[i] = (ushort)sa[i];
                    }
                    return nsa;
                }
                if (_value is int[] isa)
                {
                    var nisa = new ushort[isa.Length];
                    for (int i = 0; i < isa.Length; i++)
                    {
                        nisa[i] = (ushort)isa[i];
                    }
                    return nisa;
                }
                if (_value is uint[] iusa)
                {
                    var niusa = new ushort[iusa.Length];
                    for (int i = 0; i < iusa.Length; i++)
                    {
                        niusa[i] = (ushort)iusa[i];
                    }
                    return niusa;
                }
            }
            
            return null;
        }

        /// <summary>
        /// Convert to int array
        /// </summary>
        public int[] ToIntArray()
        {
            // A long array is not among the accepted inputs and returns null, even though ulong is
            // accepted.
            if (_value == null)
                return null;

            var isArray = _value.GetType().IsArray;
            if (isArray)
            {
                if (_value is int[] ia) return ia;

                if (_value is byte[] ba)
                {
                    // Byte input must hold a whole number of 4-byte elements; 6 bytes, for
                    // example, give null.
                    if (ba.Length % sizeof(int) != 0)
                        return null;
                    
                    var c = ba.Length / sizeof(int);
                    var r = new int[c];
                    for (int si = 0, di = 0; di < c; di += 1)
                    {
                        r[di] = BitConverter.ToInt32(ba, si);
                        si += sizeof(int);
                    }
                    return r;
                }
                if (_value is short[] sa)
                {
                    var nsa = new int[sa.Length];
                    for (int i = 0; i < sa.Length; i++)
                    {
                        // Short values are sign-extended and ushort values zero-extended, so both
                        // widen without loss.
                        nsa[i] = sa[i];
                    }
                    return nsa;
                }
                if (_value is ushort[] usa)
                {
                    var nusa = new int[usa.Length];
                    for (int i = 0; i < usa.Length; i++)
                    {
                        nusa[i] = usa[i];
                    }
                    return nusa;
                }
                if (_value is uint[] isa)
                {
                    var nisa = new int[isa.Length];
                    for (int i = 0; i < isa.Length; i++)
                    {
                        // A uint above int.MaxValue wraps: 4294967295 becomes -1.
                        nisa[i] = (int)isa[i];
                    }
                    return nisa;
                }
                if (_value is ulong[] lsa)
                {
                    var nlsa = new int[lsa.Length];
                    for (int i = 0; i < lsa.Length; i++)
                    {
                        // Only the low 32 bits of each ulong survive: 4294967296 becomes 0 and
                        // 4294967297 becomes 1.
                        nlsa[i] = (int)lsa[i];
                    }
                    return nlsa;
                }
            }

            return null;
        }

        /// <summary>
        /// Convert to uint array
        /// </summary>
        [CLSCompliant(false)]
        public uint[] ToUInt32Array()
        {
            // Accepts uint, byte, short, ushort and int arrays; long and ulong arrays return null.
            if (_value == null)
                return null;

            var isArray = _value.GetType().IsArray;
            if (isArray)
            {
                if (_value is uint[] ua) return ua;

                if (_value is byte[] ba)
                {
                    // Byte input whose length is not divisible by 4 returns null.
                    if (ba.Length % sizeof(uint) != 0)
                        return null;
                    
                    var c = ba.Length / sizeof(uint);
                    var r = new uint[c];
                    for (int si = 0, di = 0; di < c; di += 1)
                    {
                        r[di] = BitConverter.ToUInt32(ba, si);
                        si += sizeof(uint);
                    }
                    return r;
                }
                if (_value is short[] sa)
                {
                    var nsa = new uint[sa.Length];
                    for (int i = 0; i < sa.Length; i++)
                    {
                        // A negative short is sign-extended before being reinterpreted, so -1
                        // becomes 4294967295, not 65535.
                        nsa[i] = (uint)sa[i];
                    }
                    return nsa;
                }
                if (_value is ushort[] usa)
                {
                    var nusa = new uint[usa.Length];
                    for (int i = 0; i < usa.Length; i++)
                    {
                        nusa[i] = usa[i];
                    }
                    return nusa;
                }
                if (_value is int[] isa)
                {
                    var nisa = new uint[isa.Length];
                    for (int i = 0; i < isa.Length; i++)
                    {
                        // An int -1 is reinterpreted as 4294967295; non-negative ints keep their
                        // value.
                        nisa[i] = (uint)isa[i];
                    }
                    return nisa;
                }
            }

            return null;
        }

        /// <summary>
        /// Convert to long array
        /// </summary>
        public long[] ToInt64Array()
        {
            // Every listed conversion widens, so values keep their sign and magnitude; uint and
            // ulong arrays are not accepted and return null.
            if (_value == null)
                return null;

            var isArray = _value.GetType().IsArray;
            if (isArray)
            {
                if (_value is long[] la) return la;

                if (_value is byte[] ba)
                {
                    // Byte input must be a multiple of 8 bytes long; each group of 8 is read in
                    // machine byte order.
                    if (ba.Length % sizeof(long) != 0)
                        return null;
                    
                    var c = ba.Length / sizeof(long);
                    var r = new long[c];
                    for (int si = 0, di = 0; di < c; di += 1)
                    {
                        r[di] = BitConverter.ToInt64(ba, si);
                        si += sizeof(long);
                    }
                    return r;
                }
                if (_value is short[] sa)
                {
                    var nsa = new long[sa.Length];
                    for (int i = 0; i < sa.Length; i++)
                    {
                        nsa[i] = sa[i];
                    }
                    return nsa;
                }
                if (_value is ushort[] usa)
                {
                    var nusa = new long[usa.Length];
                    for (int i = 0; i < usa.Length; i++)
                    {
                        nusa[i] = usa[i];
                    }
                    return nusa;
                }
                if (_value is int[] isa)
                {
                    var nisa = new long[isa.Length];
                    for (int i = 0; i < isa.Length; i++)
                    {
                        nisa[i] = isa[i];
                    }
                    return nisa;
                }
            }

            return null;
        }

        /// <summary>
        /// Convert to float array
        /// </summary>
        public float[] ToFloatArray()
        {
            // Accepts float, double and byte arrays only; integer arrays return null rather than
            // converting.
            if (_value == null)
                return null;

            var isArray = _value.GetType().IsArray;
            if (isArray)
            {
                if (_value is float[] f) return f;

                if (_value is double[] da)
                {
                    var fda = new float[da.Length];
                    for (int i = 0; i < da.Length; i++)
                    {
                        // Each double is rounded to the nearest float; magnitudes beyond float
                        // range become infinity, and fine precision is lost, so 0.1 becomes
                        // 0.100000001490116.
                        fda[i] = (float)da[i];
                    }
                    return fda;
                }
                if (_value is byte[] ba)
                {
                    // Byte input must hold whole 4-byte floats; 10 bytes, for example, return
                    // null.
                    if (ba.Length % sizeof(float) != 0)
                        return null;

                    int c = ba.Length / sizeof(float);
                    float[] r = new float[c];
                    for (int si = 0, di = 0; di < c; di += 1)
                    {
                        float val = BitConverter.ToSingle(ba, si);
                        r[di] = val;
                        si += sizeof(float);
                    }
                    return r;
                }
            }

            return null;
        }

        /// <summary>
        /// Convert to double array
        /// </summary>
        public double[] ToDoubleArray()
        {
            // Accepts double, float and byte arrays; a double array is returned as the same
            // instance.
            if (_value == null)
                return null;

            var isArray = _value.GetType().IsArray;
            if (isArray)
            {
                if (_value is double[] d) return d;

                if (_value is float[] fa)
                {
                    var da = new double[fa.Length];
                    for (int i = 0; i < fa.Length; i++)
                    {
                        // Float to double widening is exact, though a float's rounding shows up in
                        // the wider form, so 0.1f reads back as 0.100000001490116.
                        da[i] = fa[i];
                    }
                    return da;
                }
                if (_value is byte[] ba)
                {
                    // The literal 8 equals sizeof(double), the stride used below; any other length
                    // returns null.
                    if (ba.Length % 8 != 0)
                        return null;

                    int c = ba.Length / sizeof(double);
                    double[] r = new double[c];
                    for (int si = 0, di = 0; di < c; di += 1)
                    {
                        // Each group of 8 bytes is read as an IEEE 754 double in machine byte
                        // order, starting at byte offset si.
                        double val = BitConverter.ToDouble(ba, si);
                        r[di] = val;
                        si += sizeof(double);
                    }
                    return r;
                }
            }

            return null;
        }
    }
}
