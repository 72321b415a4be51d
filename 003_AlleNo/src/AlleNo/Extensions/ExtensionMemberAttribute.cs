/*
 * Declares a marker attribute with no data, allowed at most once per property or field.
 */
using System;
using IronXL.Drawing.Excel;
namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    internal sealed class ExtensionMemberAttribute : Attribute
    {
        /// <summary>
        /// Parameterless, so it is applied as [ExtensionMember].
        /// </summary>
        public ExtensionMemberAttribute()
        {

        }
    }
}
