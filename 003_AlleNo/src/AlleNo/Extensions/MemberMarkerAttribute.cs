/*
 * Declares an empty marker attribute, allowed once per property or field.
 */
using System;

namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    internal sealed class MemberMarkerAttribute : Attribute
    {
    }
}
