/*
 * Empty marker attribute, allowed only on properties, carrying no data.
 */
using System;

namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Property)]
    internal class PropertyMarkerAttribute : Attribute
    {
    }
}
