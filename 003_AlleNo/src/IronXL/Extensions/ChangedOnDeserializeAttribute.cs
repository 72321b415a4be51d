/*
 * Defines a marker attribute with no data, for properties, fields and parameters; overriding
 * members do not inherit it.
 */
using System;

namespace IronXL.Extensions
{
    [AttributeUsage(
        AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter,
        Inherited = false
    )]
    internal sealed class ChangedOnDeserializeAttribute : Attribute
    {
        public ChangedOnDeserializeAttribute() { }
    }
}
