/*
 * Marker attribute with no members, usable only on methods; not inherited.
 */
using System;
namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class DoesNotReturnAttribute : Attribute
    {
    }
}
