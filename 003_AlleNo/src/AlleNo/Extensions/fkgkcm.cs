/*
 * Fills an int array from a byte array, one rectangular block at a time, and offers eleven static
 * variants that share one parameter list. Each variant runs an outer loop over rows and an inner
 * loop across the row's width, writing outputs consecutively into target. After each row it adds
 * targetRowStep and sourceRowStep to the two indices. They differ only in how bytes become ints:
 * some look up grouped entries in the owner's txgujo or txgujn tables, some read one table entry
 * per stride of txgujc, and the rest pass neighbouring bytes straight to swednt or swednu.
 */
namespace AlleNo.Extensions
{
    internal sealed partial class fkgkcm
    {
        /// <summary>
        /// Each source byte selects an entry of txgujo, and consecutive elements of that entry are
        /// copied out. This is the only variant here that reads txgujo rather than txgujn.
        /// </summary>
        private static void swedov(fkgkcm owner, int[] target, int targetIndex, int targetRowStep, int counter, int unused, int width, int rows, byte[] source, int sourceIndex, int sourceRowStep)
        {
            int[][] table = owner.txgujo;
            // The row step is divided by fmodpn(9), the same constant that sets how many outputs
            // one source byte yields below; integer division drops any remainder.
            sourceRowStep /= fkgozg.fmodpn(9);
            while (true)
            {
                // rows is decremented after its old value is saved, and the test uses the saved
                // value, so the row that brings the count down to fmodpn(1) still runs before the
                // loop exits.
                int rowsLeft = rows;
                rows = rowsLeft - fkgozg.fmodpn(0);
                if (rowsLeft <= fkgozg.fmodpn(1))
                {
                    break;
                }
                // This starting value is never read, because column is reset at the start of every
                // group and again in the tail.
                int column = fkgozg.fmodpn(1);
                int remaining = width;
                // Full groups: while at least fmodpn(9) outputs are left in the row, one byte is
                // read and fmodpn(9) values are copied from its table entry.
                while (remaining >= fkgozg.fmodpn(9))
                {
                    int at = sourceIndex;
                    sourceIndex = at + fkgozg.fmodpn(0);
                    // The byte value, 0 to 255, is the table index, so table needs a row for every
                    // byte value that can occur.
                    int[] entry = table[source[at]];
                    column = fkgozg.fmodpn(1);
                    for (int bit = fkgozg.fmodpn(1); bit < fkgozg.fmodpn(9); bit += fkgozg.fmodpn(0))
                    {
                        int to = targetIndex;
                        targetIndex = to + fkgozg.fmodpn(0);
                        int from = column;
                        column = from + fkgozg.fmodpn(0);
                        target[to] = entry[from];
                    }
                    remaining -= fkgozg.fmodpn(9);
                }
                // Tail: what is left is below fmodpn(9). One more byte is always consumed here,
                // but values are copied only when remaining is also at most fmodpn(20); otherwise
                // the byte is skipped and nothing is written for the tail.
                if (remaining > fkgozg.fmodpn(1))
                {
                    int at = sourceIndex;
                    sourceIndex = at + fkgozg.fmodpn(0);
                    int[] entry = table[source[at]];
                    if (remaining <= fkgozg.fmodpn(20))
                    {
                        column = fkgozg.fmodpn(1);
                        for (int copied = fkgozg.fmodpn(1); copied < remaining; copied += fkgozg.fmodpn(0))
                        {
                            int to = targetIndex;
                            targetIndex = to + fkgozg.fmodpn(0);
                            int from = column;
                            column = from + fkgozg.fmodpn(0);
                            target[to] = entry[from];
                        }
                    }
                }
                // Both row steps are added on top of the advance already made while the row was
                // written, so they cover only the gap between rows.
                targetIndex += targetRowStep;
                sourceIndex += sourceRowStep;
            }
        }

