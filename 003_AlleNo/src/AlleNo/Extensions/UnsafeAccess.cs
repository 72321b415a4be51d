/*
 * Provides generic raw-memory helpers, each a single inlined expression. They read, write or copy
 * an unmanaged T through a void pointer, zero an out value, cast an object to a class type, or
 * hand back a ref unchanged. No helper checks a pointer for null, alignment or size, so each
 * pointer passed in must address at least sizeof(T) valid bytes.
 */
namespace AlleNo.Extensions
{
    internal static class UnsafeAccess
    {
        /// <summary>
        /// Reinterprets the bytes at source as a T and returns them by value; ReadValue has an
        /// identical body.
        /// </summary>
        [NonVersionableAttribute]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static unsafe T Read<T>(void* source) where T : unmanaged
        {
            return *(T*)source;
        }

        [NonVersionableAttribute]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static unsafe T ReadValue<T>(void* source) where T : unmanaged
        {
            return *(T*)source;
        }

        /// <summary>
        /// Stores value over the sizeof(T) bytes at destination; WriteValue has an identical body.
        /// </summary>
        [NonVersionableAttribute]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static unsafe void Write<T>(void* destination, T value) where T : unmanaged
        {
            *(T*)destination = value;
        }

        [NonVersionableAttribute]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static unsafe void WriteValue<T>(void* destination, T value) where T : unmanaged
        {
            *(T*)destination = value;
        }

        /// <summary>
        /// Copies the T referenced by source into the memory at destination; the next overload
        /// copies the other way.
        /// </summary>
        [NonVersionableAttribute]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static unsafe void Copy<T>(void* destination, ref T source) where T : unmanaged
        {
            *(T*)destination = source;
        }

        [NonVersionableAttribute]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static unsafe void Copy<T>(ref T destination, void* source) where T : unmanaged
        {
            destination = *(T*)source;
        }

        /// <summary>
        /// Assigns default(T), so the out parameter is zeroed rather than left uninitialised.
        /// </summary>
        [NonVersionableAttribute]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static void SkipInit<T>(out T value)
        {
            value = default(T);
        }

        /// <summary>
        /// An ordinary cast: a null value yields null, and an object that is not a T throws
        /// InvalidCastException.
        /// </summary>
        [NonVersionableAttribute]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static T As<T>(object value) where T : class
        {
            return (T)value;
        }

        /// <summary>
        /// Returns the same reference it receives, so writes through the result change the caller's
        /// variable.
        /// </summary>
        [NonVersionableAttribute]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ref T AsRef<T>([ReadOnlyRefAttribute] ref T source)
        {
            return ref source;
        }
    }
}
