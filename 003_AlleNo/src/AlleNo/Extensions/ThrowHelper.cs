/*
 * Throws argument exceptions with Russian-language messages for failed parameter checks; each
 * public method ends in one of the last three helpers, which construct and throw the exception.
 * Every method is marked NoInlining, which keeps message formatting and throw code out of the
 * caller's compiled body. The methods are declared void even though none of them returns normally.
 */
using System;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class ThrowHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)] public static void ThrowNull(string paramName) => ThrowArgumentNull(paramName, $"Вы передали значение null для параметра {paramName}.");
        /// <summary>
        /// Chooses the exception from value alone: null gives ArgumentNullException and any other
        /// string gives ArgumentException, because the method does not itself test for emptiness.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void ThrowNullOrEmpty(string value, string paramName) { if (value is null) ThrowArgumentNull(paramName, $"Параметр {paramName} не может иметь значение null."); else ThrowArgument($"Параметр {paramName} не может быть пустым.", paramName); }
        /// <summary>
        /// typeof(T) is formatted into the message, so an int limit reads System.Int32. The At-or
        /// variants build the same text as their plain counterparts, so the message does not say
        /// whether the limit itself is allowed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void ThrowBelowMinimum<T>(T limit, T value, string paramName) => ThrowArgumentOutOfRange(paramName, $"При вызове {typeof(T)} вы передали значение {paramName} {value}, но на самом деле это значение недопустимо. Минимально допустимым является значение {paramName}, равное {limit}.");
        [MethodImpl(MethodImplOptions.NoInlining)] public static void ThrowAtOrBelowMinimum<T>(T limit, T value, string paramName) => ThrowArgumentOutOfRange(paramName, $"При вызове {typeof(T)} вы передали значение {paramName} {value}, но на самом деле это значение недопустимо. Минимально допустимым является значение {paramName}, равное {limit}.");
        [MethodImpl(MethodImplOptions.NoInlining)] public static void ThrowAboveMaximum<T>(T limit, T value, string paramName) => ThrowArgumentOutOfRange(paramName, $"При вызове {typeof(T)} вы передали значение {paramName} {value}, но на самом деле это значение недопустимо. Максимально допустимым является значение {paramName}, равное {limit}.");
        [MethodImpl(MethodImplOptions.NoInlining)] public static void ThrowAtOrAboveMaximum<T>(T limit, T value, string paramName) => ThrowArgumentOutOfRange(paramName, $"При вызове {typeof(T)} вы передали значение {paramName} {value}, но на самом деле это значение недопустимо. Максимально допустимым является значение {paramName}, равное {limit}.");
        /// <summary>
        /// details is appended on a new line after text that reports limit as the maximum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void ThrowOutOfRange<T>(T details, T value, T limit, string paramName) => ThrowArgumentOutOfRange(paramName, $"При вызове {typeof(T)} вы передали значение {paramName} {value}, но на самом деле это значение недопустимо. Максимально допустимым является значение {paramName}, равное {limit}.{Environment.NewLine}Дополнительная информация: {details}");
        [MethodImpl(MethodImplOptions.NoInlining)] public static void ThrowInvalidBufferLength(int length, string paramName) => ThrowArgument($"Длина буфера, передаваемого, составляет {length}. Недопустимое значение.", paramName);
        /// <summary>
        /// Argument order differs among these three to match the exception constructors:
        /// ArgumentException takes message first, while ArgumentNullException and
        /// ArgumentOutOfRangeException take paramName first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void ThrowArgument(string message, string paramName) => throw new ArgumentException(message, paramName);
        [MethodImpl(MethodImplOptions.NoInlining)] public static void ThrowArgumentNull(string paramName, string message) => throw new ArgumentNullException(paramName, message);
        [MethodImpl(MethodImplOptions.NoInlining)] public static void ThrowArgumentOutOfRange(string paramName, string message) => throw new ArgumentOutOfRangeException(paramName, message);
    }
}
