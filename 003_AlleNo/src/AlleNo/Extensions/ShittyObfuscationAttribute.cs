/*
 * Declares two attribute types: a member-less marker applied to itself and to its companion, and a
 * module-level attribute carrying one integer.
 */
using System;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    [ShittyObfuscation]
    internal sealed class ShittyObfuscationAttribute : Attribute
    {
        public ShittyObfuscationAttribute()
        {
        }
    }

    /// <summary>
    /// Allowed once per module and not inherited; the constructor only stores its argument in the
    /// read-only Magic32 field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Module,
        AllowMultiple = false,
        Inherited = false)]
    [ShittyObfuscation]
    internal sealed class ShittyTransportProtectionAttribute : Attribute
    {
        /// <summary>
        /// Attribute constructor.
        /// </summary>
        public ShittyTransportProtectionAttribute(int magic32)
        {
            Magic32 = magic32;
        }

        public readonly int Magic32;
    }
}
