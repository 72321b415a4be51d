/*
 * Immutable pair of a starting code and the byte value it maps to. CodeMapper treats a range as
 * covering codes from StartCode up to, but not including, the next entry's StartCode.
 */
using System;

namespace AlleNo.Extensions {
    internal readonly struct CodeRange {
        private readonly ushort startCode;
        private readonly byte   value;

        public CodeRange(ushort startCode, byte value) {
            this.startCode = startCode;
            this.value = value;
        }

        public ushort StartCode {
            get {
                return startCode;
            }
        }

        public byte Value {
            get {
                return value;
            }
        }

        public override string ToString() {
            return String.Format(maflmp.lhgapx(1026528), StartCode, Value);
        }
    }
}
