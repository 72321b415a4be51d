using System;

namespace AlleNo.Extensions
{
    /// <summary>
    ///     Provides values of certain XML token identifiers.
    /// </summary>
    internal static partial class TokenStrings
    {
        /// <summary>
        ///     The canonical strings of the predefined tokens.
        /// </summary>
        private static readonly CanonicalString[] tokenStrings;

        /// <summary>
        ///     Singleton instance of the <see cref="CanonicalStringTable" /> class.
        /// </summary>
        private static readonly CanonicalStringTable stringTable;

        static TokenStrings()
        {
            // Each token's slot is chosen by its numeric value, so the order of the assignments
            // below does not matter. If two assignments hit the same slot, only the last one is
            // kept.
            var array = new CanonicalString[pymsha.mckicj(677)];
            array[pymsha.mckicj(1)] = new CanonicalString(pymsgz.mckicg(582344));
            array[pymsha.mckicj(0)] = new CanonicalString(pymsgz.mckicg(582350));
            array[pymsha.mckicj(4)] = new CanonicalString(pymsgz.mckicg(582343));
            array[pymsha.mckicj(5)] = new CanonicalString(pymsgz.mckicg(582334));
            array[pymsha.mckicj(6)] = new CanonicalString(pymsgz.mckicg(582320));
            array[pymsha.mckicj(3)] = new CanonicalString(pymsgz.mckicg(582323));
            array[pymsha.mckicj(9)] = new CanonicalString(pymsgz.mckicg(582325));
            array[pymsha.mckicj(23)] = new CanonicalString(pymsgz.mckicg(582327));
            array[pymsha.mckicj(12)] = new CanonicalString(pymsgz.mckicg(582317));
            array[pymsha.mckicj(29)] = new CanonicalString(pymsgz.mckicg(582307));
            array[pymsha.mckicj(27)] = new CanonicalString(pymsgz.mckicg(582297));
            array[pymsha.mckicj(28)] = new CanonicalString(pymsgz.mckicg(582303));
            array[pymsha.mckicj(13)] = new CanonicalString(pymsgz.mckicg(582293));
            array[pymsha.mckicj(26)] = new CanonicalString(pymsgz.mckicg(582283));
            array[pymsha.mckicj(35)] = new CanonicalString(pymsgz.mckicg(582274));
            array[pymsha.mckicj(33)] = new CanonicalString(pymsgz.mckicg(582521));
            array[pymsha.mckicj(36)] = new CanonicalString(pymsgz.mckicg(582526));
            array[pymsha.mckicj(37)] = new CanonicalString(pymsgz.mckicg(582517));
            array[pymsha.mckicj(38)] = new CanonicalString(pymsgz.mckicg(582509));
            array[pymsha.mckicj(39)] = new CanonicalString(pymsgz.mckicg(582500));
            array[pymsha.mckicj(10)] = new CanonicalString(pymsgz.mckicg(582480));
            array[pymsha.mckicj(40)] = new CanonicalString(pymsgz.mckicg(582476));
            array[pymsha.mckicj(7)] = new CanonicalString(pymsgz.mckicg(582457));
            array[pymsha.mckicj(870)] = new CanonicalString(pymsgz.mckicg(582442));
            array[pymsha.mckicj(287)] = new CanonicalString(pymsgz.mckicg(582428));
            array[pymsha.mckicj(303)] = new CanonicalString(pymsgz.mckicg(582409));
            array[pymsha.mckicj(48)] = new CanonicalString(pymsgz.mckicg(582406));
            array[pymsha.mckicj(317)] = new CanonicalString(pymsgz.mckicg(582642));
            array[pymsha.mckicj(289)] = new CanonicalString(pymsgz.mckicg(582625));
            array[pymsha.mckicj(306)] = new CanonicalString(pymsgz.mckicg(582621));
            array[pymsha.mckicj(307)] = new CanonicalString(pymsgz.mckicg(582601));
            array[pymsha.mckicj(311)] = new CanonicalString(pymsgz.mckicg(582596));
            array[pymsha.mckicj(31)] = new CanonicalString(pymsgz.mckicg(582579));
            array[pymsha.mckicj(302)] = new CanonicalString(pymsgz.mckicg(582561));
            array[pymsha.mckicj(288)] = new CanonicalString(pymsgz.mckicg(582558));
            array[pymsha.mckicj(304)] = new CanonicalString(pymsgz.mckicg(582539));
            array[pymsha.mckicj(362)] = new CanonicalString(pymsgz.mckicg(581753));
            array[pymsha.mckicj(41)] = new CanonicalString(pymsgz.mckicg(581747));
            array[pymsha.mckicj(42)] = new CanonicalString(pymsgz.mckicg(581742));
            array[pymsha.mckicj(43)] = new CanonicalString(pymsgz.mckicg(581722));
            array[pymsha.mckicj(44)] = new CanonicalString(pymsgz.mckicg(581704));
            array[pymsha.mckicj(2190)] = new CanonicalString(pymsgz.mckicg(581703));
            array[pymsha.mckicj(337)] = new CanonicalString(pymsgz.mckicg(581683));
            array[pymsha.mckicj(368)] = new CanonicalString(pymsgz.mckicg(581657));
            array[pymsha.mckicj(325)] = new CanonicalString(pymsgz.mckicg(581644));
            array[pymsha.mckicj(11)] = new CanonicalString(pymsgz.mckicg(581636));
            array[pymsha.mckicj(45)] = new CanonicalString(pymsgz.mckicg(581885));
            array[pymsha.mckicj(46)] = new CanonicalString(pymsgz.mckicg(581867));
            array[pymsha.mckicj(34)] = new CanonicalString(pymsgz.mckicg(581858));
            array[pymsha.mckicj(47)] = new CanonicalString(pymsgz.mckicg(581862));
            array[pymsha.mckicj(2191)] = new CanonicalString(pymsgz.mckicg(581841));
            array[pymsha.mckicj(372)] = new CanonicalString(pymsgz.mckicg(581835));
            array[pymsha.mckicj(369)] = new CanonicalString(pymsgz.mckicg(581818));
            array[pymsha.mckicj(363)] = new CanonicalString(pymsgz.mckicg(581804));
            array[pymsha.mckicj(376)] = new CanonicalString(pymsgz.mckicg(581797));
            array[pymsha.mckicj(331)] = new CanonicalString(pymsgz.mckicg(581778));
            array[pymsha.mckicj(290)] = new CanonicalString(pymsgz.mckicg(581768));
            array[pymsha.mckicj(323)] = new CanonicalString(pymsgz.mckicg(581762));
            array[pymsha.mckicj(291)] = new CanonicalString(pymsgz.mckicg(582004));
            array[pymsha.mckicj(324)] = new CanonicalString(pymsgz.mckicg(582006));
            array[pymsha.mckicj(8)] = new CanonicalString(pymsgz.mckicg(581994));
            array[pymsha.mckicj(387)] = new CanonicalString(pymsgz.mckicg(581985));
            array[pymsha.mckicj(329)] = new CanonicalString(pymsgz.mckicg(581979));
            array[pymsha.mckicj(322)] = new CanonicalString(pymsgz.mckicg(581972));
            array[pymsha.mckicj(25)] = new CanonicalString(pymsgz.mckicg(581964));
            array[pymsha.mckicj(49)] = new CanonicalString(pymsgz.mckicg(581947));
            array[pymsha.mckicj(330)] = new CanonicalString(pymsgz.mckicg(581942));
            array[pymsha.mckicj(321)] = new CanonicalString(pymsgz.mckicg(581933));
            array[pymsha.mckicj(379)] = new CanonicalString(pymsgz.mckicg(581924));
            array[pymsha.mckicj(403)] = new CanonicalString(pymsgz.mckicg(581917));
            array[pymsha.mckicj(389)] = new CanonicalString(pymsgz.mckicg(581901));
            array[pymsha.mckicj(406)] = new CanonicalString(pymsgz.mckicg(581894));
            array[pymsha.mckicj(346)] = new CanonicalString(pymsgz.mckicg(582134));
            array[pymsha.mckicj(407)] = new CanonicalString(pymsgz.mckicg(582122));
            array[pymsha.mckicj(408)] = new CanonicalString(pymsgz.mckicg(582125));
            array[pymsha.mckicj(418)] = new CanonicalString(pymsgz.mckicg(582105));
            array[pymsha.mckicj(381)] = new CanonicalString(pymsgz.mckicg(582099));
            array[pymsha.mckicj(380)] = new CanonicalString(pymsgz.mckicg(582094));
            array[pymsha.mckicj(420)] = new CanonicalString(pymsgz.mckicg(582086));
            array[pymsha.mckicj(2387)] = new CanonicalString(pymsgz.mckicg(582077));
            array[pymsha.mckicj(347)] = new CanonicalString(pymsgz.mckicg(582067));
            array[pymsha.mckicj(442)] = new CanonicalString(pymsgz.mckicg(582060));
            array[pymsha.mckicj(424)] = new CanonicalString(pymsgz.mckicg(582047));
            array[pymsha.mckicj(496)] = new CanonicalString(pymsgz.mckicg(582027));
            array[pymsha.mckicj(345)] = new CanonicalString(pymsgz.mckicg(582020));
            array[pymsha.mckicj(428)] = new CanonicalString(pymsgz.mckicg(585332));
            array[pymsha.mckicj(419)] = new CanonicalString(pymsgz.mckicg(585327));
            array[pymsha.mckicj(354)] = new CanonicalString(pymsgz.mckicg(585318));
            array[pymsha.mckicj(426)] = new CanonicalString(pymsgz.mckicg(585296));
            array[pymsha.mckicj(429)] = new CanonicalString(pymsgz.mckicg(585302));
            array[pymsha.mckicj(512)] = new CanonicalString(pymsgz.mckicg(585291));
            array[pymsha.mckicj(410)] = new CanonicalString(pymsgz.mckicg(585295));
            array[pymsha.mckicj(353)] = new CanonicalString(pymsgz.mckicg(585285));
            array[pymsha.mckicj(411)] = new CanonicalString(pymsgz.mckicg(585265));
            array[pymsha.mckicj(513)] = new CanonicalString(pymsgz.mckicg(585259));
            array[pymsha.mckicj(30)] = new CanonicalString(pymsgz.mckicg(585250));
            array[pymsha.mckicj(409)] = new CanonicalString(pymsgz.mckicg(585232));
            array[pymsha.mckicj(425)] = new CanonicalString(pymsgz.mckicg(585236));
            array[pymsha.mckicj(431)] = new CanonicalString(pymsgz.mckicg(585217));
            array[pymsha.mckicj(436)] = new CanonicalString(pymsgz.mckicg(585466));
            array[pymsha.mckicj(32)] = new CanonicalString(pymsgz.mckicg(585450));
            array[pymsha.mckicj(433)] = new CanonicalString(pymsgz.mckicg(585437));
            array[pymsha.mckicj(651)] = new CanonicalString(pymsgz.mckicg(585420));
            array[pymsha.mckicj(558)] = new CanonicalString(pymsgz.mckicg(585379));
            array[pymsha.mckicj(539)] = new CanonicalString("");
            array[pymsha.mckicj(434)] = new CanonicalString(pymsgz.mckicg(585368));
            array[pymsha.mckicj(552)] = new CanonicalString(pymsgz.mckicg(585373));
            array[pymsha.mckicj(626)] = new CanonicalString(pymsgz.mckicg(585363));
            array[pymsha.mckicj(557)] = new CanonicalString(pymsgz.mckicg(585352));
            array[pymsha.mckicj(628)] = new CanonicalString(pymsgz.mckicg(585357));
            array[pymsha.mckicj(561)] = new CanonicalString(pymsgz.mckicg(585346));
            array[pymsha.mckicj(435)] = new CanonicalString(pymsgz.mckicg(585595));
            array[pymsha.mckicj(374)] = new CanonicalString(pymsgz.mckicg(585588));
            array[pymsha.mckicj(559)] = new CanonicalString(pymsgz.mckicg(585582));
            array[pymsha.mckicj(556)] = new CanonicalString(pymsgz.mckicg(585560));
            array[pymsha.mckicj(432)] = new CanonicalString(pymsgz.mckicg(585554));
            array[pymsha.mckicj(637)] = new CanonicalString(pymsgz.mckicg(585549));
            array[pymsha.mckicj(653)] = new CanonicalString(pymsgz.mckicg(585536));
            array[pymsha.mckicj(373)] = new CanonicalString(pymsgz.mckicg(585528));
            array[pymsha.mckicj(672)] = new CanonicalString(pymsgz.mckicg(585531));
            array[pymsha.mckicj(333)] = new CanonicalString(pymsgz.mckicg(585522));
            // tokenStrings is assigned before cpqotg runs, so anything cpqotg reads from it is
            // already filled in.
            tokenStrings = array;
            stringTable = cpqotg();
        }

