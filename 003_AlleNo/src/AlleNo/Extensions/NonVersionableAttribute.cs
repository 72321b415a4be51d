/*
 * Marker attribute with no members, allowed once per class, struct, constructor or method, and not
 * inherited.
 */
using System;

namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Constructor | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    internal sealed class NonVersionableAttribute : Attribute
    {
    }
}
