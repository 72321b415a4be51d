/*
 * Holds a settings record of eight property-backed integers, a block of internal integer fields
 * with one boolean, and a ShortTable reference. CreateArray builds arrays of fresh zeroed entries,
 * and CopyFrom overwrites every field of one entry with another's, leaving both pointing at the
 * same table.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class SettingsEntry
    {
        private int value0;

        private int value1;

        private int value2;

        private int value3;

        private int value4;

        private int value5;

        private int value6;

        private int value7;

        internal int aux0;

        internal int aux1;

        internal int aux2;

        internal int aux3;

        internal int aux4;

        internal bool flag;

        internal int aux5;

        internal int aux6;

        internal int aux7;

        internal int aux8;

        internal int aux9;

        internal int aux10;

        /// <summary>
        /// Left null by the constructor; only CopyFrom or a direct assignment sets it.
        /// </summary>
        internal ShortTable table;

        internal SettingsEntry()
        {
        }

        /// <summary>
        /// Copies each field one by one; other must be non-null, since reading other.value0 would
        /// otherwise throw NullReferenceException.
        /// </summary>
        internal void CopyFrom(SettingsEntry other)
        {
            value0 = other.value0;
            value1 = other.value1;
            value2 = other.value2;
            value3 = other.value3;
            value4 = other.value4;
            value5 = other.value5;
            value6 = other.value6;
            value7 = other.value7;
            aux0 = other.aux0;
            aux1 = other.aux1;
            aux2 = other.aux2;
            aux3 = other.aux3;
            aux4 = other.aux4;
            flag = other.flag;
            aux5 = other.aux5;
            aux6 = other.aux6;
            aux7 = other.aux7;
            aux8 = other.aux8;
            aux9 = other.aux9;
            aux10 = other.aux10;
            // Only the reference is copied, so both entries then share one ShortTable and a change
            // to its values or Enabled shows through either entry.
            table = other.table;
        }

        public int Value0
        {
            get
            {
                return value0;
            }
            set
            {
                value0 = value;
            }
        }

        public int Value1
        {
            get
            {
                return value1;
            }
            set
            {
                value1 = value;
            }
        }

        public int Value2
        {
            get
            {
                return value2;
            }
            set
            {
                value2 = value;
            }
        }

        public int Value3
        {
            get
            {
                return value3;
            }
            set
            {
                value3 = value;
            }
        }

        public int Value4
        {
            get
            {
                return value4;
            }
            set
            {
                value4 = value;
            }
        }

        public int Value5
        {
            get
            {
                return value5;
            }
            set
            {
                value5 = value;
            }
        }

        public int Value6
        {
            get
            {
                return value6;
            }
            set
            {
                value6 = value;
            }
        }

        public int Value7
        {
            get
            {
                return value7;
            }
            set
            {
                value7 = value;
            }
        }

        /// <summary>
        /// Unlike Value0 to Value7, aux3 has only a public getter; code in the same assembly writes
        /// it through the internal field.
        /// </summary>
        public int Aux3 => aux3;

        internal static SettingsEntry[] CreateArray(int count)
        {
            // A negative count is rejected before allocation, so the caller gets
            // ArgumentOutOfRangeException rather than the array allocation's own overflow error.
            if (count < 0)
            {
                throw new ArgumentOutOfRangeException(maflmp.lhgapx(227143));
            }
            SettingsEntry[] array = new SettingsEntry[count];
            // Each slot gets its own new entry instead of staying null; for count 3 the result
            // holds three distinct entries with all integers zero, flag false and table null.
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = new SettingsEntry();
            }
            return array;
        }
    }
}
