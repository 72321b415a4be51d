/*
 * Maps 16-bit codes to byte values from a CharacterMapping, either by dictionary lookup or by
 * walking its ordered Ranges. For ranges it remembers the current range and where the next one
 * starts, so each call either stays in that range or moves forward one step. Codes must therefore
 * come in an order that this walk can follow. As a mutable struct, a copy keeps its own position,
 * and calling Map on a copy does not advance the original.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions {
    internal struct CodeMapper {
        private readonly int                    mappingKind;
        private readonly CodeRange[]       ranges;
        private readonly Dictionary<int, byte> codes;
        private ushort                          currentCode;
        private ushort                          nextStart;
        private CodeRange                 currentRange;
        private int                             rangeIndex;
        private byte                            value;

        public CodeMapper(CharacterMapping mapping) {
            mappingKind = mapping.MappingKind;
            ranges = mapping.Ranges;
            codes = mapping.Codes;
            rangeIndex = maflmq.lhgaqa(1);
            currentCode = (ushort)maflmq.lhgaqa(1);
            if (ranges.Length == 0) {
                currentRange = default(CodeRange);
                nextStart = (ushort)maflmq.lhgaqa(1);
            } else {
                currentRange = ranges[maflmq.lhgaqa(1)];
                nextStart = ranges[maflmq.lhgaqa(0)].StartCode;
            }
            value = (byte)maflmq.lhgaqa(1);
        }

        public byte Value {
            get {
                return value;
            }

            private set {
                this.value = value;
            }
        }

        public void Map(ushort code) {
            // Kind 0 reads Codes and sets Value from it and currentCode to the code. A missing
            // code throws KeyNotFoundException.
            if (mappingKind == 0) {
                Value = codes[code];
                currentCode = code;
                return;
            }
            // Any kind other than 0 and the value returned by maflmq.lhgaqa(6) is rejected.
            if (mappingKind != maflmq.lhgaqa(6)) {
                throw new NotSupportedException();
            }
            // With a current range starting at 32 and the next one at 48, code 40 gets that
            // range's Value without moving.
            if (code >= currentRange.StartCode && code < nextStart) {
                Value = currentRange.Value;
                currentCode = code;
                return;
            }
            // Otherwise step forward once and test the code against the new range. A code before
            // that range, or at or past the following start, throws NotSupportedException;
            // stepping beyond the end of Ranges throws IndexOutOfRangeException.
            rangeIndex += maflmq.lhgaqa(0);
            currentRange = ranges[rangeIndex];
            nextStart = ranges[rangeIndex + maflmq.lhgaqa(0)].StartCode;
            if (code < currentRange.StartCode) {
                throw new NotSupportedException();
            }
            if (code >= nextStart) {
                throw new NotSupportedException();
            }
            Value = currentRange.Value;
            currentCode = code;
        }
    }
}
