using System;

namespace IronXL.Extensions
{
    // ReSharper disable once InheritdocInvalidUsage
    /// <inheritdoc />
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    sealed class MemberMarkerAttribute : Attribute
    {
    }
}
