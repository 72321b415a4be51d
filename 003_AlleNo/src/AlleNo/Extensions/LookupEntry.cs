/*
 * Immutable pair of a 16-bit key and a byte value.
 */
#nullable enable
namespace AlleNo.Extensions
{
    internal readonly struct LookupEntry
    {
        private readonly ushort key;
        private readonly byte value;

        public LookupEntry(ushort key, byte value)
        {
            this.key = key;
            this.value = value;
        }
        public ushort Key => this.key;
        public byte Value => this.value;

        /// <summary>
        /// Key 10 with value 3 prints "[0x0A: 3]"; keys above 0xFF print more hex digits.
        /// </summary>
        public override string ToString()
            => $"[0x{Key.ToString("X2")}: {Value}]";
    }
}
