/*
 * Defines a marker attribute with no data, for tagging properties, fields, parameters and return
 * values.
 */
using System;

namespace IronXL.Extensions
{
    /// <summary>
    /// Inherited = false means overriding members do not pick up the mark.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Property
            | AttributeTargets.Field
            | AttributeTargets.Parameter
            | AttributeTargets.ReturnValue,
        Inherited = false
    )]
    internal sealed class AtomicCollectionAttribute : Attribute
    {
        public AtomicCollectionAttribute() { }
    }
}