        /// <summary>
        /// Writes one output per source byte: element fmodpn(1) of the txgujn entry that the byte
        /// selects. Reads are spaced txgujc bytes apart.
        /// </summary>
        private static void swedow(fkgkcm owner, int[] target, int targetIndex, int targetRowStep, int counter, int unused, int width, int rows, byte[] source, int sourceIndex, int sourceRowStep)
        {
            int step = owner.txgujc;
            int[][] table = owner.txgujn;
            while (true)
            {
                int rowsLeft = rows;
                rows = rowsLeft - fkgozg.fmodpn(0);
                if (rowsLeft <= fkgozg.fmodpn(1))
                {
                    break;
                }
                // The counter parameter is reused as the per-row countdown, so the value the
                // caller passed in is overwritten before it is read.
                counter = width;
                while (true)
                {
                    int left = counter;
                    counter = left - fkgozg.fmodpn(0);
                    if (left <= fkgozg.fmodpn(1))
                    {
                        break;
                    }
                    target[targetIndex] = table[source[sourceIndex]][fkgozg.fmodpn(1)];
                    targetIndex += fkgozg.fmodpn(0);
                    // Advancing by step skips the bytes between reads. sourceRowStep is then added
                    // unscaled after the row.
                    sourceIndex += step;
                }
                targetIndex += targetRowStep;
                sourceIndex += sourceRowStep;
            }
        }

        /// <summary>
        /// Same walk as swedow, but each table value is passed to swednv together with a second
        /// input taken from the next byte.
        /// </summary>
        private static void swedox(fkgkcm owner, int[] target, int targetIndex, int targetRowStep, int counter, int unused, int width, int rows, byte[] source, int sourceIndex, int sourceRowStep)
        {
            int step = owner.txgujc;
            int[][] table = owner.txgujn;
            while (true)
            {
                int rowsLeft = rows;
                rows = rowsLeft - fkgozg.fmodpn(0);
                if (rowsLeft <= fkgozg.fmodpn(1))
                {
                    break;
                }
                counter = width;
                while (true)
                {
                    int left = counter;
                    counter = left - fkgozg.fmodpn(0);
                    if (left <= fkgozg.fmodpn(1))
                    {
                        break;
                    }
                    // The byte at sourceIndex + fmodpn(0) is masked with fmodpn(350) before the
                    // call. That byte must lie inside source even on the last read of the last
                    // row.
                    target[targetIndex] = swednv(table[source[sourceIndex]][fkgozg.fmodpn(1)], source[sourceIndex + fkgozg.fmodpn(0)] & fkgozg.fmodpn(350));
                    targetIndex += fkgozg.fmodpn(0);
                    sourceIndex += step;
                }
                targetIndex += targetRowStep;
                sourceIndex += sourceRowStep;
            }
        }

        /// <summary>
        /// Reads the source as short samples instead of single bytes. Masked, shifted sample values
        /// select the txgujn entry.
        /// </summary>
        private static void swedoy(fkgkcm owner, int[] target, int targetIndex, int targetRowStep, int counter, int unused, int width, int rows, byte[] source, int sourceIndex, int sourceRowStep)
        {
            int step = owner.txgujc;
            int[][] table = owner.txgujn;
            while (true)
            {
                int rowsLeft = rows;
                rows = rowsLeft - fkgozg.fmodpn(0);
                if (rowsLeft <= fkgozg.fmodpn(1))
                {
                    break;
                }
                // fkgkbs.auwpzp is called once per row on every byte from sourceIndex to the end
                // of source, so its cost grows with the data left, not with the row width. Sample
                // indices count from the start of this row's array.
                short[] samples = fkgkbs.auwpzp(source, sourceIndex, source.Length - sourceIndex);
                int sample = fkgozg.fmodpn(1);
                counter = width;
                while (true)
                {
                    int left = counter;
                    counter = left - fkgozg.fmodpn(0);
                    if (left <= fkgozg.fmodpn(1))
                    {
                        break;
                    }
                    // Each sample is ANDed with fmodpn(2260) and shifted right by fmodpn(9). The
                    // result must be a valid index into txgujn.
                    target[targetIndex] = table[(samples[sample] & fkgozg.fmodpn(2260)) >> fkgozg.fmodpn(9)][fkgozg.fmodpn(1)];
                    targetIndex += fkgozg.fmodpn(0);
                    // sourceIndex moves fmodpn(5) bytes for every sample step. This keeps the byte
                    // position in line with the sample index, so the next row's array starts at
                    // the right place.
                    sourceIndex += fkgozg.fmodpn(5) * step;
                    sample += step;
                }
                targetIndex += targetRowStep;
                sourceIndex += sourceRowStep;
            }
        }

