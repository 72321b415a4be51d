/*
 * An identifier type whose public constructor ignores its text and whose Value, QualifiedValue and
 * ToString all return null. Both serialization paths throw PlatformNotSupportedException.
 */
using System;
using System.Runtime.Serialization;

namespace AlleNo.Extensions
{
    internal sealed class UniversallyUniqueIdentifier : ISerializable
    {
        UniversallyUniqueIdentifier() { }

        public UniversallyUniqueIdentifier(string text)
        {
        }

        #region Serialization

        /// <summary>
        /// Serializing or deserializing an instance fails at runtime instead of producing or
        /// reading data.
        /// </summary>
        UniversallyUniqueIdentifier(SerializationInfo info, StreamingContext context) { throw new PlatformNotSupportedException(); }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context) { throw new PlatformNotSupportedException(); }

        #endregion

        public string Value { get { return null; } }

        public string QualifiedValue {
            get {
                return null;
            }
        }

        public override string ToString() {
            return null;
        }
    }
}