        /// <summary>
        ///     Maps the specified <see cref="T:System.String" /> to the unique, canonical string object
        ///     equal to
        ///     the specified string.
        /// </summary>
        /// <param name="value">
        ///     The string contents.
        /// </param>
        /// <returns>
        ///     The canonical string.
        /// </returns>
        /// <exception cref="T:System.ArgumentNullException">
        ///     The value of <paramref name="value" /> is null.
        /// </exception>
        internal static CanonicalString Intern(string value)
        {
            // Null is rejected here because ComputeHash reads value.Length.
            if ((value == null ? 0 : 1) == 0) throw pympmr.vtibvf();
            return stringTable.Intern(value);
        }

        /// <summary>
        ///     Maps the specified 'internal' buffer, which may have a greater length than the
        ///     number of actual
        ///     characters copied, to the unique, canonical string object equal to the specified buffer's
        ///     contents.
        /// </summary>
        /// <param name="buffer">
        ///     The buffer.
        /// </param>
        /// <param name="length">
        ///     The number of relevant characters in the buffer to be interpreted. The buffer may be entirely used if the length
        ///     represents the entire length of the buffer (as determined by the 'Length' property).
        /// </param>
        /// <returns>
        ///     The canonical string.
        /// </returns>
        internal static CanonicalString Intern(string buffer, int length)
        {
            // This overload passes the buffer straight through without checking it. The buffer
            // must be non-null and at least length characters long.
            return stringTable.Intern(buffer, length);
        }

