/*
 * Marker attribute with no members, allowed once per property or field.
 */
namespace AlleNo.Extensions
{
    using System;

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    internal sealed class fkgmzy : Attribute
    {
    }
}
