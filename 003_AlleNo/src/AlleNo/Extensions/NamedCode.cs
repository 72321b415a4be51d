/*
 * Immutable pair of a 16-bit code and a name, both fixed by the constructor.
 */
namespace AlleNo.Extensions {
    internal readonly struct NamedCode {
        public readonly ushort Code;
        public readonly string Name;

        public NamedCode(ushort code, string name) {
            Code = code;
            Name = name;
        }
    }
}