        /// <summary>
        ///     Gets the unique, canonical string object equal to the string content of the specified
        ///     token.
        /// </summary>
        /// <param name="token">
        ///     The token.
        /// </param>
        /// <returns>
        ///     The canonical string.
        /// </returns>
        internal static CanonicalString GetTokenString(pympnc token)
        {
            // The token's numeric value is used directly as the array index. A slot that no
            // assignment in the static constructor fills holds null, and a value outside the array
            // throws IndexOutOfRangeException.
            return tokenStrings[(int)token];
        }
    }

    /// <summary>
    ///     Represents a Unicode character sequence that is guaranteed to be unique across all other such sequences.
    /// </summary>
    internal sealed class CanonicalString
    {
        /// <summary>
        ///     The string contents.
        /// </summary>
        private readonly string value;

        /// <summary>
        ///     Initializes a new instance of the <see cref="CanonicalString" /> class.
        /// </summary>
        /// <param name="value">
        ///     The string contents.
        /// </param>
        public CanonicalString(string value)
        {
            // Uniqueness is not enforced here. Only instances returned by one table's Intern, or
            // registered with its Add, are shared per content, so reference comparison is
            // meaningful only among those.
            this.value = value;
        }

        /// <summary>
        ///     Gets the string contents.
        /// </summary>
        public string Value
        {
            get { return value; }
        }