        /// <summary>
        /// Has the same grouped layout as swedov but reads txgujn. It indexes the entry directly
        /// with the loop variable instead of a separate column counter.
        /// </summary>
        private static void swedoz(fkgkcm owner, int[] target, int targetIndex, int targetRowStep, int counter, int unused, int width, int rows, byte[] source, int sourceIndex, int sourceRowStep)
        {
            int[][] table = owner.txgujn;
            // As in swedov, the row step is divided by the group size. A remainder from the
            // division is lost.
            sourceRowStep /= fkgozg.fmodpn(9);
            while (true)
            {
                int rowsLeft = rows;
                rows = rowsLeft - fkgozg.fmodpn(0);
                if (rowsLeft <= fkgozg.fmodpn(1))
                {
                    break;
                }
                int remaining = width;
                while (remaining >= fkgozg.fmodpn(9))
                {
                    int[] entry = table[source[sourceIndex]];
                    sourceIndex += fkgozg.fmodpn(0);
                    for (int bit = fkgozg.fmodpn(1); bit < fkgozg.fmodpn(9); bit += fkgozg.fmodpn(0))
                    {
                        target[targetIndex] = entry[bit];
                        targetIndex += fkgozg.fmodpn(0);
                    }
                    remaining -= fkgozg.fmodpn(9);
                }
                // One byte is consumed whenever any outputs are left after the full groups. They
                // are written only if at most fmodpn(20) are left.
                if (remaining > fkgozg.fmodpn(1))
                {
                    int[] entry = table[source[sourceIndex]];
                    sourceIndex += fkgozg.fmodpn(0);
                    if (remaining <= fkgozg.fmodpn(20))
                    {
                        for (int bit = fkgozg.fmodpn(1); bit < remaining; bit += fkgozg.fmodpn(0))
                        {
                            target[targetIndex] = entry[bit];
                            targetIndex += fkgozg.fmodpn(0);
                        }
                    }
                }
                targetIndex += targetRowStep;
                sourceIndex += sourceRowStep;
            }
        }

        /// <summary>
        /// Grouped lookup like swedoz, but each source byte yields fmodpn(7) outputs. The row step
        /// is divided by that same constant.
        /// </summary>
        private static void swedpa(fkgkcm owner, int[] target, int targetIndex, int targetRowStep, int counter, int unused, int width, int rows, byte[] source, int sourceIndex, int sourceRowStep)
        {
            int[][] table = owner.txgujn;
            sourceRowStep /= fkgozg.fmodpn(7);
            while (true)
            {
                int rowsLeft = rows;
                rows = rowsLeft - fkgozg.fmodpn(0);
                if (rowsLeft <= fkgozg.fmodpn(1))
                {
                    break;
                }
                int remaining = width;
                while (remaining >= fkgozg.fmodpn(7))
                {
                    int[] entry = table[source[sourceIndex]];
                    sourceIndex += fkgozg.fmodpn(0);
                    for (int part = fkgozg.fmodpn(1); part < fkgozg.fmodpn(7); part += fkgozg.fmodpn(0))
                    {
                        target[targetIndex] = entry[part];
                        targetIndex += fkgozg.fmodpn(0);
                    }
                    remaining -= fkgozg.fmodpn(7);
                }
                // The tail consumes one byte and copies remaining elements only when remaining is
                // at most fmodpn(6); larger leftovers write nothing.
                if (remaining > fkgozg.fmodpn(1))
                {
                    int[] entry = table[source[sourceIndex]];
                    sourceIndex += fkgozg.fmodpn(0);
                    if (remaining <= fkgozg.fmodpn(6))
                    {
                        for (int part = fkgozg.fmodpn(1); part < remaining; part += fkgozg.fmodpn(0))
                        {
                            target[targetIndex] = entry[part];
                            targetIndex += fkgozg.fmodpn(0);
                        }
                    }
                }
                targetIndex += targetRowStep;
                sourceIndex += sourceRowStep;
            }
        }

