/*
 * Defines a marker attribute with no data, for methods, properties, fields, parameters and return
 * values.
 */
using System;

namespace IronXL.Extensions
{
    /// <summary>
    /// AllowMultiple lets a single target carry this mark more than once.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Method
            | AttributeTargets.Property
            | AttributeTargets.Field
            | AttributeTargets.Parameter
            | AttributeTargets.ReturnValue,
        AllowMultiple = true
    )]
    internal sealed class ExtensibilityAttribute : Attribute
    {
        public ExtensibilityAttribute() { }
    }
}
