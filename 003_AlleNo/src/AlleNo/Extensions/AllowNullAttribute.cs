/*
 * Marker attribute with no members, for properties, fields and parameters; not inherited.
 */
using System;
namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, Inherited = false)]
    internal sealed class AllowNullAttribute : Attribute
    {
    }
}