        /// <summary>
        /// Grouped lookup with fmodpn(5) outputs per source byte.
        /// </summary>
        private static void swedpb(fkgkcm owner, int[] target, int targetIndex, int targetRowStep, int counter, int unused, int width, int rows, byte[] source, int sourceIndex, int sourceRowStep)
        {
            int[][] table = owner.txgujn;
            sourceRowStep /= fkgozg.fmodpn(5);
            while (true)
            {
                int rowsLeft = rows;
                rows = rowsLeft - fkgozg.fmodpn(0);
                if (rowsLeft <= fkgozg.fmodpn(1))
                {
                    break;
                }
                int remaining = width;
                while (remaining >= fkgozg.fmodpn(5))
                {
                    int[] entry = table[source[sourceIndex]];
                    sourceIndex += fkgozg.fmodpn(0);
                    for (int part = fkgozg.fmodpn(1); part < fkgozg.fmodpn(5); part += fkgozg.fmodpn(0))
                    {
                        target[targetIndex] = entry[part];
                        targetIndex += fkgozg.fmodpn(0);
                    }
                    remaining -= fkgozg.fmodpn(5);
                }
                // The tail differs from the other grouped variants: any non-zero leftover reads
                // one byte and writes exactly one value, element fmodpn(1). It does this however
                // many outputs were still owed, so the target row can end short.
                if (remaining != 0)
                {
                    int[] entry = table[source[sourceIndex]];
                    sourceIndex += fkgozg.fmodpn(0);
                    target[targetIndex] = entry[fkgozg.fmodpn(1)];
                    targetIndex += fkgozg.fmodpn(0);
                }
                targetIndex += targetRowStep;
                sourceIndex += sourceRowStep;
            }
        }

        /// <summary>
        /// Needs no table. Each output is built by swednt from three bytes found at offsets 0,
        /// fmodpn(0) and fmodpn(5) from sourceIndex.
        /// </summary>
        private static void swedpc(fkgkcm owner, int[] target, int targetIndex, int targetRowStep, int counter, int unused, int width, int rows, byte[] source, int sourceIndex, int sourceRowStep)
        {
            int step = owner.txgujc;
            // Unlike the grouped variants, the row step is multiplied by the per-output stride. A
            // caller therefore gives it in outputs, and it becomes bytes here.
            sourceRowStep *= step;
            while (true)
            {
                int rowsLeft = rows;
                rows = rowsLeft - fkgozg.fmodpn(0);
                if (rowsLeft <= fkgozg.fmodpn(1))
                {
                    break;
                }
                int remaining = width;
                // The full-group loop and the tail loop do the same per-output work. Splitting
                // them only sets which tail sizes are written: past the last full group, outputs
                // appear only when remaining is at most fmodpn(20).
                while (remaining >= fkgozg.fmodpn(9))
                {
                    for (int pixel = fkgozg.fmodpn(1); pixel < fkgozg.fmodpn(9); pixel += fkgozg.fmodpn(0))
                    {
                        target[targetIndex] = swednt(source[sourceIndex], source[sourceIndex + fkgozg.fmodpn(0)], source[sourceIndex + fkgozg.fmodpn(5)]);
                        targetIndex += fkgozg.fmodpn(0);
                        sourceIndex += step;
                    }
                    remaining -= fkgozg.fmodpn(9);
                }
                if (remaining > fkgozg.fmodpn(1) && remaining <= fkgozg.fmodpn(20))
                {
                    // Counts down from remaining. The last read reaches sourceIndex + fmodpn(5) at
                    // the final position, and that index must stay inside source.
                    for (int left = remaining; left > fkgozg.fmodpn(1); left -= fkgozg.fmodpn(0))
                    {
                        target[targetIndex] = swednt(source[sourceIndex], source[sourceIndex + fkgozg.fmodpn(0)], source[sourceIndex + fkgozg.fmodpn(5)]);
                        targetIndex += fkgozg.fmodpn(0);
                        sourceIndex += step;
                    }
                }
                targetIndex += targetRowStep;
                sourceIndex += sourceRowStep;
            }
        }

