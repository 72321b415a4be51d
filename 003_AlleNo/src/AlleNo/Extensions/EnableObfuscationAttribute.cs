/*
 * Declares internal sealed attribute types, each tagged with MarkerAttribute, that store one value
 * given to their constructor: a byte array, a byte, a bool or an int. They hold data and have no
 * behaviour. The AttributeUsage settings limit where each may be applied, and each may appear only
 * once per target and is not inherited.
 */
using System;

namespace AlleNo.Extensions
{
    [Marker]
    internal sealed class MarkerAttribute : Attribute
    {
    }

    [Marker]
    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
    internal sealed class ByteDataAttribute : Attribute
    {
        /// <summary>
        /// For the byte constructor this holds a one-element array, so readers see one shape for
        /// both overloads.
        /// </summary>
        public readonly byte[] Data;

        public ByteDataAttribute(byte value) { Data = new[] { value }; }
        /// <summary>
        /// The caller's array is stored by reference, so later changes to it show through Data.
        /// </summary>
        public ByteDataAttribute(byte[] values) { Data = values; }
    }

    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate, AllowMultiple = false, Inherited = false)]
    [Marker]
    internal sealed class ByteValueAttribute : Attribute
    {
        public readonly byte Value;

        public ByteValueAttribute(byte value) { Value = value; }
    }

    [Marker]
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class FlagAttribute : Attribute
    {
        public readonly bool Flag;

        public FlagAttribute(bool flag) { Flag = flag; }
    }

    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    [Marker]
    internal sealed class NumberAttribute : Attribute
    {
        public readonly int Number;

        public NumberAttribute(int number) { Number = number; }
    }
}
