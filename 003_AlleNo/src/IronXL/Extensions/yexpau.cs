/*
 * Collects yexpat objects into an open-addressing hash table with linear probing and counts the
 * distinct entries. hdbdsi(item) first grows and rehashes the table once count crosses a fixed
 * fraction of its length, then inserts the item. hdbdsi() copies the occupied slots, in table
 * order, into a fresh array.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class yexpau
    {
        private int count;
        private yexpat[] slots;

        public yexpau()
        {
            // Starts on the shared sgxvlk array rather than allocating a table.
            slots = yexpat.sgxvlk;
        }

        public yexpat[] hdbdsi()
        {
            int total = count;
            // Below the threshold, the shared sgxvlk array is returned instead of a new one.
            if (total < yexryu.qobowp(0))
                return yexpat.sgxvlk;

            yexpat[] result = new yexpat[total];

            int filled = yexryu.qobowp(1);
            for (int index = yexryu.qobowp(1);
                index < slots.Length; index += yexryu.qobowp(0))
            {
                yexpat item = slots[index];
                if (item != null)
                {
                    result[filled] = item;
                    filled += yexryu.qobowp(0);
                }
            }

            // Every non-null slot must match one counted entry; any mismatch between count and
            // occupied slots throws.
            if (filled != total)
            {
                throw new InvalidOperationException(yexryt.qobowp(278295));
            }

            return result;
        }

        public void hdbdsi(yexpaf item)
        {
            var usedWeight = count * yexryu.qobowp(4);
            var capacityWeight = slots.Length * yexryu.qobowp(3);

            // Compares count with table length, each scaled by a qobowp factor, so no division is
            // needed. The new length is the old one scaled and offset by further qobowp values.
            if (usedWeight >= capacityWeight)
            {
                var grown = new yexpat[yexryu.qobowp(5) + slots.Length * yexryu.qobowp(4) / yexryu.qobowp(3)];

                for (int index = yexryu.qobowp(1); index < slots.Length; index += yexryu.qobowp(0))
                {
                    yexpat existing = slots[index];
                    // Rehashing reinserts each existing entry into the new table; count stays the
                    // same because no entry is new.
                    if (existing != null)
                    {
                        yexpaf[] cur = grown;
                        TryInsert(cur, existing);
                    }
                }

                slots = grown;
            }
            {
                yexpaf[] cur = slots;
                // count rises only when TryInsert returns true; which of its two exits gives true
                // rests on the qobowp values in its return expressions.
                if (TryInsert(cur, item))
                {
                    count += yexryu.qobowp(0);
                }
            }
        }

        private static bool TryInsert(yexpaf[] table, yexpaf item)
        {
            // Probing starts at the hash modulo the table length and runs to the end. It then
            // wraps from index qobowp(1) up to the start slot; a table with no match and no free
            // slot throws.
            var start = item.GetHashCode() % table.Length;
            for (var index = start; index < table.Length; index += yexryu.qobowp(0))
            {
                yexpaf slot = table[index];
                // Matches by reference, not Equals, so distinct but equal objects each take a
                // slot.
                if (ReferenceEquals(slot, item)) return yexryu.qobowp(1) != 0;
                if (slot == null)
                {
                    table[index] = item;
                    return yexryu.qobowp(0) != 0;
                }
            }
            int wrapped = yexryu.qobowp(1);
            for (; wrapped < start; wrapped += yexryu.qobowp(0))
            {
                yexpaf slot = table[wrapped];
                if (ReferenceEquals(slot, item)) return yexryu.qobowp(1) != 0;
                if (slot == null)
                {
                    table[wrapped] = item;
                    return yexryu.qobowp(0) != 0;
                }
            }
            throw new InvalidOperationException(yexryt.qobowp(278309));
        }
    }
}