        /// <summary>
        /// Same walk as swedpc, but swednu takes a fourth byte at offset fmodpn(6). That widens the
        /// span each read must keep inside source.
        /// </summary>
        private static void swedpd(fkgkcm owner, int[] target, int targetIndex, int targetRowStep, int counter, int unused, int width, int rows, byte[] source, int sourceIndex, int sourceRowStep)
        {
            int step = owner.txgujc;
            sourceRowStep *= step;
            while (true)
            {
                int rowsLeft = rows;
                rows = rowsLeft - fkgozg.fmodpn(0);
                if (rowsLeft <= fkgozg.fmodpn(1))
                {
                    break;
                }
                int remaining = width;
                while (remaining >= fkgozg.fmodpn(9))
                {
                    for (int pixel = fkgozg.fmodpn(1); pixel < fkgozg.fmodpn(9); pixel += fkgozg.fmodpn(0))
                    {
                        target[targetIndex] = swednu(source[sourceIndex], source[sourceIndex + fkgozg.fmodpn(0)], source[sourceIndex + fkgozg.fmodpn(5)], source[sourceIndex + fkgozg.fmodpn(6)]);
                        targetIndex += fkgozg.fmodpn(0);
                        sourceIndex += step;
                    }
                    remaining -= fkgozg.fmodpn(9);
                }
                if (remaining > fkgozg.fmodpn(1) && remaining <= fkgozg.fmodpn(20))
                {
                    for (int left = remaining; left > fkgozg.fmodpn(1); left -= fkgozg.fmodpn(0))
                    {
                        target[targetIndex] = swednu(source[sourceIndex], source[sourceIndex + fkgozg.fmodpn(0)], source[sourceIndex + fkgozg.fmodpn(5)], source[sourceIndex + fkgozg.fmodpn(6)]);
                        targetIndex += fkgozg.fmodpn(0);
                        sourceIndex += step;
                    }
                }
                targetIndex += targetRowStep;
                sourceIndex += sourceRowStep;
            }
        }

        /// <summary>
        /// Has the same four-byte layout as swedpd, with no grouping or tail limit. The first three
        /// bytes are scaled by the fourth before swednu is called.
        /// </summary>
        private static void swedpe(fkgkcm owner, int[] target, int targetIndex, int targetRowStep, int counter, int unused, int width, int rows, byte[] source, int sourceIndex, int sourceRowStep)
        {
            int step = owner.txgujc;
            // The row step is multiplied by the stride here, as in swedpc and swedpd.
            sourceRowStep *= step;
            while (true)
            {
                int rowsLeft = rows;
                rows = rowsLeft - fkgozg.fmodpn(0);
                if (rowsLeft <= fkgozg.fmodpn(1))
                {
                    break;
                }
                // The counter parameter is overwritten with the width at the start of each row, so
                // the caller's value has no effect.
                counter = width;
                while (true)
                {
                    int left = counter;
                    counter = left - fkgozg.fmodpn(0);
                    if (left <= fkgozg.fmodpn(1))
                    {
                        break;
                    }
                    int alpha = source[sourceIndex + fkgozg.fmodpn(6)];
                    // Each of the first three bytes is multiplied by the byte at offset fmodpn(6),
                    // then fmodpn(417) is added and the total is integer-divided by fmodpn(350).
                    // The other two channels below use the same formula.
                    int first = (source[sourceIndex] * alpha + fkgozg.fmodpn(417)) / fkgozg.fmodpn(350);
                    int second = (source[sourceIndex + fkgozg.fmodpn(0)] * alpha + fkgozg.fmodpn(417)) / fkgozg.fmodpn(350);
                    int third = (source[sourceIndex + fkgozg.fmodpn(5)] * alpha + fkgozg.fmodpn(417)) / fkgozg.fmodpn(350);
                    // The unscaled fourth byte is passed as the last argument, together with the
                    // three scaled values.
                    target[targetIndex] = swednu(first, second, third, alpha);
                    targetIndex += fkgozg.fmodpn(0);
                    sourceIndex += step;
                }
                targetIndex += targetRowStep;
                sourceIndex += sourceRowStep;
            }
        }
    }
}
