/*
 * Defines a sealed, argument-free attribute that tags a field or property, at most once per
 * member.
 */
using System;


namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    sealed class FieldMarkerAttribute : Attribute
    {
        public FieldMarkerAttribute()
        {
        }
    }

}
