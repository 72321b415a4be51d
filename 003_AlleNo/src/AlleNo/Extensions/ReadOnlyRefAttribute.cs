/*
 * Marker attribute with no members; UnsafeAccess.AsRef places it on its ref parameter.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class ReadOnlyRefAttribute : Attribute
    {
    }
}
