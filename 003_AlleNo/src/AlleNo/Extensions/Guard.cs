/*
 * Checks method arguments and, when a check fails, passes the parameter name and the offending
 * values to ThrowHelper; on success each method simply returns. The checks come in groups:
 * reference null, blank string, order against one comparand, inclusive range, a boolean computed
 * by the caller, and span length. The order and range checks exist once as generics over
 * IComparable<T> and again as overloads for each built-in numeric type and char, which use the
 * language's comparison operators instead of CompareTo. When both arguments have one of those
 * exact types, C# prefers the non-generic overload, so the generic form serves the other
 * comparable types. The class holds no fields, so calls need no set order.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these checks, so stepping into a validating
    /// method lands in that method's own code. AggressiveInlining on each method asks the JIT to
    /// inline it, which keeps the passing path to one comparison and a return.
    /// </summary>
    [DebuggerStepThrough]
    internal static class Guard
    {
        // Null Checks
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentNotNull<T>(T value, string paramName)
            where T : class
        {
            // The class constraint limits T to reference types, so value types can't be passed,
            // and neither can a nullable value type such as int?, because Nullable<T> is a struct.
            if (value != null)
                return;

            // Only the parameter name goes to the helper, since there is no value to report.
            ThrowHelper.ThrowArgumentNullException(paramName);
        }

        // String checks
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void StringNotNullOrEmpty(string value, string paramName)
        {
            // IsNullOrWhiteSpace is stricter than the method name says: null, "" and "   " all
            // fail, while " a " passes because it holds a character that isn't white space.
            if (!string.IsNullOrWhiteSpace(value))
                return;

            // The rejected value, which may be null, goes to the helper together with the name, so
            // the report can show what was received.
            ThrowHelper.ThrowArgumentStringNotNullOrEmptyException(value, paramName);
        }

        // Comparison checks
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThanOrEqual<T>(T value, T comparand, string paramName)
            where T : IComparable<T>
        {
            // Only the sign of CompareTo is tested, not a fixed value, and equal values return 0
            // and pass. When T is a reference type, value must not be null because CompareTo is
            // called on it, while a null comparand is left to T's own CompareTo.
            if (value.CompareTo(comparand) >= 0)
                return;

            // The value and the comparand go to the helper with the name, so the failure can show
            // both.
            ThrowHelper.ThrowArgumentNotGreaterThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThan<T>(T value, T comparand, string paramName)
            where T : IComparable<T>
        {
            // This check is strict: equal values make CompareTo return 0 and fail. A TimeSpan of 5
            // seconds checked against 5 seconds fails, and 6 seconds passes.
            if (value.CompareTo(comparand) > 0)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThanOrEqual<T>(T value, T comparand, string paramName)
            where T : IComparable<T>
        {
            // A zero or negative CompareTo result passes, so a value equal to the comparand is
            // accepted.
            if (value.CompareTo(comparand) <= 0)
                return;

            ThrowHelper.ThrowArgumentNotLessThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThan<T>(T value, T comparand, string paramName)
            where T : IComparable<T>
        {
            // This is the strict form of the check above: only a negative CompareTo result passes.
            if (value.CompareTo(comparand) < 0)
                return;

            ThrowHelper.ThrowArgumentNotLessThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentInRange<T>(T value, T lowerBound, T upperBound, string paramName)
            where T : IComparable<T>
        {
            // Both bounds are inclusive. The lower test runs first and && stops at its failure, so
            // the upper CompareTo is skipped for values below the range. If lowerBound sorts above
            // upperBound, no value can meet both tests and every call fails. With string bounds
            // "b" and "d", "c" passes and "e" fails.
            if ((value.CompareTo(lowerBound) >= 0) && (value.CompareTo(upperBound) <= 0))
                return;

            // All three values go to the helper, so the report can show the rejected value beside
            // both bounds.
            ThrowHelper.ThrowArgumentNotInRangeException(value, lowerBound, upperBound, paramName);
        }

        // Expression check
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentExpression(bool result, string paramName, string expression)
        {
            // The sense is reversed here: a false result passes and a true result fails, so the
            // condition must describe the invalid state, such as (count < 0) when a count may not
            // be negative. The expression text is only forwarded for the report and is not
            // evaluated.
            if (!result)
                return;

            ThrowHelper.ThrowArgumentException(expression, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentExpressionIsTrue(bool result, string paramName, string expression)
        {
            // This is the opposite of ArgumentExpression: the condition describes the valid state,
            // and false fails. Both forward the same expression text and name to the same helper.
            if (result)
                return;

            ThrowHelper.ThrowArgumentException(expression, paramName);
        }   

        // Collection Checks
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void CollectionHasAtleast<T>(Span<T> value, int count, string paramName)
        {
            // A span's Length is never negative, so a count of zero or less always passes. For
            // count 3, spans of length 3 or more pass and a span of length 2 fails.
            if (value.Length >= count)
                return;

            ThrowHelper.ThrowArgumentCollectionTooSmallException(count, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void CollectionHasAtleast<T>(ReadOnlySpan<T> value, int count, string paramName)
        {
            // The rule is the same for read-only spans; only the required count goes to the
            // report, not the actual length.
            if (value.Length >= count)
                return;

            ThrowHelper.ThrowArgumentCollectionTooSmallException(count, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void CollectionOnlyHas<T, U>(Span<T> value, ReadOnlySpan<U> count, string paramName)
        {
            // Only lengths are compared, never elements, and the check passes while value is no
            // longer than count. A value of length 3 with a count of length 5 passes, and length 6
            // fails. T and U may differ, so the spans can hold different element types, and an
            // empty value always passes.
            if (count.Length >= value.Length)
                return;

            // The report goes through the same helper as the expression checks, with the fixed
            // text "count" in place of an expression and no lengths.
            ThrowHelper.ThrowArgumentException("count", paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void CollectionOnlyHas<T, U>(ReadOnlySpan<T> value, ReadOnlySpan<U> count, string paramName)
        {
            // For read-only spans the rule and the report are the same as in the overload above.
            if (count.Length >= value.Length)
                return;

            ThrowHelper.ThrowArgumentException("count", paramName);
        }

        // Constrainted checks
        // byte
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThanOrEqual(byte value, byte comparand, string paramName)
        {
            // byte is unsigned, so a comparand of 0 lets every value pass. The operators compare
            // the numbers directly, without calling CompareTo.
            if (value >= comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThan(byte value, byte comparand, string paramName)
        {
            // With comparand 255, the largest byte, no value can pass this strict check.
            if (value > comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThanOrEqual(byte value, byte comparand, string paramName)
        {
            // With comparand 255, every byte passes.
            if (value <= comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThan(byte value, byte comparand, string paramName)
        {
            // With comparand 0, no byte can pass, since none is below zero.
            if (value < comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentInRange(byte value, byte lowerBound, byte upperBound, string paramName)
        {
            // Both bounds are inclusive: with 10 and 20, the values 10 and 20 pass while 9 and 21
            // fail. Bounds given in reverse order make every value fail.
            if (value >= lowerBound && value <= upperBound)
                return;

            ThrowHelper.ThrowArgumentNotInRangeException(value, lowerBound, upperBound, paramName);
        }

        // sbyte
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThanOrEqual(sbyte value, sbyte comparand, string paramName)
        {
            // sbyte runs from -128 to 127, so negative values sort below zero: -1 fails a check
            // against comparand 0.
            if (value >= comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThan(sbyte value, sbyte comparand, string paramName)
        {
            if (value > comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThanOrEqual(sbyte value, sbyte comparand, string paramName)
        {
            if (value <= comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThan(sbyte value, sbyte comparand, string paramName)
        {
            // With comparand -128, the smallest sbyte, no value can pass.
            if (value < comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentInRange(sbyte value, sbyte lowerBound, sbyte upperBound, string paramName)
        {
            // This is an inclusive signed range: with -5 and 5, the value -5 passes and -6 fails.
            if (value >= lowerBound && value <= upperBound)
                return;

            ThrowHelper.ThrowArgumentNotInRangeException(value, lowerBound, upperBound, paramName);
        }

        // short
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThanOrEqual(short value, short comparand, string paramName)
        {
            // A short value with an int variable as comparand selects the int overload instead,
            // because an int variable does not convert implicitly to short.
            if (value >= comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThan(short value, short comparand, string paramName)
        {
            if (value > comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThanOrEqual(short value, short comparand, string paramName)
        {
            if (value <= comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThan(short value, short comparand, string paramName)
        {
            if (value < comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentInRange(short value, short lowerBound, short upperBound, string paramName)
        {
            if (value >= lowerBound && value <= upperBound)
                return;

            ThrowHelper.ThrowArgumentNotInRangeException(value, lowerBound, upperBound, paramName);
        }

        // ushort
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThanOrEqual(ushort value, ushort comparand, string paramName)
        {
            // ushort, like byte, has no negative values, so a check against comparand 0 can't
            // fail.
            if (value >= comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThan(ushort value, ushort comparand, string paramName)
        {
            if (value > comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThanOrEqual(ushort value, ushort comparand, string paramName)
        {
            if (value <= comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThan(ushort value, ushort comparand, string paramName)
        {
            // With comparand 0, no ushort can pass.
            if (value < comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentInRange(ushort value, ushort lowerBound, ushort upperBound, string paramName)
        {
            if (value >= lowerBound && value <= upperBound)
                return;

            ThrowHelper.ThrowArgumentNotInRangeException(value, lowerBound, upperBound, paramName);
        }

        // char
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThanOrEqual(char value, char comparand, string paramName)
        {
            // chars compare by UTF-16 code unit, not by culture or case. 'a' (97) is greater than
            // 'Z' (90), so any lowercase ASCII letter passes a check against 'Z'.
            if (value >= comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThan(char value, char comparand, string paramName)
        {
            if (value > comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThanOrEqual(char value, char comparand, string paramName)
        {
            if (value <= comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThan(char value, char comparand, string paramName)
        {
            if (value < comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentInRange(char value, char lowerBound, char upperBound, string paramName)
        {
            // With bounds '0' and '9', only the ten ASCII digits pass. Other Unicode digits, such
            // as the full-width forms, lie above '9' and fail.
            if (value >= lowerBound && value <= upperBound)
                return;

            ThrowHelper.ThrowArgumentNotInRangeException(value, lowerBound, upperBound, paramName);
        }

        // int
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThanOrEqual(int value, int comparand, string paramName)
        {
            // This is a plain signed comparison; nothing is added or subtracted, so it can't
            // overflow.
            if (value >= comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThan(int value, int comparand, string paramName)
        {
            if (value > comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThanOrEqual(int value, int comparand, string paramName)
        {
            if (value <= comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThan(int value, int comparand, string paramName)
        {
            if (value < comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentInRange(int value, int lowerBound, int upperBound, string paramName)
        {
            // With bounds 0 and length - 1 and a length of 4, indexes 0 to 3 pass and 4 fails.
            // With a length of 0 the upper bound becomes -1, so every index fails.
            if (value >= lowerBound && value <= upperBound)
                return;

            ThrowHelper.ThrowArgumentNotInRangeException(value, lowerBound, upperBound, paramName);
        }

        // uint
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThanOrEqual(uint value, uint comparand, string paramName)
        {
            // An int turns into a uint only through a cast by the caller. Without a checked
            // context, -1 becomes 4294967295, which passes most lower-bound checks.
            if (value >= comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThan(uint value, uint comparand, string paramName)
        {
            if (value > comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThanOrEqual(uint value, uint comparand, string paramName)
        {
            if (value <= comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThan(uint value, uint comparand, string paramName)
        {
            if (value < comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentInRange(uint value, uint lowerBound, uint upperBound, string paramName)
        {
            // An inclusive unsigned range: with 1 and 100, the value 0 fails, and so does a cast
            // -1, which has become 4294967295.
            if (value >= lowerBound && value <= upperBound)
                return;

            ThrowHelper.ThrowArgumentNotInRangeException(value, lowerBound, upperBound, paramName);
        }

        // float
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThanOrEqual(float value, float comparand, string paramName)
        {
            // Every comparison with NaN is false, so a NaN value or comparand fails every float
            // check here, including ArgumentLessThan. The generic form behaves differently,
            // because float.CompareTo sorts NaN below all other values.
            if (value >= comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThan(float value, float comparand, string paramName)
        {
            if (value > comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThanOrEqual(float value, float comparand, string paramName)
        {
            if (value <= comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThan(float value, float comparand, string paramName)
        {
            if (value < comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentInRange(float value, float lowerBound, float upperBound, string paramName)
        {
            // Infinities compare normally: positive infinity passes only when upperBound is also
            // positive infinity. -0.0f equals 0.0f, so it passes a lower bound of 0, and a NaN
            // value or bound fails.
            if (value >= lowerBound && value <= upperBound)
                return;

            ThrowHelper.ThrowArgumentNotInRangeException(value, lowerBound, upperBound, paramName);
        }

        // long
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThanOrEqual(long value, long comparand, string paramName)
        {
            // int arguments widen to long on their own, but when both arguments are int the int
            // overload is chosen.
            if (value >= comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThan(long value, long comparand, string paramName)
        {
            if (value > comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThanOrEqual(long value, long comparand, string paramName)
        {
            if (value <= comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThan(long value, long comparand, string paramName)
        {
            if (value < comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentInRange(long value, long lowerBound, long upperBound, string paramName)
        {
            // Inclusive 64-bit range; bounds of long.MinValue and long.MaxValue accept every long.
            if (value >= lowerBound && value <= upperBound)
                return;

            ThrowHelper.ThrowArgumentNotInRangeException(value, lowerBound, upperBound, paramName);
        }

        // ulong
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThanOrEqual(ulong value, ulong comparand, string paramName)
        {
            // A long reaches this overload only through an explicit cast, and -1 then becomes
            // 18446744073709551615.
            if (value >= comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThan(ulong value, ulong comparand, string paramName)
        {
            if (value > comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThanOrEqual(ulong value, ulong comparand, string paramName)
        {
            if (value <= comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThan(ulong value, ulong comparand, string paramName)
        {
            if (value < comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentInRange(ulong value, ulong lowerBound, ulong upperBound, string paramName)
        {
            // Inclusive unsigned range; with a lowerBound of 0, only the upper test can fail.
            if (value >= lowerBound && value <= upperBound)
                return;

            ThrowHelper.ThrowArgumentNotInRangeException(value, lowerBound, upperBound, paramName);
        }

        // double
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThanOrEqual(double value, double comparand, string paramName)
        {
            // The NaN rule is the same as for float: any comparison with double.NaN is false, so a
            // NaN value fails, and a NaN comparand makes every value fail.
            if (value >= comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThan(double value, double comparand, string paramName)
        {
            if (value > comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThanOrEqual(double value, double comparand, string paramName)
        {
            if (value <= comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThan(double value, double comparand, string paramName)
        {
            if (value < comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentInRange(double value, double lowerBound, double upperBound, string paramName)
        {
            // A NaN bound makes the range fail for every value, and a NaN value fails whatever the
            // bounds are.
            if (value >= lowerBound && value <= upperBound)
                return;

            ThrowHelper.ThrowArgumentNotInRangeException(value, lowerBound, upperBound, paramName);
        }

        // decimal
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThanOrEqual(decimal value, decimal comparand, string paramName)
        {
            // decimal compares by numeric value and ignores scale, so 1.0m and 1.00m are equal and
            // pass this check against each other. There is no NaN or infinity to handle.
            if (value >= comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentGreaterThan(decimal value, decimal comparand, string paramName)
        {
            if (value > comparand)
                return;

            ThrowHelper.ThrowArgumentNotGreaterThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThanOrEqual(decimal value, decimal comparand, string paramName)
        {
            if (value <= comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanOrEqualException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentLessThan(decimal value, decimal comparand, string paramName)
        {
            if (value < comparand)
                return;

            ThrowHelper.ThrowArgumentNotLessThanException(value, comparand, paramName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ArgumentInRange(decimal value, decimal lowerBound, decimal upperBound, string paramName)
        {
            // An inclusive range on exact decimal values: with 0m and 1m, the value 1.000m passes
            // and 1.0001m fails.
            if (value >= lowerBound && value <= upperBound)
                return;

            ThrowHelper.ThrowArgumentNotInRangeException(value, lowerBound, upperBound, paramName);
        }
    }
}
