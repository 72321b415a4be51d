/*
 * Immutable pairing of a 16-bit key with a name, exposed as public readonly fields.
 */
#nullable enable

namespace AlleNo.Extensions
{
    internal readonly struct PropertyLookupPair
    {
        public readonly ushort Key;
        public readonly string Name;
        public PropertyLookupPair(ushort key, string name)
        {
            this.Key = key;
            this.Name = name;
        }
    }
}
