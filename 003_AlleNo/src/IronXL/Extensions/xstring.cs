/*
 * Maps name strings to shared InternedName objects, so that equal text always comes back as the
 * same object and can be compared by reference. Each InternedNameTable first consults a static
 * predefinedTable shared by every instance, and only falls back to its own NameHashTable when the
 * name is not there. The static constructor fills the predefinedNames array, which GetPredefined
 * indexes by yexoam kind. NameHashTable is a chained hash table: the stored hash masked with mask
 * picks a bucket, new entries are prepended, and the table rehashes into a bigger array once it
 * holds more entries than mask.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed partial class InternedNameTable
    {
        /// <summary>
        /// Filled once by the static constructor, indexed by casting a yexoam value to int in
        /// GetPredefined.
        /// </summary>
        private static readonly InternedName[] predefinedNames;
        /// <summary>
        /// Shared by all instances and searched before the per-instance table, so a predefined name
        /// is never duplicated into table.
        /// </summary>
        private static readonly NameHashTable predefinedTable;
        /// <summary>
        /// Holds only names that are not predefined; each InternedNameTable gets its own, so
        /// non-predefined names are shared only within one instance.
        /// </summary>
        private readonly NameHashTable table = new NameHashTable();

        /// <summary>
        /// Returns the existing object when the text is already known, otherwise creates and stores
        /// one, so repeated calls with equal strings yield the same reference.
        /// </summary>
        internal InternedName Add(string name)
        {
            // A null name throws the exception returned by yexnzx.ubsosf() before any hashing,
            // which would otherwise read name.Length.
            if (name == null)
            {
                throw yexnzx.ubsosf();
            }
            // A predefined hit is returned directly and never reaches the instance table.
            InternedName result = predefinedTable.Get(name);
            if (result == null)
            {
                result = table.Add(name);
            }
            return result;
        }

        /// <summary>
        /// Looks up text given as a string plus a length, hashing and comparing only up to length.
        /// Unlike Add(string) there is no null check here.
        /// </summary>
        internal InternedName Add(string key, int length)
        {
            // A predefined match found this way is the same object Add(string) returns for that
            // text, because both hash overloads compute identical values for the same characters.
            InternedName result = predefinedTable.Get(key, length);
            if (result == null)
            {
                result = table.Add(key, length);
            }
            return result;
        }

        /// <summary>
        /// Lookup only: unlike Add, a missing name is not inserted, and the method returns null
        /// when neither table has it.
        /// </summary>
        internal InternedName Get(string name)
        {
            if (name == null)
            {
                throw yexnzx.ubsosf();
            }
            // Null from the predefined table just means "not predefined"; the instance table gives
            // the final answer, which may also be null.
            InternedName result = predefinedTable.Get(name);
            if (result == null)
            {
                result = table.Get(name);
            }
            return result;
        }

        /// <summary>
        /// An unknown kind outside the array bounds throws IndexOutOfRangeException; a slot the
        /// static constructor did not assign holds null.
        /// </summary>
        internal static InternedName GetPredefined(yexoam kind)
        {
            return predefinedNames[(int)kind];
        }

        static InternedNameTable()
        {
            // The array size and each slot index come from yexryu.qobowp, and each text comes from
            // yexryt.qobowp; since every statement writes its own index, the order of the
            // assignments does not change the result.
            InternedName[] names = new InternedName[yexryu.qobowp(478)];
            names[yexryu.qobowp(1)] = new InternedName(yexryt.qobowp(250314));
            names[yexryu.qobowp(0)] = new InternedName(yexryt.qobowp(250304));
            names[yexryu.qobowp(3)] = new InternedName(yexryt.qobowp(250331));
            names[yexryu.qobowp(4)] = new InternedName(yexryt.qobowp(250320));
            names[yexryu.qobowp(5)] = new InternedName(yexryt.qobowp(250322));
            names[yexryu.qobowp(2)] = new InternedName(yexryt.qobowp(250351));
            names[yexryu.qobowp(9)] = new InternedName(yexryt.qobowp(250345));
            names[yexryu.qobowp(8)] = new InternedName(yexryt.qobowp(250347));
            names[yexryu.qobowp(12)] = new InternedName(yexryt.qobowp(250337));
            names[yexryu.qobowp(29)] = new InternedName(yexryt.qobowp(250367));
            names[yexryu.qobowp(26)] = new InternedName(yexryt.qobowp(250357));
            names[yexryu.qobowp(28)] = new InternedName(yexryt.qobowp(250355));
            names[yexryu.qobowp(13)] = new InternedName(yexryt.qobowp(250249));
            names[yexryu.qobowp(25)] = new InternedName(yexryt.qobowp(250247));
            names[yexryu.qobowp(33)] = new InternedName(yexryt.qobowp(250268));
            names[yexryu.qobowp(34)] = new InternedName(yexryt.qobowp(250261));
            names[yexryu.qobowp(35)] = new InternedName(yexryt.qobowp(250256));
            names[yexryu.qobowp(36)] = new InternedName(yexryt.qobowp(250281));
            names[yexryu.qobowp(37)] = new InternedName(yexryt.qobowp(250273));
            names[yexryu.qobowp(38)] = new InternedName(yexryt.qobowp(250302));
            names[yexryu.qobowp(10)] = new InternedName(yexryt.qobowp(250290));
            names[yexryu.qobowp(39)] = new InternedName(yexryt.qobowp(250182));
            names[yexryu.qobowp(6)] = new InternedName(yexryt.qobowp(250197));
            names[yexryu.qobowp(633)] = new InternedName(yexryt.qobowp(250212));
            names[yexryu.qobowp(730)] = new InternedName(yexryt.qobowp(250230));
            names[yexryu.qobowp(443)] = new InternedName(yexryt.qobowp(250117));
            names[yexryu.qobowp(47)] = new InternedName(yexryt.qobowp(250136));
            names[yexryu.qobowp(471)] = new InternedName(yexryt.qobowp(250156));
            names[yexryu.qobowp(732)] = new InternedName(yexryt.qobowp(250173));
            names[yexryu.qobowp(731)] = new InternedName(yexryt.qobowp(250161));
            names[yexryu.qobowp(568)] = new InternedName(yexryt.qobowp(250053));
            names[yexryu.qobowp(474)] = new InternedName(yexryt.qobowp(250078));
            names[yexryu.qobowp(31)] = new InternedName(yexryt.qobowp(250095));
            names[yexryu.qobowp(1204)] = new InternedName(yexryt.qobowp(250109));
            names[yexryu.qobowp(1652)] = new InternedName(yexryt.qobowp(250096));
            names[yexryu.qobowp(697)] = new InternedName(yexryt.qobowp(249991));
            names[yexryu.qobowp(2066)] = new InternedName(yexryt.qobowp(250005));
            names[yexryu.qobowp(40)] = new InternedName(yexryt.qobowp(250031));
            names[yexryu.qobowp(41)] = new InternedName(yexryt.qobowp(250016));
            names[yexryu.qobowp(42)] = new InternedName(yexryt.qobowp(250036));
            names[yexryu.qobowp(43)] = new InternedName(yexryt.qobowp(249930));
            names[yexryu.qobowp(2067)] = new InternedName(yexryt.qobowp(249947));
            names[yexryu.qobowp(2068)] = new InternedName(yexryt.qobowp(249967));
            names[yexryu.qobowp(2069)] = new InternedName(yexryt.qobowp(249973));
            names[yexryu.qobowp(1175)] = new InternedName(yexryt.qobowp(249862));
            names[yexryu.qobowp(11)] = new InternedName(yexryt.qobowp(249886));
            names[yexryu.qobowp(44)] = new InternedName(yexryt.qobowp(249873));
            names[yexryu.qobowp(45)] = new InternedName(yexryt.qobowp(249895));
            names[yexryu.qobowp(32)] = new InternedName(yexryt.qobowp(249916));
            names[yexryu.qobowp(46)] = new InternedName(yexryt.qobowp(249912));
            names[yexryu.qobowp(1184)] = new InternedName(yexryt.qobowp(251853));
            names[yexryu.qobowp(1183)] = new InternedName(yexryt.qobowp(251847));
            names[yexryu.qobowp(1148)] = new InternedName(yexryt.qobowp(251860));
            names[yexryu.qobowp(967)] = new InternedName(yexryt.qobowp(251878));
            names[yexryu.qobowp(1024)] = new InternedName(yexryt.qobowp(251897));
            names[yexryu.qobowp(965)] = new InternedName(yexryt.qobowp(251788));
            names[yexryu.qobowp(974)] = new InternedName(yexryt.qobowp(251786));
            names[yexryu.qobowp(343)] = new InternedName(yexryt.qobowp(251804));
            names[yexryu.qobowp(344)] = new InternedName(yexryt.qobowp(251822));
            names[yexryu.qobowp(288)] = new InternedName(yexryt.qobowp(251816));
            names[yexryu.qobowp(7)] = new InternedName(yexryt.qobowp(251812));
            names[yexryu.qobowp(298)] = new InternedName(yexryt.qobowp(251837));
            names[yexryu.qobowp(290)] = new InternedName(yexryt.qobowp(251831));
            names[yexryu.qobowp(299)] = new InternedName(yexryt.qobowp(251726));
            names[yexryu.qobowp(24)] = new InternedName(yexryt.qobowp(251718));
            names[yexryu.qobowp(48)] = new InternedName(yexryt.qobowp(251735));
            names[yexryu.qobowp(285)] = new InternedName(yexryt.qobowp(251752));
            names[yexryu.qobowp(287)] = new InternedName(yexryt.qobowp(251745));
            names[yexryu.qobowp(302)] = new InternedName(yexryt.qobowp(251774));
            names[yexryu.qobowp(286)] = new InternedName(yexryt.qobowp(251761));
            names[yexryu.qobowp(315)] = new InternedName(yexryt.qobowp(251649));
            names[yexryu.qobowp(320)] = new InternedName(yexryt.qobowp(251672));
            names[yexryu.qobowp(322)] = new InternedName(yexryt.qobowp(251688));
            names[yexryu.qobowp(317)] = new InternedName(yexryt.qobowp(251684));
            names[yexryu.qobowp(318)] = new InternedName(yexryt.qobowp(251681));
            names[yexryu.qobowp(311)] = new InternedName(yexryt.qobowp(251701));
            names[yexryu.qobowp(398)] = new InternedName(yexryt.qobowp(251599));
            names[yexryu.qobowp(319)] = new InternedName(yexryt.qobowp(251584));
            names[yexryu.qobowp(316)] = new InternedName(yexryt.qobowp(251608));
            names[yexryu.qobowp(337)] = new InternedName(yexryt.qobowp(251601));
            names[yexryu.qobowp(323)] = new InternedName(yexryt.qobowp(251631));
            names[yexryu.qobowp(331)] = new InternedName(yexryt.qobowp(251622));
            names[yexryu.qobowp(325)] = new InternedName(yexryt.qobowp(251635));
            names[yexryu.qobowp(326)] = new InternedName(yexryt.qobowp(251527));
            names[yexryu.qobowp(1726)] = new InternedName(yexryt.qobowp(251550));
            names[yexryu.qobowp(328)] = new InternedName(yexryt.qobowp(251566));
            names[yexryu.qobowp(340)] = new InternedName(yexryt.qobowp(251555));
            names[yexryu.qobowp(1309)] = new InternedName(yexryt.qobowp(251576));
            names[yexryu.qobowp(324)] = new InternedName(yexryt.qobowp(251570));
            names[yexryu.qobowp(330)] = new InternedName(yexryt.qobowp(251464));
            names[yexryu.qobowp(2944)] = new InternedName(yexryt.qobowp(251463));
            names[yexryu.qobowp(453)] = new InternedName(yexryt.qobowp(251459));
            names[yexryu.qobowp(450)] = new InternedName(yexryt.qobowp(251481));
            names[yexryu.qobowp(350)] = new InternedName(yexryt.qobowp(251501));
            names[yexryu.qobowp(409)] = new InternedName(yexryt.qobowp(251495));
            names[yexryu.qobowp(30)] = new InternedName(yexryt.qobowp(251516));
            names[yexryu.qobowp(408)] = new InternedName(yexryt.qobowp(251506));
            names[yexryu.qobowp(342)] = new InternedName(yexryt.qobowp(251406));
            names[yexryu.qobowp(449)] = new InternedName(yexryt.qobowp(251421));
            names[yexryu.qobowp(448)] = new InternedName(yexryt.qobowp(251412));
            names[yexryu.qobowp(27)] = new InternedName(yexryt.qobowp(251428));
            names[yexryu.qobowp(547)] = new InternedName(yexryt.qobowp(251441));
            names[yexryu.qobowp(349)] = new InternedName(yexryt.qobowp(251334));
            names[yexryu.qobowp(456)] = new InternedName(yexryt.qobowp(251391));
            names[yexryu.qobowp(484)] = new InternedName(yexryt.qobowp(251386));
            names[yexryu.qobowp(455)] = new InternedName(yexryt.qobowp(251376));
            names[yexryu.qobowp(348)] = new InternedName(yexryt.qobowp(251279));
            names[yexryu.qobowp(345)] = new InternedName(yexryt.qobowp(251274));
            names[yexryu.qobowp(454)] = new InternedName(yexryt.qobowp(251265));
            names[yexryu.qobowp(469)] = new InternedName(yexryt.qobowp(251288));
            names[yexryu.qobowp(470)] = new InternedName(yexryt.qobowp(251283));
            names[yexryu.qobowp(463)] = new InternedName(yexryt.qobowp(251301));
            names[yexryu.qobowp(462)] = new InternedName(yexryt.qobowp(251327));
            names[yexryu.qobowp(565)] = new InternedName(yexryt.qobowp(251313));
            names[yexryu.qobowp(464)] = new InternedName(yexryt.qobowp(251210));
            names[yexryu.qobowp(550)] = new InternedName(yexryt.qobowp(251207));
            names[yexryu.qobowp(465)] = new InternedName(yexryt.qobowp(251231));
            names[yexryu.qobowp(566)] = new InternedName(yexryt.qobowp(251224));
            names[yexryu.qobowp(468)] = new InternedName(yexryt.qobowp(251217));
            names[yexryu.qobowp(467)] = new InternedName(yexryt.qobowp(251243));
            names[yexryu.qobowp(639)] = new InternedName("");
            // predefinedNames is assigned before kuwypm runs, so that method sees the filled array
            // if it reads the field.
            predefinedNames = names;
            predefinedTable = kuwypm();
        }
    }

    /// <summary>
    /// Immutable holder for one interned string. It does not override Equals, so two instances
    /// compare equal only when they are the same object, which is what the tables above guarantee
    /// for equal text.
    /// </summary>
    internal sealed class InternedName
    {
        private readonly string value;

        public InternedName(string value)
        {
            this.value = value;
        }

        public string Value => value;

        /// <summary>
        /// Returning Value lets an InternedName print or concatenate as its text.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// Separate-chaining hash table of InternedName entries, keyed by the text and its cached hash.
    /// </summary>
    internal sealed class NameHashTable
    {
        /// <summary>
        /// Each slot is the head of a singly linked chain of Entry objects; an empty slot is null.
        /// </summary>
        private Entry[] buckets;
        /// <summary>
        /// Number of entries stored, compared against mask in AddEntry to decide when to grow.
        /// </summary>
        private int count;
        /// <summary>
        /// Bucket selector: hashCode &amp; mask gives a value from 0 to mask for any hash,
        /// including negative ones, so buckets must always have more than mask slots.
        /// </summary>
        private int mask;

        internal NameHashTable()
        {
            mask = yexryu.qobowp(474);
            // The array length is derived from mask so that every index hashCode & mask can
            // produce has a slot.
            buckets = new Entry[mask + yexryu.qobowp(0)];
        }

        public InternedName Add(string name)
        {
            int hashCode = ComputeHash(name);
            // Only the chain for this hash is walked; comparing the cached HashCode first skips
            // the string comparison for most non-matching entries.
            for (Entry entry = buckets[hashCode & mask]; entry != null; entry = entry.Next)
            {
                if (entry.HashCode == hashCode && entry.Name.Value.Equals(name))
                {
                    return entry.Name;
                }
            }
            // No match, so a new InternedName is created; equal text later finds this entry and
            // returns the same object.
            return AddEntry(new InternedName(name), hashCode);
        }

        /// <summary>
        /// On a hit nothing is allocated; a substring is made only when the text has to be stored.
        /// </summary>
        public InternedName Add(string key, int length)
        {
            int hashCode = ComputeHash(key, length);
            for (Entry entry = buckets[hashCode & mask]; entry != null; entry = entry.Next)
            {
                if (entry.HashCode == hashCode && TextEquals(entry.Name.Value, key, length))
                {
                    return entry.Name;
                }
            }
            // Copies just the characters covered by length so the stored object does not keep the
            // larger key string; Substring throws if the range passes the end of key.
            return AddEntry(new InternedName(key.Substring(yexryu.qobowp(1), length)), hashCode);
        }

        /// <summary>
        /// Inserts without searching first, so the caller must make sure the text is not already
        /// present, or the chain will hold two entries for it.
        /// </summary>
        internal void Add(InternedName name)
        {
            int hashCode = ComputeHash(name.Value);
            AddEntry(name, hashCode);
        }

        /// <summary>
        /// Same walk as Add(string), but a miss returns null instead of inserting.
        /// </summary>
        public InternedName Get(string name)
        {
            int hashCode = ComputeHash(name);
            for (Entry entry = buckets[hashCode & mask]; entry != null; entry = entry.Next)
            {
                if (entry.HashCode == hashCode && entry.Name.Value.Equals(name))
                {
                    return entry.Name;
                }
            }
            return null;
        }

        /// <summary>
        /// Counterpart of Add(string, int) that never inserts and never allocates.
        /// </summary>
        public InternedName Get(string key, int length)
        {
            int hashCode = ComputeHash(key, length);
            for (Entry entry = buckets[hashCode & mask]; entry != null; entry = entry.Next)
            {
                if (entry.HashCode == hashCode && TextEquals(entry.Name.Value, key, length))
                {
                    return entry.Name;
                }
            }
            return null;
        }

        /// <summary>
        /// Mixes each character into a running int seeded with the length; int overflow wraps
        /// silently in the default unchecked context rather than throwing.
        /// </summary>
        private static int ComputeHash(string key)
        {
            int hash = key.Length;
            for (int i = yexryu.qobowp(1); i < key.Length; i += yexryu.qobowp(0))
            {
                hash += (hash << yexryu.qobowp(8)) ^ key[i];
            }
            // Three final shift-and-subtract steps fold high bits into low ones, which matters
            // because only the low bits survive hashCode & mask.
            hash -= hash >> yexryu.qobowp(36);
            hash -= hash >> yexryu.qobowp(2);
            hash -= hash >> yexryu.qobowp(28);
            return hash;
        }

        /// <summary>
        /// Must stay identical to ComputeHash(string) when length equals key.Length; otherwise text
        /// added through one overload would not be found through the other.
        /// </summary>
        private static int ComputeHash(string key, int length)
        {
            int hash = length;
            for (int i = yexryu.qobowp(1); i < length; i += yexryu.qobowp(0))
            {
                hash += (hash << yexryu.qobowp(8)) ^ key[i];
            }
            hash -= hash >> yexryu.qobowp(36);
            hash -= hash >> yexryu.qobowp(2);
            hash -= hash >> yexryu.qobowp(28);
            return hash;
        }

        /// <summary>
        /// Compares stored text with the first length characters of key; the length check runs
        /// first, so the character loop only runs when the stored value has exactly length
        /// characters.
        /// </summary>
        private static bool TextEquals(string value, string key, int length)
        {
            if (value.Length != length)
            {
                return yexryu.qobowp(1) != 0;
            }
            for (int i = yexryu.qobowp(1); i < value.Length; i += yexryu.qobowp(0))
            {
                if (value[i] != key[i])
                {
                    return yexryu.qobowp(1) != 0;
                }
            }
            return yexryu.qobowp(0) != 0;
        }

        /// <summary>
        /// Prepends the entry to its chain, so the newest entry is found first, and returns the
        /// stored name.
        /// </summary>
        private InternedName AddEntry(InternedName name, int hashCode)
        {
            int index = hashCode & mask;
            Entry entry = new Entry(name, hashCode, buckets[index]);
            buckets[index] = entry;
            // count++ compares the old count; for example, with mask 7 the eighth insertion sees 7
            // == 7, bumps count to 8 and triggers Grow.
            if (count++ == mask)
            {
                Grow();
            }
            return entry.Name;
        }

        /// <summary>
        /// Rehashes every entry into a larger array; count does not change and no Entry objects are
        /// created, only relinked.
        /// </summary>
        private void Grow()
        {
            int newMask = mask * yexryu.qobowp(3) + yexryu.qobowp(0);
            Entry[] oldBuckets = buckets;
            Entry[] newBuckets = new Entry[newMask + yexryu.qobowp(0)];
            for (int i = yexryu.qobowp(1); i < oldBuckets.Length; i += yexryu.qobowp(0))
            {
                Entry entry = oldBuckets[i];
                while (entry != null)
                {
                    // Uses the cached HashCode, so no string is hashed again; an entry may move to
                    // a new index because newMask keeps more low bits.
                    int index = entry.HashCode & newMask;
                    Entry next = entry.Next;
                    // Relinking prepends within each new chain, so chain order can change; lookups
                    // do not depend on that order.
                    entry.Next = newBuckets[index];
                    newBuckets[index] = entry;
                    entry = next;
                }
            }
            // buckets and mask are replaced together at the end, so the new mask is only ever used
            // with the array sized for it.
            buckets = newBuckets;
            mask = newMask;
        }

        /// <summary>
        /// One chain node; Name and HashCode are fixed at creation, while Next stays writable so
        /// Grow can move the node between chains.
        /// </summary>
        private sealed class Entry
        {
            public readonly InternedName Name;
            public readonly int HashCode;
            public Entry Next;

            public Entry(InternedName name, int hashCode, Entry next)
            {
                Name = name;
                Next = next;
                HashCode = hashCode;
            }
        }
    }
}
