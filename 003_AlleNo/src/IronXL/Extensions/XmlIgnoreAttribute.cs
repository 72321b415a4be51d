/*
 * Declares a data-free marker attribute, applicable at most once per field or property.
 */
using System;

namespace IronXL.Extensions
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    internal sealed class XmlIgnoreAttribute : Attribute
    {
        public XmlIgnoreAttribute()
        {
        }
    }
}
