/*
 * Declares drawing-related types whose members throw PlatformNotSupportedException with
 * DrawingSR.PlatformNotSupported: PathData, PathGradientBrush and StringCollection throw from
 * every member including their constructors, while PropertyItem can be constructed but throws from
 * its Value property. Alongside them sit SequencePosition, an immutable value pairing an object
 * with an integer and giving them value equality, and ThrowHelper, which keeps exception
 * construction in separate non-inlined methods. ThrowHelper also chooses which argument to blame
 * when a range check fails. DecimalArithmetic treats a MutableDecimal as a 96-bit unsigned integer
 * split into Low, Mid and High words, carrying between them for division, addition and shifting.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
namespace IronXL.Extensions
{
    /// <summary>
    /// The constructor throws, so no PathData instance can ever exist; any code path that tries to
    /// build one fails at that point with PlatformNotSupportedException.
    /// </summary>
    internal sealed class PathData
    {
        public PathData()
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        /// <summary>
        /// Both accessors throw; they are only reachable on an instance, which the constructor
        /// never lets exist.
        /// </summary>
        public PointF[] Points
        {
            get
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }

            set
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }
        }

        public byte[] Types
        {
            get
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }

            set
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }
        }
    }

    /// <summary>
    /// All five constructors throw, so no instance of this Brush subclass is ever created; every
    /// property and transform method below throws the same PlatformNotSupportedException as well.
    /// </summary>
    internal sealed class PathGradientBrush : Brush
    {
        public PathGradientBrush(GraphicsPath path)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public PathGradientBrush(PointF[] points)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public PathGradientBrush(PointF[] points, WrapMode wrapMode)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public PathGradientBrush(Point[] points)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public PathGradientBrush(Point[] points, WrapMode wrapMode)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public Blend Blend
        {
            get
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }

            set
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }
        }

        public Color CenterColor
        {
            get
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }

            set
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }
        }

        public PointF CenterPoint
        {
            get
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }

            set
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }
        }

        public PointF FocusScales
        {
            get
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }

            set
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }
        }

        public ColorBlend InterpolationColors
        {
            get
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }

            set
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }
        }

        /// <summary>
        /// Rectangle has only a getter, unlike the other properties here, and it throws too.
        /// </summary>
        public RectangleF Rectangle
        {
            get
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }
        }

        public Color[] SurroundColors
        {
            get
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }

            set
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }
        }

        public Matrix Transform
        {
            get
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }

            set
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }
        }

        public WrapMode WrapMode
        {
            get
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }

            set
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }
        }

        /// <summary>
        /// Overrides Brush's abstract Clone so the class can derive from Brush; like every other
        /// member it throws instead of copying anything.
        /// </summary>
        public override object Clone()
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        /// <summary>
        /// Each overload pair below, with or without a MatrixOrder, throws the same way, so the
        /// order argument is never looked at.
        /// </summary>
        public void MultiplyTransform(Matrix matrix)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public void MultiplyTransform(Matrix matrix, MatrixOrder order)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public void ResetTransform()
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public void RotateTransform(float angle)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public void RotateTransform(float angle, MatrixOrder order)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public void TranslateTransform(float dx, float dy)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public void TranslateTransform(float dx, float dy, MatrixOrder order)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        /// <summary>
        /// Focus and scale arguments are never validated or stored, because the call throws before
        /// touching them.
        /// </summary>
        public void SetSigmaBellShape(float focus)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public void SetSigmaBellShape(float focus, float scale)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public void SetBlendTriangularShape(float focus)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public void SetBlendTriangularShape(float focus, float scale)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public void ScaleTransform(float sx, float sy)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public void ScaleTransform(float sx, float sy, MatrixOrder order)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }
    }

    /// <summary>
    /// Unlike the other classes here, the constructor is empty and does not throw, so code inside
    /// the assembly can create a PropertyItem; only reading or writing Value fails.
    /// </summary>
    internal sealed class PropertyItem
    {
        internal PropertyItem()
        {
        }

        public byte[] Value
        {
            get
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }

            set
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }
        }
    }

    /// <summary>
    /// Derives from ReadOnlyCollectionBase, but both constructors throw, so the indexer, Contains,
    /// CopyTo and IndexOf below are never reached on a real instance.
    /// </summary>
    internal sealed class StringCollection : ReadOnlyCollectionBase
    {
        public StringCollection(StringCollection strings)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public StringCollection(string[] strings)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public string this[int index]
        {
            get
            {
                throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
            }
        }

        public bool Contains(string value)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public void CopyTo(string[] strings, int index)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }

        public int IndexOf(string value)
        {
            throw new PlatformNotSupportedException(DrawingSR.PlatformNotSupported);
        }
    }

    /// <summary>
    /// Being a readonly struct, the object and integer are fixed at construction and copies compare
    /// by value through Equals.
    /// </summary>
    internal readonly struct SequencePosition : IEquatable<SequencePosition>
    {
        public SequencePosition(object @object, int integer)
        {
            this._object = @object;
            this._integer = integer;
        }

        /// <summary>
        /// EditorBrowsable Never only hides the member from editor completion; it stays public and
        /// callable.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object GetObject()
        {
            return this._object;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public int GetInteger()
        {
            return this._integer;
        }

        /// <summary>
        /// Compares the integer first and only calls object.Equals when they match, so positions
        /// with different integers are unequal without touching the objects; object.Equals treats
        /// two nulls as equal and one null as unequal.
        /// </summary>
        public bool Equals(SequencePosition other)
        {
            bool result;
            if (this._integer != other._integer)
            {
                result = false;
            }
            else
            {
                result = object.Equals(this._object, other._object);
            }
            return result;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override int GetHashCode()
        {
            // A null object hashes as 0, so a position with a null object and integer 5 combines 0
            // with 5; equal positions hash equally as long as the object's own GetHashCode agrees
            // with its Equals.
            object obj = this._object;
            int num;
            if (obj == null)
            {
                num = 0;
            }
            else
            {
                num = obj.GetHashCode();
            }
            return HashHelpers.Combine(num, this._integer);
        }

        private readonly object _object;

        private readonly int _integer;
    }

    /// <summary>
    /// Each internal Throw method throws the exception returned by a matching Create method, so
    /// callers contain just a call rather than the exception construction.
    /// </summary>
    internal static class ThrowHelper
    {
        internal static void ThrowArgumentNullException(ExceptionArgument argument)
        {
            throw CreateArgumentNullException(argument);
        }

        /// <summary>
        /// NoInlining keeps each Create body out of its callers, so the exception-building code is
        /// not copied into every call site of the Throw methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateArgumentNullException(ExceptionArgument argument)
        {
            // The enum member's name becomes the ParamName, so ExceptionArgument.startSegment
            // yields an ArgumentNullException whose parameter name is "startSegment".
            return new ArgumentNullException(argument.ToString());
        }

        internal static void ThrowArrayTypeMismatchException()
        {
            throw CreateArrayTypeMismatchException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateArrayTypeMismatchException()
        {
            return new ArrayTypeMismatchException();
        }

        internal static void ThrowInvalidTypeArgumentException(Type type)
        {
            throw CreateInvalidTypeArgumentException(type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateInvalidTypeArgumentException(Type type)
        {
            // The message is produced by formatting SR.InvalidTypeFormat with the offending Type.
            return new ArgumentException(SR.Format(SR.InvalidTypeFormat, type));
        }

        internal static void ThrowArgumentException()
        {
            throw CreateArgumentException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateArgumentException()
        {
            return new ArgumentException(SR.InvalidArgument);
        }

        internal static void ThrowIndexOutOfRangeException()
        {
            throw CreateIndexOutOfRangeException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateIndexOutOfRangeException()
        {
            return new IndexOutOfRangeException();
        }

        internal static void ThrowArgumentOutOfRangeException()
        {
            throw CreateArgumentOutOfRangeException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateArgumentOutOfRangeException()
        {
            return new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Unlike the parameterless overload above, this one records which argument was out of
        /// range by its enum name.
        /// </summary>
        internal static void ThrowArgumentOutOfRangeException(ExceptionArgument argument)
        {
            throw CreateArgumentOutOfRangeException(argument);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateArgumentOutOfRangeException(ExceptionArgument argument)
        {
            return new ArgumentOutOfRangeException(argument.ToString());
        }

        internal static void ThrowValueTooLargeException()
        {
            throw CreateValueTooLargeException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateValueTooLargeException()
        {
            // Both the parameter name and the message come from lookups: the name from StringTable
            // and the message from SR.ValueTooLargeFormat, formatted with a byte taken from
            // NumericConstants.
            return new ArgumentOutOfRangeException(StringTable.Get(587633), SR.Format(SR.ValueTooLargeFormat, (byte)NumericConstants.Get(448)));
        }

        internal static void ThrowFormatArgumentOutOfRangeException()
        {
            throw CreateFormatArgumentOutOfRangeException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateFormatArgumentOutOfRangeException()
        {
            // Uses SR.BadFormat as the message, the same text CreateFormatException uses, but
            // reports it as an argument range error with a parameter name from StringTable.
            return new ArgumentOutOfRangeException(StringTable.Get(587531), SR.BadFormat);
        }

        internal static void ThrowInvalidOperationException()
        {
            throw CreateInvalidOperationException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateInvalidOperationException()
        {
            return new InvalidOperationException();
        }

        internal static void ThrowOperationInvalidException()
        {
            throw CreateOperationInvalidException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateOperationInvalidException()
        {
            // Differs from CreateInvalidOperationException only in carrying the
            // SR.OperationInvalid message.
            return new InvalidOperationException(SR.OperationInvalid);
        }

        internal static void ThrowUnexpectedTypeException()
        {
            throw CreateUnexpectedTypeException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateUnexpectedTypeException()
        {
            return new InvalidOperationException(SR.UnexpectedType);
        }

        internal static void ThrowEndNotReachedException()
        {
            throw CreateEndNotReachedException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateEndNotReachedException()
        {
            return new InvalidOperationException(SR.EndNotReached);
        }

        internal static void ThrowFirstArgumentOutOfRangeException()
        {
            throw CreateFirstArgumentOutOfRangeException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateFirstArgumentOutOfRangeException()
        {
            return new ArgumentOutOfRangeException(StringTable.Get(587520));
        }

        internal static void ThrowSecondArgumentOutOfRangeException()
        {
            throw CreateSecondArgumentOutOfRangeException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateSecondArgumentOutOfRangeException()
        {
            return new ArgumentOutOfRangeException(StringTable.Get(587547));
        }

        internal static void ThrowObjectDisposedException()
        {
            throw CreateObjectDisposedException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateObjectDisposedException()
        {
            // The object name passed to ObjectDisposedException comes from StringTable rather than
            // from the caller.
            return new ObjectDisposedException(StringTable.Get(587536));
        }

        internal static void ThrowFormatException()
        {
            throw CreateFormatException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateFormatException()
        {
            return new FormatException(SR.BadFormat);
        }

        internal static void ThrowArgumentMismatchException()
        {
            throw CreateArgumentMismatchException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateArgumentMismatchException()
        {
            return new ArgumentException(SR.ArgumentMismatch);
        }

        internal static void ThrowNotSupportedException()
        {
            throw CreateNotSupportedException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateNotSupportedException()
        {
            return new NotSupportedException();
        }

        /// <summary>
        /// Shaped like a Try-format method so it can be returned directly from one; the out value
        /// is assigned first because C# requires it before any exit, and the return false is never
        /// reached since ThrowFormatException always throws.
        /// </summary>
        public static bool TryFormatThrowFormatException(out int bytesWritten)
        {
            bytesWritten = 0;
            ThrowFormatException();
            return false;
        }

        /// <summary>
        /// Same pattern as TryFormatThrowFormatException for parse methods: value becomes
        /// default(T) and bytesConsumed 0 before the FormatException is thrown.
        /// </summary>
        public static bool TryParseThrowFormatException<T>(out T value, out int bytesConsumed)
        {
            value = default(T);
            bytesConsumed = 0;
            ThrowFormatException();
            return false;
        }

        /// <summary>
        /// Works out which argument was bad, assuming validation has already failed, by checking in
        /// order: a null start, a null end, a start segment lying after the end segment, and a
        /// start index past the start segment's memory; if none of these holds, the end index is
        /// blamed.
        /// </summary>
        private static Exception CreateArgumentValidationException<T>(SequenceSegment<T> startSegment, int startIndex, SequenceSegment<T> endSegment)
        {
            if (startSegment == null)
            {
                return CreateArgumentNullException(ExceptionArgument.startSegment);
            }
            if (endSegment == null)
            {
                return CreateArgumentNullException(ExceptionArgument.endSegment);
            }
            // The RunningIndex comparison is skipped when both arguments are the same segment
            // object, because then only the indices can be wrong.
            if (!ReferenceEquals(startSegment, endSegment) && startSegment.RunningIndex > endSegment.RunningIndex)
            {
                return CreateArgumentOutOfRangeException(ExceptionArgument.endSegment);
            }
            // Casting to uint folds a negative startIndex into this test: startIndex -1 becomes
            // 4294967295, which exceeds any memory length, so startIndex is reported.
            if ((uint)startSegment.Memory.Length < (uint)startIndex)
            {
                return CreateArgumentOutOfRangeException(ExceptionArgument.startIndex);
            }
            // Reached only when both segments exist, are in order and startIndex fits, leaving
            // endIndex as the remaining cause.
            return CreateArgumentOutOfRangeException(ExceptionArgument.endIndex);
        }

        public static void ThrowArgumentValidationException(Array array, int start)
        {
            throw CreateArgumentValidationException(array, start);
        }

        /// <summary>
        /// Uses the same blame order for an array range: null array first, then a start beyond the
        /// array, and otherwise the length.
        /// </summary>
        private static Exception CreateArgumentValidationException(Array array, int start)
        {
            if (array == null)
            {
                return CreateArgumentNullException(ExceptionArgument.array);
            }
            // The uint casts catch negative starts as well; for a 5-element array, start 6 or
            // start -1 blames start, while start 2 falls through to length.
            if ((uint)start > (uint)array.Length)
            {
                return CreateArgumentOutOfRangeException(ExceptionArgument.start);
            }
            return CreateArgumentOutOfRangeException(ExceptionArgument.length);
        }

        public static void ThrowStartOrEndArgumentValidationException(long start)
        {
            throw CreateStartOrEndArgumentValidationException(start);
        }

        /// <summary>
        /// Only the sign of start is checked here: start -3 blames start, and any non-negative
        /// start blames length.
        /// </summary>
        private static Exception CreateStartOrEndArgumentValidationException(long start)
        {
            if (start < 0L)
            {
                return CreateArgumentOutOfRangeException(ExceptionArgument.start);
            }
            return CreateArgumentOutOfRangeException(ExceptionArgument.length);
        }
    }

    /// <summary>
    /// MutableDecimal is handled as a 96-bit unsigned integer in three 32-bit words, High being
    /// most significant, with carries moving Low to Mid to High.
    /// </summary>
    internal static class DecimalArithmetic
    {
        /// <summary>
        /// Joins high and low into one 64-bit value, writes the quotient by the NumericConstants
        /// divisor back into low, and returns the remainder. The quotient fits in 32 bits only
        /// while high is smaller than the divisor.
        /// </summary>
        private static uint DivMod(uint high, ref uint low)
        {
            ulong value = (ulong)high << 32 | low;
            low = (uint)(value / (ulong)NumericConstants.Get(3582));
            return (uint)(value % (ulong)NumericConstants.Get(3582));
        }

        /// <summary>
        /// Divides the whole 96-bit value by the same divisor, working from High down: each word's
        /// remainder becomes the high half for the next word, and the last remainder, taken after
        /// Low, is returned. Starting with 0 and then passing only remainders keeps every high half
        /// below the divisor, so no quotient overflows its word.
        /// </summary>
        internal static uint DivMod(ref MutableDecimal value)
        {
            return DivMod(DivMod(DivMod(0u, ref value.High), ref value.Mid), ref value.Low);
        }

        /// <summary>
        /// Adds i to Low and ripples a carry into Mid and then High only when the word below
        /// overflowed; for example, Low 0xFFFFFFFF plus 1 leaves Low 0 and adds 1 to Mid.
        /// </summary>
        internal static void AddInt32(ref MutableDecimal value, uint i)
        {
            if (Add(ref value.Low, i))
            {
                if (Add(ref value.Mid, 1u))
                {
                    Add(ref value.High, 1u);
                }
            }
        }

        /// <summary>
        /// Stores the wrapped 32-bit sum and reports whether it wrapped, which shows as a result
        /// smaller than an operand: 0xFFFFFFFF + 2 gives 1, which is below both, so true is
        /// returned.
        /// </summary>
        private static bool Add(ref uint target, uint value)
        {
            uint original = target;
            uint sum = original + value;
            target = sum;
            return sum < original || sum < value;
        }

        /// <summary>
        /// Doubles the 96-bit value, moving the top bit of each lower word into the bottom bit of
        /// the word above; for example, Low 0x80000001 becomes 0x00000002 and Mid gains 1 in its
        /// lowest bit. The top bit of High is dropped.
        /// </summary>
        private static void ShiftLeft(ref MutableDecimal value)
        {
            // Both carry bits are read before any word is shifted, since shifting Low and Mid
            // first would lose them.
            uint carryFromLow = (value.Low & 0x80000000u) == 0u ? 0u : 1u;
            uint carryFromMid = (value.Mid & 0x80000000u) == 0u ? 0u : 1u;
            value.Low = value.Low << 1;
            value.Mid = value.Mid << 1 | carryFromLow;
            value.High = value.High << 1 | carryFromMid;
        }

        /// <summary>
        /// Adds addend word by word from Low upward, sending each word's carry into the words
        /// above, so a carry from Low reaches Mid before Mid's own addend is added.
        /// </summary>
        private static void Add(ref MutableDecimal value, MutableDecimal addend)
        {
            if (Add(ref value.Low, addend.Low))
            {
                if (Add(ref value.Mid, 1u))
                {
                    Add(ref value.High, 1u);
                }
            }
            if (Add(ref value.Mid, addend.Mid))
            {
                Add(ref value.High, 1u);
            }
            // The carry result of the High addition is not used, so a sum beyond 96 bits wraps
            // around.
            Add(ref value.High, addend.High);
        }
    }
}
