/*
 * Marker attribute with no members, for properties, return values, fields and parameters.
 */
using System;
namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.ReturnValue | AttributeTargets.Field | AttributeTargets.Parameter, Inherited = false)]
    internal sealed class MaybeNullAttribute : Attribute
    {
    }
}
