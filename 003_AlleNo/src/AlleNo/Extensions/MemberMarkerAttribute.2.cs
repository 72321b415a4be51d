/*
 * Declares an internal attribute that carries no data and applies only to properties or fields.
 */
using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// A member can carry this attribute at most once.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    internal sealed class MemberMarkerAttribute : Attribute
    {
        public MemberMarkerAttribute()
        {
        }
    }
}
