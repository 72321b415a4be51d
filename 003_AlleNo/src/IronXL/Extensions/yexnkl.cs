/*
 * Holds eight yexncg values taken by position from a yexnha, and can rebuild a positional yexnji
 * from them. The yexnha constructor reads indices 0, 2, 3, 4, 5, 8, 9 and 12 through yexnif casts.
 * yiifds writes each value back to the same index of a 29-slot array, so a value read from
 * source[9] comes back at entries[9].
 */
namespace IronXL.Extensions {
    using System;

    internal sealed class yexnkl : yexngq {
        private readonly yexncg slot0;
        private readonly yexncg slot3;
        private readonly yexncg slot4;
        private readonly yexncg slot5;
        private readonly yexncg slot2;
        private readonly yexncg slot9;
        private readonly yexncg slot8;
        private readonly yexncg slot12;

        /// <summary>
        /// Stores each value as given, with no null checks; each parameter's name matches the index
        /// that yiifds will place it at.
        /// </summary>
        public yexnkl(yexncg slot0, yexncg slot3, yexncg slot4, yexncg slot5, yexncg slot2, yexncg slot9, yexncg slot8, yexncg slot12) {
            this.slot0 = slot0;
            this.slot3 = slot3;
            this.slot4 = slot4;
            this.slot5 = slot5;
            this.slot2 = slot2;
            this.slot9 = slot9;
            this.slot8 = slot8;
            this.slot12 = slot12;
        }

        /// <summary>
        /// Every index read here must hold a yexnif, or the cast throws InvalidCastException; index
        /// 1 is checked but not stored.
        /// </summary>
        public yexnkl(yexnha source) {
            // Rejects a source whose index-1 entry has a zero bdycdr, before any field is
            // assigned.
            if (((yexnif)source[1]).fkdeef.bdycdr == 0) {
                throw new ArgumentException("ANR valueArgs len is one");
            }
            slot0 = ((yexnif)source[0]).fkdeef;
            slot3 = ((yexnif)source[3]).fkdeef;
            slot4 = ((yexnif)source[4]).fkdeef;
            slot5 = ((yexnif)source[5]).fkdeef;
            slot2 = ((yexnif)source[2]).fkdeef;
            slot9 = ((yexnif)source[9]).fkdeef;
            slot8 = ((yexnif)source[8]).fkdeef;
            slot12 = ((yexnif)source[12]).fkdeef;
        }

        public yexncg lpqwsr {
            get { return slot0; }
        }

        public yexncg lpqwss {
            get { return slot3; }
        }

        public yexncg lpqwst {
            get { return slot4; }
        }

        public yexncg lpqwsu {
            get { return slot5; }
        }

        public yexncg lpqwsv {
            get { return slot2; }
        }

        public yexncg lpqwsw {
            get { return slot9; }
        }

        public yexncg lpqwsx {
            get { return slot8; }
        }

        public yexncg lpqwsy {
            get { return slot12; }
        }

        /// <summary>
        /// Slots not assigned here (6, 7, 10, 11 and 13 to 28) stay null in the array passed to
        /// yexnji.
        /// </summary>
        public override yexngv yiifds() {
            var entries = new yexngq[29];
            // Index 1 is always rebuilt from the constant 1, not from the source's own index-1
            // entry, which the constructor used only for its check.
            entries[1] = new yexnif(1);
            entries[0] = new yexnif(lpqwsr);
            entries[3] = new yexnif(lpqwss);
            entries[4] = new yexnif(lpqwst);
            entries[5] = new yexnif(lpqwsu);
            entries[2] = new yexnif(lpqwsv);
            entries[9] = new yexnif(lpqwsw);
            entries[8] = new yexnif(lpqwsx);
            entries[12] = new yexnif(lpqwsy);
            return new yexnji(entries);
        }
    }
}
