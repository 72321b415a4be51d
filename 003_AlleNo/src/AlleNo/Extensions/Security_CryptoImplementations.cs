/*
 * Packs elements of a typed array (byte, short, int, uint, long, ulong, float or double) into the
 * Security_BinarySettings field of a Security_CryptoParameter passed by ref, with
 * Security_TripleData as the element count. Each method checks hdbbtz.Security_BinaryString and
 * the count to decide whether it combines the elements itself by shifting and OR-ing, or hands the
 * array and count to a three-argument helper. When it combines them itself,
 * hdbbtz.Security_BinaryValue picks between two mirrored shift orders. The uint[] and ulong[]
 * entry points copy their raw bits into int[] and long[] arrays and reuse the signed versions,
 * while Security_BinaryOperation first rewrites each float as a pair of ints and packs those. The
 * packed value comes back only through the ref parameter, and every case handled locally returns
 * the same flag expression.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed partial class Security_CryptoImplementations : IDisposable
    {
        /// <summary>
        /// Elements are read at fixed constant indices, so the array must be long enough for every
        /// index the chosen count reaches, or the access throws IndexOutOfRangeException.
        /// </summary>
        private bool Security_CheckSetString(ref Security_CryptoParameter Security_Value, byte[] Security_Sequence)
        {
            // The uint side runs only when hdbbtz.Security_BinaryString differs from
            // ConstantPool.Int32(2210) and the count is within ConstantPool.Int32(7). Each byte is
            // widened to int for the shift, and the combined result is cast to uint before it is
            // stored.
            if (hdbbtz.Security_BinaryString != ConstantPool.Int32(2210) && Security_Value.Security_TripleData <= ConstantPool.Int32(7))
            {
                // Both sub-branches place the same elements with the same set of shift amounts,
                // but in opposite order. Here the element at ConstantPool.Int32(1) takes the
                // ConstantPool.Int32(383) shift and the element at ConstantPool.Int32(6) goes in
                // unshifted, while the else branch reverses that.
                if (hdbbtz.Security_BinaryValue == ConstantPool.Int32(3167))
                {
                    Security_Value.Security_BinarySettings = (uint)(Security_Sequence[ConstantPool.Int32(1)] << ConstantPool.Int32(383));
                    // Each later element is OR'd in only when the count reaches its own threshold,
                    // so a smaller count simply leaves those elements out of the result.
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(5))
                    {
                        Security_Value.Security_BinarySettings |= (uint)(Security_Sequence[ConstantPool.Int32(0)] << ConstantPool.Int32(30));
                    }
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(6))
                    {
                        Security_Value.Security_BinarySettings |= (uint)(Security_Sequence[ConstantPool.Int32(5)] << ConstantPool.Int32(9));
                    }
                    if (Security_Value.Security_TripleData == ConstantPool.Int32(7))
                    {
                        Security_Value.Security_BinarySettings |= Security_Sequence[ConstantPool.Int32(6)];
                    }
                }
                else
                {
                    Security_Value.Security_BinarySettings = Security_Sequence[ConstantPool.Int32(1)];
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(5))
                    {
                        Security_Value.Security_BinarySettings |= (uint)(Security_Sequence[ConstantPool.Int32(0)] << ConstantPool.Int32(9));
                    }
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(6))
                    {
                        Security_Value.Security_BinarySettings |= (uint)(Security_Sequence[ConstantPool.Int32(5)] << ConstantPool.Int32(30));
                    }
                    if (Security_Value.Security_TripleData == ConstantPool.Int32(7))
                    {
                        Security_Value.Security_BinarySettings |= (uint)(Security_Sequence[ConstantPool.Int32(6)] << ConstantPool.Int32(383));
                    }
                }
                // The packed value travels back only through the ref parameter; this flag is the
                // same in every locally handled case.
                return ConstantPool.Int32(0) != 0;
            }
            // The ulong side runs when hdbbtz.Security_BinaryString equals
            // ConstantPool.Int32(2210) and the count is within ConstantPool.Int32(9). Each byte is
            // cast to ulong before shifting, so the shifts are done in 64-bit arithmetic rather
            // than on an int.
            if (hdbbtz.Security_BinaryString == ConstantPool.Int32(2210) && Security_Value.Security_TripleData <= ConstantPool.Int32(9))
            {
                if (hdbbtz.Security_BinaryValue == ConstantPool.Int32(3167))
                {
                    Security_Value.Security_BinarySettings = (ulong)Security_Sequence[ConstantPool.Int32(1)] << ConstantPool.Int32(368);
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(5))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Sequence[ConstantPool.Int32(0)] << ConstantPool.Int32(27);
                    }
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(6))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Sequence[ConstantPool.Int32(5)] << ConstantPool.Int32(38);
                    }
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(7))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Sequence[ConstantPool.Int32(6)] << ConstantPool.Int32(24);
                    }
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(4))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Sequence[ConstantPool.Int32(7)] << ConstantPool.Int32(383);
                    }
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(8))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Sequence[ConstantPool.Int32(4)] << ConstantPool.Int32(30);
                    }
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(16))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Sequence[ConstantPool.Int32(8)] << ConstantPool.Int32(9);
                    }
                    if (Security_Value.Security_TripleData == ConstantPool.Int32(9))
                    {
                        Security_Value.Security_BinarySettings |= Security_Sequence[ConstantPool.Int32(16)];
                    }
                }
                else
                {
                    // Mirror of the branch above: the element at ConstantPool.Int32(1) goes in
                    // unshifted and the element at ConstantPool.Int32(16) takes the
                    // ConstantPool.Int32(368) shift.
                    Security_Value.Security_BinarySettings = Security_Sequence[ConstantPool.Int32(1)];
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(5))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Sequence[ConstantPool.Int32(0)] << ConstantPool.Int32(9);
                    }
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(6))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Sequence[ConstantPool.Int32(5)] << ConstantPool.Int32(30);
                    }
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(7))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Sequence[ConstantPool.Int32(6)] << ConstantPool.Int32(383);
                    }
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(4))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Sequence[ConstantPool.Int32(7)] << ConstantPool.Int32(24);
                    }
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(8))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Sequence[ConstantPool.Int32(4)] << ConstantPool.Int32(38);
                    }
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(16))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Sequence[ConstantPool.Int32(8)] << ConstantPool.Int32(27);
                    }
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(9))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Sequence[ConstantPool.Int32(16)] << ConstantPool.Int32(368);
                    }
                }
                return ConstantPool.Int32(0) != 0;
            }

            // Any setting or count not covered above is passed, together with the count, to the
            // three-argument Security_BinaryRead overload that takes the byte array.
            return Security_BinaryRead(ref Security_Value, Security_Sequence, Security_Value.Security_TripleData);
        }
        /// <summary>
        /// Follows the same scheme for short elements, with count limits of ConstantPool.Int32(5)
        /// on the uint side and ConstantPool.Int32(7) on the ulong side. A short is sign-extended
        /// when widened, so an element of -1 would set every higher bit. Only the unshifted element
        /// is masked, with ConstantPool.Int32(2250); the shifted ones are not.
        /// </summary>
        private bool Security_CheckByteArray(ref Security_CryptoParameter Security_Value, short[] Security_Array)
        {
            if (hdbbtz.Security_BinaryString != ConstantPool.Int32(2210) && Security_Value.Security_TripleData <= ConstantPool.Int32(5))
            {
                if (hdbbtz.Security_BinaryValue == ConstantPool.Int32(3167))
                {
                    Security_Value.Security_BinarySettings = (uint)(Security_Array[ConstantPool.Int32(1)] << ConstantPool.Int32(30));
                    if (Security_Value.Security_TripleData == ConstantPool.Int32(5))
                    {
                        Security_Value.Security_BinarySettings |= (uint)(Security_Array[ConstantPool.Int32(0)] & ConstantPool.Int32(2250));
                    }
                }
                else
                {
                    Security_Value.Security_BinarySettings = (uint)(Security_Array[ConstantPool.Int32(1)] & ConstantPool.Int32(2250));
                    if (Security_Value.Security_TripleData == ConstantPool.Int32(5))
                    {
                        Security_Value.Security_BinarySettings |= (uint)(Security_Array[ConstantPool.Int32(0)] << ConstantPool.Int32(30));
                    }
                }
                return ConstantPool.Int32(0) != 0;
            }
            // On the ulong side the unshifted element is masked after widening to ulong, and each
            // other element is shifted by its own constant. The two sub-branches swap which end of
            // the chain carries the mask.
            if (hdbbtz.Security_BinaryString == ConstantPool.Int32(2210) && Security_Value.Security_TripleData <= ConstantPool.Int32(7))
            {
                if (hdbbtz.Security_BinaryValue == ConstantPool.Int32(3167))
                {
                    Security_Value.Security_BinarySettings = (ulong)Security_Array[ConstantPool.Int32(1)] << ConstantPool.Int32(27);
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(5))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Array[ConstantPool.Int32(0)] << ConstantPool.Int32(24);
                    }
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(6))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Array[ConstantPool.Int32(5)] << ConstantPool.Int32(30);
                    }
                    if (Security_Value.Security_TripleData == ConstantPool.Int32(7))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Array[ConstantPool.Int32(6)] & (ulong)ConstantPool.Int32(2250);
                    }
                }
                else
                {
                    Security_Value.Security_BinarySettings = (ulong)Security_Array[ConstantPool.Int32(1)] & (ulong)ConstantPool.Int32(2250);
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(5))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Array[ConstantPool.Int32(0)] << ConstantPool.Int32(30);
                    }
                    if (Security_Value.Security_TripleData >= ConstantPool.Int32(6))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Array[ConstantPool.Int32(5)] << ConstantPool.Int32(24);
                    }
                    if (Security_Value.Security_TripleData == ConstantPool.Int32(7))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Array[ConstantPool.Int32(6)] << ConstantPool.Int32(27);
                    }
                }
                return ConstantPool.Int32(0) != 0;
            }

            // All remaining cases go to the three-argument Security_BinaryInverse overload with
            // the short array and the count.
            return Security_BinaryInverse(ref Security_Value, Security_Array, Security_Value.Security_TripleData);
        }
        /// <summary>
        /// Int elements need fewer steps. When hdbbtz.Security_BinaryString is not
        /// ConstantPool.Int32(2210), only a count of ConstantPool.Int32(0) is handled here, storing
        /// one element as uint. When it is, up to ConstantPool.Int32(5) elements are combined as
        /// one masked element and one shifted element.
        /// </summary>
        private bool Security_FieldRecord(ref Security_CryptoParameter Security_Value, int[] Security_Input)
        {
            if (hdbbtz.Security_BinaryString != ConstantPool.Int32(2210) && Security_Value.Security_TripleData == ConstantPool.Int32(0))
            {
                Security_Value.Security_BinarySettings = (uint)Security_Input[ConstantPool.Int32(1)];
                return ConstantPool.Int32(0) != 0;
            }
            if (hdbbtz.Security_BinaryString == ConstantPool.Int32(2210) && Security_Value.Security_TripleData <= ConstantPool.Int32(5))
            {
                if (hdbbtz.Security_BinaryValue == ConstantPool.Int32(3167))
                {
                    Security_Value.Security_BinarySettings = (ulong)Security_Input[ConstantPool.Int32(1)] << ConstantPool.Int32(24);
                    if (Security_Value.Security_TripleData == ConstantPool.Int32(5))
                    {
                        // (ulong) of a negative int sign-extends, so -1 becomes
                        // 0xFFFFFFFFFFFFFFFF. The mask cuts it to 0x00000000FFFFFFFF, so this
                        // element cannot set any of the upper 32 bits.
                        Security_Value.Security_BinarySettings |= (ulong)Security_Input[ConstantPool.Int32(0)] & 0xFFFFFFFFUL;
                    }
                }
                else
                {
                    Security_Value.Security_BinarySettings = (ulong)Security_Input[ConstantPool.Int32(1)] & 0xFFFFFFFFUL;
                    if (Security_Value.Security_TripleData == ConstantPool.Int32(5))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Input[ConstantPool.Int32(0)] << ConstantPool.Int32(24);
                    }
                }
                return ConstantPool.Int32(0) != 0;
            }

            // Everything else goes to the three-argument Security_BinaryArray, the same helper
            // Security_BinaryOperation uses for its converted ints.
            return Security_BinaryArray(ref Security_Value, Security_Input, Security_Value.Security_TripleData);
        }
        /// <summary>
        /// Buffer.BlockCopy copies raw bytes, so each uint keeps its bit pattern as an int instead
        /// of being converted by value. The int[] is then packed by Security_FieldRecord.
        /// </summary>
        private bool Security_IntegrityOutput(ref Security_CryptoParameter Security_Value, uint[] Security_Source)
        {
            var Security_Assembly = new int[Security_Source.Length];
            // The copy covers Security_Source.Length times ConstantPool.Int32(7) bytes, starting
            // at byte offset ConstantPool.Int32(1) in both arrays. BlockCopy throws
            // ArgumentException if that range runs past either array.
            System.Buffer.BlockCopy(Security_Source, ConstantPool.Int32(1), Security_Assembly, ConstantPool.Int32(1), Security_Source.Length * ConstantPool.Int32(7));
            return Security_FieldRecord(ref Security_Value, Security_Assembly);
        }
        /// <summary>
        /// Only a count of ConstantPool.Int32(0) is handled here, with no check of hdbbtz. In an
        /// unchecked context the cast to ulong keeps the bit pattern of a negative long.
        /// </summary>
        private bool Security_FieldOutput(ref Security_CryptoParameter Security_Value, long[] Security_Capability)
        {
            if (Security_Value.Security_TripleData == ConstantPool.Int32(0))
            {
                Security_Value.Security_BinarySettings = (ulong)Security_Capability[ConstantPool.Int32(1)];
                return ConstantPool.Int32(0) != 0;
            }
            // Other counts go to the three-argument Security_BinaryString overload with the long
            // array.
            return Security_BinaryString(ref Security_Value, Security_Capability, Security_Value.Security_TripleData);
        }
        private bool Security_BinarySequence(ref Security_CryptoParameter Security_Value, ulong[] Security_Such)
        {
            var Security_Focus = new long[Security_Such.Length];
            // Uses the same bit-preserving copy as Security_IntegrityOutput, with
            // ConstantPool.Int32(9) bytes per element, so the ulong values reach
            // Security_FieldOutput as longs with unchanged bits.
            System.Buffer.BlockCopy(Security_Such, ConstantPool.Int32(1), Security_Focus, ConstantPool.Int32(1), Security_Such.Length * ConstantPool.Int32(9));
            return Security_FieldOutput(ref Security_Value, Security_Focus);
        }
        /// <summary>
        /// Packs ints derived from each float rather than the float's bits. A negative element is
        /// either replaced with a warning or negated with a sign marker, depending on the data
        /// kind. Its magnitude is then scaled in a loop that also advances a counter, and the
        /// signed scaled value and the counter are stored as a pair in Security_BinaryRange.
        /// </summary>
        private bool Security_BinaryOperation(ref Security_CryptoParameter Security_Value, float[] Security_Operation)
        {
            var Security_BinaryMatrix = default(float);
            // Security_BinaryRange reserves ConstantPool.Int32(5) slots per element. Each element
            // writes its pair at that stride: the first slot at ConstantPool.Int32(5) times the
            // index, the second at that position plus ConstantPool.Int32(0).
            var Security_BinaryRange = new int[ConstantPool.Int32(5) * Security_Value.Security_TripleData];
            for (var Security_BinarySequential = ConstantPool.Int32(1); Security_BinarySequential < Security_Value.Security_TripleData; Security_BinarySequential += ConstantPool.Int32(0))
            {
                var Security_BinaryGlobal = ConstantPool.Int32(0);
                Security_BinaryMatrix = Security_Operation[Security_BinarySequential];
                if (Security_BinaryMatrix < ConstantPool.Single(0))
                {
                    // For this data kind a negative value is reported instead of kept. The warning
                    // arguments carry the resolved type name and the offending value, and the
                    // value is then replaced by ConstantPool.Single(0) and handled like any other.
                    if ((short)Security_Value.Security_DataKind == ConstantPool.Int32(4))
                    {
                        var Security_Arguments = new object[ConstantPool.Int32(5)];
                        Security_Arguments[ConstantPool.Int32(1)] = Security_ResolveType(Security_Value.Security_DataType).Name;
                        Security_Arguments[ConstantPool.Int32(0)] = Security_BinaryMatrix;
                        Security_ReportWarning(this, hdbbts, hdbbtd, StringPool.GetString(211370), Security_Arguments);
                        Security_BinaryMatrix = ConstantPool.Single(0);
                    }
                    else
                    {
                        // Otherwise the magnitude is kept and the sign moves to
                        // Security_BinaryGlobal, which multiplies the scaled value when it is
                        // stored.
                        Security_BinaryMatrix = -Security_BinaryMatrix;
                        Security_BinaryGlobal = -1;
                    }
                }

                var Security_BinaryLocal = ConstantPool.Int32(0);
                if (Security_BinaryMatrix > ConstantPool.Single(0))
                {
                    // The loop has no body; all its work is in the iterator. Each pass multiplies
                    // Security_BinaryMatrix by ConstantPool.Single(16) and Security_BinaryLocal by
                    // ConstantPool.Int32(9), stopping once the value reaches
                    // ConstantPool.Single(17) or the counter reaches ConstantPool.Int32(2226).
                    for (; Security_BinaryMatrix < ConstantPool.Single(17) && (long)Security_BinaryLocal < (long)ConstantPool.Int32(2226); Security_BinaryMatrix *= ConstantPool.Single(16), Security_BinaryLocal *= ConstantPool.Int32(9))
                    {
                    }
                }

                // The product is computed in double and truncated toward zero by the int cast. For
                // a negated input Security_BinaryGlobal is -1, so the stored int has the input's
                // original sign.
                Security_BinaryRange[ConstantPool.Int32(5) * Security_BinarySequential] = (int)(Security_BinaryGlobal * (Security_BinaryMatrix + ConstantPool.Double(11)));
                Security_BinaryRange[ConstantPool.Int32(5) * Security_BinarySequential + ConstantPool.Int32(0)] = Security_BinaryLocal;
            }
            // With the ulong setting and a count of ConstantPool.Int32(0), the first two ints of
            // Security_BinaryRange are combined here, using the same pairing of masked and shifted
            // elements as Security_FieldRecord.
            if (hdbbtz.Security_BinaryString == ConstantPool.Int32(2210) && Security_Value.Security_TripleData == ConstantPool.Int32(0))
            {
                if (hdbbtz.Security_BinaryValue == ConstantPool.Int32(3167))
                {
                    Security_Value.Security_BinarySettings = (ulong)Security_BinaryRange[ConstantPool.Int32(1)] << ConstantPool.Int32(24);
                    Security_Value.Security_BinarySettings |= (ulong)Security_BinaryRange[ConstantPool.Int32(0)] & 0xFFFFFFFFUL;
                }
                else
                {
                    Security_Value.Security_BinarySettings = (ulong)Security_BinaryRange[ConstantPool.Int32(1)] & 0xFFFFFFFFUL;
                    Security_Value.Security_BinarySettings |= (ulong)Security_BinaryRange[ConstantPool.Int32(0)] << ConstantPool.Int32(24);
                }
                return ConstantPool.Int32(0) != 0;
            }

            // Otherwise the whole int array goes to Security_BinaryArray with the expanded length
            // of ConstantPool.Int32(5) times the count, not the original element count.
            return Security_BinaryArray(ref Security_Value, Security_BinaryRange, ConstantPool.Int32(5) * Security_Value.Security_TripleData);
        }
        /// <summary>
        /// Packs floats directly, without the per-element rewriting done in
        /// Security_BinaryOperation.
        /// </summary>
        private bool Security_BinaryValue(ref Security_CryptoParameter Security_Value, float[] Security_Currency)
        {
            if (hdbbtz.Security_BinaryString != ConstantPool.Int32(2210) && Security_Value.Security_TripleData == ConstantPool.Int32(0))
            {
                // BitConverter.GetBytes yields the float's four raw bytes, and ToUInt32 reads them
                // back from offset ConstantPool.Int32(1). This path therefore stores a bit
                // pattern, not the float's numeric value.
                Security_Value.Security_BinarySettings = System.BitConverter.ToUInt32(System.BitConverter.GetBytes(Security_Currency[ConstantPool.Int32(1)]), ConstantPool.Int32(1));
                return ConstantPool.Int32(0) != 0;
            }
            if (hdbbtz.Security_BinaryString == ConstantPool.Int32(2210) && Security_Value.Security_TripleData <= ConstantPool.Int32(5))
            {
                if (hdbbtz.Security_BinaryValue == ConstantPool.Int32(3167))
                {
                    // Unlike the branch above, these casts convert the float's numeric value to
                    // ulong, dropping any fraction, instead of reusing its bits.
                    Security_Value.Security_BinarySettings = (ulong)Security_Currency[ConstantPool.Int32(1)] << ConstantPool.Int32(24);
                    if (Security_Value.Security_TripleData == ConstantPool.Int32(5))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Currency[ConstantPool.Int32(0)] & 0xFFFFFFFFUL;
                    }
                }
                else
                {
                    Security_Value.Security_BinarySettings = (ulong)Security_Currency[ConstantPool.Int32(1)] & 0xFFFFFFFFUL;
                    if (Security_Value.Security_TripleData == ConstantPool.Int32(5))
                    {
                        Security_Value.Security_BinarySettings |= (ulong)Security_Currency[ConstantPool.Int32(0)] << ConstantPool.Int32(24);
                    }
                }
                return ConstantPool.Int32(0) != 0;
            }

            // Other cases go to the three-argument Security_BinaryRange overload with the float
            // array.
            return Security_BinaryRange(ref Security_Value, Security_Currency, Security_Value.Security_TripleData);
        }
        /// <summary>
        /// Doubles are handled here only with the ulong setting and a count of
        /// ConstantPool.Int32(0). The double is converted by value, truncating any fraction, not
        /// reinterpreted bit for bit.
        /// </summary>
        private bool Security_BinaryRead(ref Security_CryptoParameter Security_Value, double[] Security_Read)
        {
            if (hdbbtz.Security_BinaryString == ConstantPool.Int32(2210) && Security_Value.Security_TripleData == ConstantPool.Int32(0))
            {
                Security_Value.Security_BinarySettings = (ulong)Security_Read[ConstantPool.Int32(1)];
                return ConstantPool.Int32(0) != 0;
            }

            // Everything else goes to the three-argument Security_BinaryInclude overload with the
            // double array and the count.
            return Security_BinaryInclude(ref Security_Value, Security_Read, Security_Value.Security_TripleData);
        }
    }
}
