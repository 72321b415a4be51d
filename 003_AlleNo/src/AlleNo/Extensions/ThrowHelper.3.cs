/*
 * Builds and throws the exceptions used across the AlleNo.Extensions code, so a caller can fail
 * with one static call. Each Throw method throws the exception returned by its paired Create
 * method. The Create methods are marked NoInlining, so the construction code stays in its own
 * method body and is not copied into its caller. The Try...Throw methods set their out parameters
 * and then throw. The Create methods that take inputs re-check those inputs in a fixed order to
 * choose which argument the exception names.
 */
using System;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class ThrowHelper
    {
        /// <summary>
        /// The argument's ToString() text becomes the exception's parameter name; because every
        /// Throw method ends in a throw, code after a call to one is never reached.
        /// </summary>
        internal static void ThrowArgumentNullException(ExceptionArgument argument) { throw CreateArgumentNullException(argument); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateArgumentNullException(ExceptionArgument argument)
            => new ArgumentNullException(argument.ToString());

        internal static void ThrowArrayTypeMismatchException() { throw CreateArrayTypeMismatchException(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateArrayTypeMismatchException()
            => new ArrayTypeMismatchException();

        internal static void ThrowArgumentException_MustBeType(Type type) { throw CreateArgumentException_MustBeType(type); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateArgumentException_MustBeType(Type type)
            => new ArgumentException(SR.Format(SR.Arg_MustBeType, type));

        internal static void ThrowArgumentException_Need1DArray() { throw CreateArgumentException_Need1DArray(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateArgumentException_Need1DArray()
            => new ArgumentException(SR.Arg_Need1DArray);

        internal static void ThrowIndexOutOfRangeException() { throw CreateIndexOutOfRangeException(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateIndexOutOfRangeException()
            => new IndexOutOfRangeException();

        internal static void ThrowArgumentOutOfRangeException() { throw CreateArgumentOutOfRangeException(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateArgumentOutOfRangeException()
            => new ArgumentOutOfRangeException();

        internal static void ThrowArgumentOutOfRangeException(ExceptionArgument argument) { throw CreateArgumentOutOfRangeException(argument); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateArgumentOutOfRangeException(ExceptionArgument argument)
            => new ArgumentOutOfRangeException(argument.ToString());

        /// <summary>
        /// Names the length argument and formats the destination-size message with the value of
        /// maflmq.lhgaqa(436), narrowed to byte before formatting.
        /// </summary>
        internal static void ThrowArgumentOutOfRangeException_DestinationSize() { throw CreateArgumentOutOfRangeException_DestinationSize(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateArgumentOutOfRangeException_DestinationSize()
            => new ArgumentOutOfRangeException(ExceptionArgument.length.ToString(), SR.Format(SR.ArgumentOutOfRange_IndexGreaterThanDestinationArraySize, (byte)maflmq.lhgaqa(436)));

        internal static void ThrowArgumentOutOfRangeException_Index() { throw CreateArgumentOutOfRangeException_Index(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateArgumentOutOfRangeException_Index()
            => new ArgumentOutOfRangeException(ExceptionArgument.destinationIndex.ToString(), SR.ArgumentOutOfRange_Index);

        internal static void ThrowInvalidOperationException() { throw CreateInvalidOperationException(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateInvalidOperationException()
            => new InvalidOperationException();

        internal static void ThrowInvalidOperationException_EmptyStack() { throw CreateInvalidOperationException_EmptyStack(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateInvalidOperationException_EmptyStack()
            => new InvalidOperationException(SR.InvalidOperation_EmptyStack);

        internal static void ThrowInvalidOperationException_EmptyQueue() { throw CreateInvalidOperationException_EmptyQueue(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateInvalidOperationException_EmptyQueue()
            => new InvalidOperationException(SR.InvalidOperation_EmptyQueue);

        internal static void ThrowInvalidOperationException_EnumOpCantHappen() { throw CreateInvalidOperationException_EnumOpCantHappen(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateInvalidOperationException_EnumOpCantHappen()
            => new InvalidOperationException(SR.InvalidOperation_EnumOpCantHappen);

        internal static void ThrowArgumentOutOfRangeException_DictionaryCreationThreshold() { throw CreateArgumentOutOfRangeException_DictionaryCreationThreshold(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateArgumentOutOfRangeException_DictionaryCreationThreshold()
            => new ArgumentOutOfRangeException(ExceptionArgument.dictionaryCreationThreshold.ToString());

        internal static void ThrowArgumentOutOfRangeException_Count() { throw CreateArgumentOutOfRangeException_Count(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateArgumentOutOfRangeException_Count()
            => new ArgumentOutOfRangeException(ExceptionArgument.count.ToString());

        /// <summary>
        /// The object name given to ObjectDisposedException is the text produced by nameof, the
        /// literal member name ManualMemoryManager_OutOfMemory, and not a resource string.
        /// </summary>
        internal static void ThrowObjectDisposedException() { throw CreateObjectDisposedException(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateObjectDisposedException()
            => new ObjectDisposedException(nameof(ExceptionResource.ManualMemoryManager_OutOfMemory));

        internal static void ThrowFormatException() { throw CreateFormatException(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateFormatException()
            => new FormatException(SR.ArgumentOutOfRange_Index);

        internal static void ThrowArgumentException_InvalidArrayLength() { throw CreateArgumentException_InvalidArrayLength(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateArgumentException_InvalidArrayLength()
            => new ArgumentException(SR.Argument_InvalidArrayLength);

        internal static void ThrowNotSupportedException() { throw CreateNotSupportedException(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Exception CreateNotSupportedException()
            => new NotSupportedException();

        /// <summary>
        /// bytesWritten is set before the throw because an out parameter must be assigned on every
        /// path; the return after ThrowFormatException is never reached, but the compiler requires
        /// it because it cannot see that the call always throws.
        /// </summary>
        public static bool TryFormatThrowFormatException(out int bytesWritten)
        {
            bytesWritten = maflmq.lhgaqa(1);
            ThrowFormatException();
            return maflmq.lhgaqa(1) != 0;
        }

        /// <summary>
        /// Same shape as TryFormatThrowFormatException: value is reset to default(T), bytesConsumed
        /// is set, then the FormatException is thrown, so the return is unreachable.
        /// </summary>
        public static bool TryParseThrowFormatException<T>(out T value, out int bytesConsumed)
        {
            value = default(T);
            bytesConsumed = maflmq.lhgaqa(1);
            ThrowFormatException();
            return maflmq.lhgaqa(1) != 0;
        }

        /// <summary>
        /// Throws the exception chosen by CreateCopyToException for the first copy precondition
        /// that fails.
        /// </summary>
        public static void ThrowCopyToException<T>(mafkay<T> source, int count, mafkay<T> destination) => throw CreateCopyToException(source, count, destination);
        private static Exception CreateCopyToException<T>(mafkay<T> source, int count, mafkay<T> destination)
        {
            // The checks run in a fixed order and the first match wins: null source, null
            // destination, source ynjywl larger than destination's, count too large, and otherwise
            // a sourceArray error.
            if (source == null)
                return CreateArgumentNullException(ExceptionArgument.sourceBytesToCopy);

            if (destination == null)
                return CreateArgumentNullException(ExceptionArgument.sourceIndex);

            // Casting both sides to object forces a reference comparison, so copying an instance
            // onto itself skips the ynjywl check even if mafkay<T> defines its own equality.
            if ((object)source != (object)destination && source.ynjywl > destination.ynjywl)
                return CreateArgumentOutOfRangeException(ExceptionArgument.sourceIndex);

            // Both sides are compared as uint, so a negative count such as -1 becomes 4294967295
            // and, when qgqfbf is non-negative, is reported as a count error.
            if ((uint)source.ynjywj.qgqfbf < (uint)count)
                return CreateArgumentOutOfRangeException(ExceptionArgument.count);

            return CreateArgumentOutOfRangeException(ExceptionArgument.sourceArray);
        }

        public static void ThrowArrayCopyException(Array array, int index) => throw CreateArrayCopyException(array, index);
        private static Exception CreateArrayCopyException(Array array, int index)
        {
            if (array == null)
                return CreateArgumentNullException(ExceptionArgument.array);

            // The uint casts turn a negative index into a huge value, so one comparison rejects
            // both negative and too-large indexes; with Length 5, index 6 or -1 gives an index
            // error, while index 5 passes and falls through to the length error.
            if ((uint)index > (uint)array.Length)
                return CreateArgumentOutOfRangeException(ExceptionArgument.index);

            return CreateArgumentOutOfRangeException(ExceptionArgument.length);
        }

        public static void ThrowValueOutOfRangeException(long value) => throw CreateValueOutOfRangeException(value);
        private static Exception CreateValueOutOfRangeException(long value)
        {
            // Values below the threshold from maflmq.lhgaqa(1) are reported as an index error; all
            // others, including equal ones, are reported as a length error.
            if (value < maflmq.lhgaqa(1))
                return CreateArgumentOutOfRangeException(ExceptionArgument.index);

            return CreateArgumentOutOfRangeException(ExceptionArgument.length);
        }
    }
}