        /// <summary>
        ///     Returns a <see cref="T:System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        ///     A <see cref="T:System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            var text = Value;
            return text;
        }
    }

    /// <summary>
    ///     Provides string interning.
    /// </summary>
    internal sealed class CanonicalStringTable
    {
        /// <summary>
        ///     The hash table.
        /// </summary>
        private CanonicalStringTable.Entry[] entries;

        /// <summary>
        ///     The total number of unique entries.
        /// </summary>
        private int count;

        /// <summary>
        ///     The bit mask used to reduce the hash code to a valid table index.
        /// </summary>
        private int mask;

        /// <summary>
        ///     Initializes a new instance of the <see cref="CanonicalStringTable" /> class.
        /// </summary>
        internal CanonicalStringTable()
        {
            // The bucket index is hashCode & mask, which always lies in 0..mask for a non-negative
            // mask. Hence the array holds mask + 1 buckets.
            mask = pymsha.mckicj(311);
            entries = new CanonicalStringTable.Entry[mask + 1];
        }

        /// <summary>
        ///     Maps the specified <see cref="T:System.String" /> to the unique, canonical string object
        ///     equal to
        ///     the specified string.
        /// </summary>
        /// <param name="value">
        ///     The string contents.
        /// </param>
        /// <returns>
        ///     The canonical string.
        /// </returns>
        public CanonicalString Intern(string value)
        {
            var hashCode = ComputeHash(value);
            var entry = entries[hashCode & mask];
            while (entry != null)
            {
                // The stored hash is compared first, so the ordinal string comparison runs only on
                // entries whose full hash matches, not just those sharing the bucket.
                if (entry.HashCode == hashCode && entry.Value.Value.Equals(value)) return entry.Value;
                entry = entry.Next;
            }

            // No equal content is present, so a new instance is created and registered. Every
            // later Intern of the same text returns this object.
            return AddEntry(new CanonicalString(value), hashCode);
        }

        /// <summary>
        ///     Maps the specified buffer to the unique, canonical string object
        ///     equal to the
        ///     specified character buffer's contents.
        /// </summary>
        /// <param name="buffer">
        ///     The character buffer.
        /// </param>
        /// <param name="length">
        ///     The number of characters to be interpreted.
        /// </param>
        /// <returns>
        ///     The canonical string.
        /// </returns>
        public CanonicalString Intern(string buffer, int length)
        {
            // This must give the same hash as ComputeHash(string) over the first length
            // characters. Otherwise a string interned from a buffer and the same text interned
            // whole would get two separate canonical instances.
            var hashCode = ComputeHash(buffer, length);
            var entry = entries[hashCode & mask];
            while (entry != null)
            {
                // The stored string must be exactly length characters long. For example, a stored
                // "ab" matches buffer "abc" with length 2, but a stored "abc" does not.
                if (entry.HashCode == hashCode && BufferEquals(entry.Value.Value, buffer, length)) return entry.Value;
                entry = entry.Next;
            }

            // Only the first length characters are copied, so the canonical string does not keep
            // the rest of the buffer. The length must not exceed buffer.Length, as both the hash
            // loop and Substring index into it.
            return AddEntry(new CanonicalString(buffer.Substring(0, length)), hashCode);
        }

        /// <summary>
        ///     Adds the specified canonical string to the string table.
        /// </summary>
        /// <param name="value">
        ///     The canonical string.
        /// </param>
        internal void Add(CanonicalString value)
        {
            // No lookup is done before inserting, so the caller must pass a string whose content
            // is not already in the table. An equal entry added twice would leave two instances
            // for the same text. The hash matches what Intern computes, so later Intern calls find
            // this instance.
            var hashCode = ComputeHash(value.Value);
            AddEntry(value, hashCode);
        }

        /// <summary>
        ///     Reduces the string to a valid hash code.
        /// </summary>
        /// <param name="value">
        ///     The string.
        /// </param>
        /// <returns>
        ///     The hash code.
        /// </returns>
        private static int ComputeHash(string value)
        {
            // The length seeds the hash, so strings of different lengths start from different
            // values before any character is mixed in. The loop relies on unchecked int overflow
            // wrapping around.
            var hashCode = value.Length;
            for (var i = 0; i < value.Length; i++)
                hashCode += (hashCode << pymsha.mckicj(23)) ^ value[i];
            // Buckets are chosen from the low bits only (hashCode & mask), so these right shifts
            // fold high bits down into them. On int, >> is arithmetic, so a negative hash stays
            // negative here; the mask still yields a non-negative index.
            hashCode -= hashCode >> pymsha.mckicj(37);
            hashCode -= hashCode >> pymsha.mckicj(28);
            hashCode -= hashCode >> pymsha.mckicj(3);
            return hashCode;
        }

        /// <summary>
        ///     Reduces the string to a valid hash code.
        /// </summary>
        /// <param name="value">
        ///     The string.
        /// </param>
        /// <param name="length">
        ///     The length of the string.
        /// </param>
        /// <returns>
        ///     The hash code.
        /// </returns>
        private static int ComputeHash(string value, int length)
        {
            // Keep this body identical to ComputeHash(string); only the length source differs.
            var hashCode = length;
            for (var i = 0; i < length; i++)
                hashCode += (hashCode << pymsha.mckicj(23)) ^ value[i];
            hashCode -= hashCode >> pymsha.mckicj(37);
            hashCode -= hashCode >> pymsha.mckicj(28);
            hashCode -= hashCode >> pymsha.mckicj(3);
            return hashCode;
        }

        /// <summary>
        ///     Determines whether the specified string buffers are equal.
        /// </summary>
        /// <param name="first">
        ///     The first string.
        /// </param>
        /// <param name="second">
        ///     The second string.
        /// </param>
        /// <param name="length">
        ///     The length of the buffers.
        /// </param>
        /// <returns>
        ///     True if buffers are equal, false otherwise.
        /// </returns>
        private static bool BufferEquals(string first, string second, int length)
        {
            // Checking the stored length first also limits the loop to length characters of the
            // buffer, so nothing past the relevant prefix is read.
            if (first.Length != length) return false;
            for (var i = 0; i < first.Length; i++)
            {
                var d = first[i];
                var d2 = second[i];
                if (!(d == d2)) return false;
            }

            return true;
        }

        /// <summary>
        ///     Adds the specified string to the string table.
        /// </summary>
        /// <param name="value">
        ///     The string.
        /// </param>
        /// <param name="hashCode">
        ///     The hash code.
        /// </param>
        /// <returns>
        ///     The added string.
        /// </returns>
        private CanonicalString AddEntry(CanonicalString value, int hashCode)
        {
            var index = hashCode & mask;
            // The new entry is pushed onto the head of its bucket's chain. Chain order carries no
            // meaning; lookups walk the whole chain.
            var entry = new CanonicalStringTable.Entry(value, hashCode, entries[index]);
            entries[index] = entry;
            // The post-increment compares the count before this insert with mask, so the table
            // grows once it holds one entry per bucket. For example, with mask 3 (four buckets),
            // the fourth insert sees count 3, calls Grow and leaves count at 4.
            if (count++ == mask) Grow();
            return entry.Value;
        }

        /// <summary>
        ///     Enlarges the table and redistributes its entries.
        /// </summary>
        private void Grow()
        {
            var newMask = mask * pymsha.mckicj(4) + 1;
            var array = entries;
            var array2 = new Entry[newMask + 1];
            var i = 0;
            while (i < array.Length)
            {
                var entry = array[i];
                while (entry != null)
                {
                    // Entries are re-bucketed from their stored HashCode, so no string is hashed
                    // again. The Entry objects themselves move into the new array instead of being
                    // copied.
                    var num = entry.HashCode & newMask;
                    // Next is read before it is overwritten by the relink below; otherwise the
                    // rest of the old chain would be lost.
                    var entry2 = entry.Next;
                    entry.Next = array2[num];
                    array2[num] = entry;
                    entry = entry2;
                }

                i = i + 1;
            }

            // The array and mask are replaced together, after every entry has moved. The old
            // array's chains are broken by the relinking and must not be read again.
            entries = array2;
            mask = newMask;
        }

        /// <summary>
        ///     Represents a node in a linked list.
        /// </summary>
        private sealed class Entry
        {
            /// <summary>
            ///     The canonical string.
            /// </summary>
            public readonly CanonicalString Value;

            /// <summary>
            ///     The hash code.
            /// </summary>
            public readonly int HashCode;

            /// <summary>
            ///     The next entry.
            /// </summary>
            public CanonicalStringTable.Entry Next;

            /// <summary>
            ///     Initializes a new instance of the <see cref="Entry" /> class.
            /// </summary>
            /// <param name="value">
            ///     The canonical string.
            /// </param>
            /// <param name="hashCode">
            ///     The hash code.
            /// </param>
            /// <param name="next">
            ///     The next entry.
            /// </param>
            public Entry(CanonicalString value, int hashCode, CanonicalStringTable.Entry next)
            {
                Value = value;
                HashCode = hashCode;
                Next = next;
            }
        }
    }

    /// <summary>
    ///     Provides the XML fragments of named colors.
    /// </summary>
    internal static class NamedColorXml
    {
        /// <summary>
        ///     Gets the XML fragment corresponding to the specified named color.
        /// </summary>
        /// <param name="color">
        ///     The named color.
        /// </param>
        /// <returns>
        ///     The XML fragment.
        /// </returns>
        internal static string GetXml(pympnf color)
        {
            // Each named color maps to fixed text; no string is built or cached per call.
            switch (color)
            {
                case pympnf.utssbg:
                    return pymsgz.mckicg(585516);
                case pympnf.utssbh:
                    return pymsgz.mckicg(585510);
                case pympnf.utssbi:
                    return pymsgz.mckicg(585488);
                case pympnf.utssbj:
                    return pymsgz.mckicg(585482);
                case pympnf.utssbk:
                    return pymsgz.mckicg(585477);
                case pympnf.utssbl:
                    return pymsgz.mckicg(585720);
                case pympnf.utssbm:
                    return pymsgz.mckicg(585725);
                case pympnf.utssbn:
                    return pymsgz.mckicg(585717);
                case pympnf.utssbo:
                    return pymsgz.mckicg(585710);
                case pympnf.utssbp:
                    return pymsgz.mckicg(585700);
                case pympnf.utssbq:
                    return pymsgz.mckicg(585693);
                case pympnf.utssbr:
                    return pymsgz.mckicg(585680);
                case pympnf.utssbs:
                    return pymsgz.mckicg(585685);
                case pympnf.utssbt:
                    return pymsgz.mckicg(585674);
                case pympnf.utssbu:
                    return pymsgz.mckicg(585679);
                case pympnf.utssbv:
                    return pymsgz.mckicg(585670);
                case pympnf.utssbw:
                    return pymsgz.mckicg(585648);
                case pympnf.utssbx:
                    return pymsgz.mckicg(585653);
                case pympnf.utssby:
                    return pymsgz.mckicg(585655);
                case pympnf.utssbz:
                    return pymsgz.mckicg(585642);
                case pympnf.utssca:
                    return pymsgz.mckicg(585645);
                case pympnf.utsscb:
                    return pymsgz.mckicg(585632);
                case pympnf.utsscc:
                    return pymsgz.mckicg(585635);
                case pympnf.utsscd:
                    return pymsgz.mckicg(585638);
                case pympnf.utssce:
                    return pymsgz.mckicg(585625);
                case pympnf.utsscf:
                    return pymsgz.mckicg(585628);
                case pympnf.utsscg:
                    return pymsgz.mckicg(585631);
                case pympnf.utssch:
                    return pymsgz.mckicg(585619);
                case pympnf.utssci:
                    return pymsgz.mckicg(585623);
                case pympnf.utsscj:
                    return pymsgz.mckicg(585609);
                case pympnf.utssck:
                    return pymsgz.mckicg(585611);
                case pympnf.utsscl:
                    return pymsgz.mckicg(585614);
                case pympnf.utsscm:
                    return pymsgz.mckicg(585601);
                case pympnf.utsscn:
                    return pymsgz.mckicg(585604);
                case pympnf.utssco:
                    return pymsgz.mckicg(585606);
                case pympnf.utsscp:
                    return pymsgz.mckicg(584824);
                case pympnf.utsscq:
                    return pymsgz.mckicg(584826);
                case pympnf.utsscr:
                    return pymsgz.mckicg(584829);
                case pympnf.utsscs:
                    return pymsgz.mckicg(584816);
                case pympnf.utssct:
                    return pymsgz.mckicg(584818);
                case pympnf.utsscu:
                    return pymsgz.mckicg(584821);
                case pympnf.utsscv:
                    return pymsgz.mckicg(584823);
                case pympnf.utsscw:
                    return pymsgz.mckicg(584810);
                case pympnf.utsscx:
                    return pymsgz.mckicg(584813);
                case pympnf.utsscy:
                    return pymsgz.mckicg(584800);
                case pympnf.utsscz:
                    return pymsgz.mckicg(584802);
                case pympnf.utssda:
                    return pymsgz.mckicg(584804);
                case pympnf.utssdb:
                    return pymsgz.mckicg(584806);
                case pympnf.utssdc:
                    return pymsgz.mckicg(584792);
                case pympnf.utssdd:
                    return pymsgz.mckicg(584794);
                case pympnf.utssde:
                    return pymsgz.mckicg(584796);
                case pympnf.utssdf:
                    return pymsgz.mckicg(584798);
                case pympnf.utssdg:
                    return pymsgz.mckicg(584785);
                case pympnf.utssdh:
                    return pymsgz.mckicg(584788);
                case pympnf.utssdi:
                    return pymsgz.mckicg(584790);
            }

            // Any value without a case above, including an undefined numeric value, ends here and
            // throws.
            throw pympmr.vtibvf();
        }
    }

    /// <summary>
    ///     Represents a namespace prefix and whether it was declared by the element in question.
    /// </summary>
    [pymplu]
    internal struct NamespacePrefix
    {
        /// <summary>
        ///     The atomized full XML name.
        /// </summary>
        private readonly pymppc name;

        /// <summary>
        ///     True if the instance was declared by the element in question, false otherwise.
        /// </summary>
        private readonly bool isDeclared;

        /// <summary>
        ///     Initializes a new instance of the <see cref="NamespacePrefix" /> structure.
        /// </summary>
        /// <param name="name">
        ///     The atomized XML name.
        /// </param>
        /// <param name="isDeclared">
        ///     True if the instance was declared by the element in question, false otherwise.
        /// </param>
        public NamespacePrefix(pymppc name, bool isDeclared)
        {
            // A default-constructed instance has a default name and isDeclared false, the same as
            // an undeclared prefix.
            this.name = name;
            this.isDeclared = isDeclared;
        }

        /// <summary>
        ///     Clones the specified <see cref="NamespacePrefix" /> instance.
        /// </summary>
        /// <param name="other">
        ///     The instance.
        /// </param>
        public NamespacePrefix(NamespacePrefix other)
        {
            // Only the name is carried over. The copy always reports IsDeclared false, even when
            // the source was declared, so a prefix copied onto another element does not count as
            // declared there.
            name = other.Name;
            isDeclared = false;
        }

        /// <summary>
        ///     Gets the atomized name.
        /// </summary>
        public pymppc Name
        {
            get { return name; }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is declared.
        /// </summary>
        public bool IsDeclared
        {
            get { return isDeclared; }
        }
    }
}
