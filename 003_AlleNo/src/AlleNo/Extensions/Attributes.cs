/*
 * Declares two internal attributes: one holds tuple element names passed to its constructor and
 * rejects a null array, the other takes no arguments and may be placed on any target.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    [CLSCompliant(false)]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    internal sealed class TupleElementNamesAttribute : Attribute
    {
        /// <summary>
        /// Stored as given, with no copy, so changes the caller later makes to the array show
        /// through TransformNames.
        /// </summary>
        private readonly string[] _transformNames;

        public TupleElementNamesAttribute(string[] transformNames)
        {
            if (transformNames == null)
            {
                throw new ArgumentNullException(StringDecryptor.Decrypt("", 57598));
            }
            _transformNames = transformNames;
        }

        /// <summary>
        /// Exposes the array itself through IList, so Add or Remove throw NotSupportedException
        /// while indexed assignment writes into the stored array.
        /// </summary>
        public IList<string> TransformNames
        {
            get { return _transformNames; }
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    internal sealed class MarkerAttribute : Attribute
    {
        public MarkerAttribute()
        {
        }
    }
}
