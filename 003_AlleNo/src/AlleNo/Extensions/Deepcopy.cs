using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Utility to copy any object by value rather than reference, effectively creating a deep copy.
    /// </summary>
    internal static class DeepCopy
    {
        /// <summary>
        /// Does a deep copy of an object of type `T`.
        /// </summary>
        /// <param name="source">The object to make a deep copy of.</param>
        public static T Copy<T>(T source)
        {
            if (source == null) throw new ArgumentNullException(nameof(source));

            return (T)DCopy(source);
        }

        /// <summary>
        /// Recursive worker; null yields null, so null array elements and fields stay null in the
        /// copy.
        /// </summary>
        private static object DCopy(object it)
        {
            if (it == null) return null;
            Type type = it.GetType();

            // Strings, primitives and enums are immutable here, so the same instance is shared.
            if (type.IsPrimitive || type.IsEnum || type == typeof(string)) return it;

            if (type.IsArray)
            {
                Type elem = type.GetElementType();
                Array arr = it as Array;
                // Elements are copied one by one through recursion, so nested arrays and objects
                // are deep-copied too.
                Array copy = Array.CreateInstance(elem, arr.Length);
                for (int index = 0; index < arr.Length; index++)
                    copy.SetValue(DCopy(arr.GetValue(index)), index);

                return copy;
            }

            if (type.IsClass || type.IsValueType)
            {
                // The copy is built with a parameterless constructor, so the type must have one.
                object result = Activator.CreateInstance(it.GetType());
                // All instance fields are read, walking from this type up through its base types.
                for (Type t = type; t != null; t = t.BaseType)
                {
                FieldInfo[] fields = t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                for (int n = 0; n < fields.Length; n++)
                {
                    FieldInfo field = fields[n];
                    object val = field.GetValue(it);
                    if (val != null)
                        field.SetValue(result, DCopy(val));
                }
                }

                return result;
            }

            return it;
        }
    }
}
