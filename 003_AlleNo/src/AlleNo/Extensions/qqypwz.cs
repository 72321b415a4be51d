/*
 * Builds, once per process, a fixed table that maps each qqypwh id to a record holding a qqypwl
 * name id, a qqypwi kind and a qqypxm result type, and answers lookups against it. The static
 * constructor fills the array before any member can run, so jqhkba and jqhkbb only index into it.
 * jqhkba passes the stored name id to qqypwk.iqaplb, while jqhkaz reads from a separate
 * qqypwf-to-string dictionary that it builds on first use. The file also declares two plain data
 * holders and extension predicates that sort qqypxm values into ranges.
 */
using System;
using AlleNo.Extensions;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions {
    internal static partial class qqypwz {
        /// <summary>
        /// Immutable per-id record: all three fields are set once in the constructor and are
        /// readonly, so a row cannot change after the table is built.
        /// </summary>
        private sealed class Entry {
            public readonly qqypwl NameId;
            public readonly qqypwi Kind;
            public readonly qqypxm ResultType;
            public Entry(qqypwl nameId, qqypwi kind, qqypxm resultType) {
                NameId = nameId;
                Kind = kind;
                ResultType = resultType;
            }
        }
        /// <summary>
        /// Indexed by the numeric value of a qqypwh id. Slots the static constructor does not
        /// assign stay null.
        /// </summary>
        static readonly Entry[] table;
        /// <summary>
        /// Filled lazily by jqhkaz and then reused. It stays null until the first name lookup by
        /// qqypwf key.
        /// </summary>
        static Dictionary<qqypwf, string> nameCache;
        /// <summary>
        /// Converts the id to an array index through UInt32 and Int32. An index past the array end
        /// throws IndexOutOfRangeException, and an unassigned slot returns null, so the callers
        /// that read its fields then throw NullReferenceException.
        /// </summary>
        static Entry GetEntry(qqypwh id) {
            return table[(Int32)(UInt32)id];
        }
        /// <summary>
        /// Looks up a display string by qqypwf key. The dictionary comes from jqhkax on the first
        /// call, and later calls reuse it.
        /// </summary>
        public static string jqhkaz(qqypwf key) {
            // The lookup below uses this local copy, so it works on one dictionary reference even
            // if the field is replaced in the meantime.
            var cache = nameCache;
            if (cache == null) {
                cache = jqhkax();
                nameCache = cache;
            }
            // The dictionary indexer throws KeyNotFoundException for a key the built dictionary
            // lacks. No fallback string is returned.
            return cache[key];
        }
        /// <summary>
        /// Resolves an id to its name in two steps: the table gives the stored qqypwl, and
        /// qqypwk.iqaplb turns that into the string.
        /// </summary>
        public static string jqhkba(qqypwh id) {
            return qqypwk.iqaplb(GetEntry(id).NameId);
        }
        /// <summary>
        /// Returns the result type stored for the id without further conversion. Unassigned or
        /// out-of-range ids fail as described for GetEntry.
        /// </summary>
        public static qqypxm jqhkbb(qqypwh id) {
            return GetEntry(id).ResultType;
        }
        /// <summary>
        /// Runs once, before the first access to any static member of this class, so every lookup
        /// sees the finished table.
        /// </summary>
        static qqypwz() {
            // The array length comes from qqytdz.bvtfwh, as do every slot index and stored value
            // below. Each id's numeric value must be smaller than this length.
            var entries = new Entry[qqytdz.bvtfwh(2317)];

            // The name id passes through a byte cast, so in the default unchecked context only the
            // low 8 bits of the computed value are kept before conversion to qqypwl.
            entries[qqytdz.bvtfwh(1)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(573), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(0)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(31), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(5)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(32), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(380));
            entries[qqytdz.bvtfwh(6)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(33), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(334));
            entries[qqytdz.bvtfwh(7)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(20), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(13));
            entries[qqytdz.bvtfwh(4)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(34), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(15));
            entries[qqytdz.bvtfwh(8)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(3), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(324));
            entries[qqytdz.bvtfwh(16)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(678), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(335));
            entries[qqytdz.bvtfwh(9)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(383), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(342));
            entries[qqytdz.bvtfwh(22)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(385), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(404));
            entries[qqytdz.bvtfwh(18)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(43), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(339));
            entries[qqytdz.bvtfwh(21)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(418), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(349));
            entries[qqytdz.bvtfwh(28)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(386), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(17)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(366), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(29)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(846), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(368));
            entries[qqytdz.bvtfwh(26)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(24), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(573));
            // Rows like this one pair their id with kind and result values other than the repeated
            // qqytdz.bvtfwh(331) and qqytdz.bvtfwh(386) pair that many rows in this table use.
            entries[qqytdz.bvtfwh(30)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(1255), (qqypwi)qqytdz.bvtfwh(1255), (qqypxm)qqytdz.bvtfwh(297));
            entries[qqytdz.bvtfwh(31)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(1849), (qqypwi)qqytdz.bvtfwh(846), (qqypxm)qqytdz.bvtfwh(294));
            entries[qqytdz.bvtfwh(32)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(644), (qqypwi)qqytdz.bvtfwh(24), (qqypxm)qqytdz.bvtfwh(42));
            entries[qqytdz.bvtfwh(33)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(2212), (qqypwi)qqytdz.bvtfwh(36), (qqypxm)qqytdz.bvtfwh(2212));
            entries[qqytdz.bvtfwh(20)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(35), (qqypwi)qqytdz.bvtfwh(37), (qqypxm)qqytdz.bvtfwh(35));
            entries[qqytdz.bvtfwh(34)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(36), (qqypwi)qqytdz.bvtfwh(2213), (qqypxm)qqytdz.bvtfwh(36));
            entries[qqytdz.bvtfwh(3)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(37), (qqypwi)qqytdz.bvtfwh(2210), (qqypxm)qqytdz.bvtfwh(37));
            entries[qqytdz.bvtfwh(678)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(38), (qqypwi)qqytdz.bvtfwh(38), (qqypxm)qqytdz.bvtfwh(38));
            entries[qqytdz.bvtfwh(383)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(2213), (qqypwi)qqytdz.bvtfwh(2214), (qqypxm)qqytdz.bvtfwh(2213));
            entries[qqytdz.bvtfwh(385)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(18), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(43)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(7), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(418)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(2214), (qqypwi)qqytdz.bvtfwh(1849), (qqypxm)qqytdz.bvtfwh(301));
            entries[qqytdz.bvtfwh(386)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(2210), (qqypwi)qqytdz.bvtfwh(644), (qqypxm)qqytdz.bvtfwh(366));
            entries[qqytdz.bvtfwh(382)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(1785), (qqypwi)qqytdz.bvtfwh(43), (qqypxm)qqytdz.bvtfwh(2214));
            entries[qqytdz.bvtfwh(447)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(39), (qqypwi)qqytdz.bvtfwh(418), (qqypxm)qqytdz.bvtfwh(2210));
            entries[qqytdz.bvtfwh(846)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(40), (qqypwi)qqytdz.bvtfwh(386), (qqypxm)qqytdz.bvtfwh(1785));
            entries[qqytdz.bvtfwh(24)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(41), (qqypwi)qqytdz.bvtfwh(382), (qqypxm)qqytdz.bvtfwh(39));
            entries[qqytdz.bvtfwh(1255)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(27), (qqypwi)qqytdz.bvtfwh(447), (qqypxm)qqytdz.bvtfwh(40));
            entries[qqytdz.bvtfwh(1849)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(573), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(644)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(1785), (qqypwi)qqytdz.bvtfwh(34), (qqypxm)qqytdz.bvtfwh(27));
            entries[qqytdz.bvtfwh(2212)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(39), (qqypwi)qqytdz.bvtfwh(3), (qqypxm)qqytdz.bvtfwh(41));
            entries[qqytdz.bvtfwh(35)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(42), (qqypwi)qqytdz.bvtfwh(678), (qqypxm)qqytdz.bvtfwh(574));
            entries[qqytdz.bvtfwh(36)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(297), (qqypwi)qqytdz.bvtfwh(40), (qqypxm)qqytdz.bvtfwh(644));
            entries[qqytdz.bvtfwh(37)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(294), (qqypwi)qqytdz.bvtfwh(383), (qqypxm)qqytdz.bvtfwh(2214));
            entries[qqytdz.bvtfwh(38)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(574), (qqypwi)qqytdz.bvtfwh(385), (qqypxm)qqytdz.bvtfwh(2210));
            entries[qqytdz.bvtfwh(2213)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(29), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(33));
            entries[qqytdz.bvtfwh(2214)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(8), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(2210)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(26), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(1785)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(0), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(39)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(6), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(40)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(5), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(41)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(1), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(27)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(573), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(42)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(40), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(297)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(644), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(294)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(382), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(574)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(28), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(301)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(4), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(366)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(21), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(573)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(17), (qqypwi)qqytdz.bvtfwh(1785), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(368)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(9), (qqypwi)qqytdz.bvtfwh(39), (qqypxm)qqytdz.bvtfwh(386));
            // From here on, several different ids store identical rows. The mapping is therefore
            // many-to-one, and a name or result type cannot be traced back to a single id.
            entries[qqytdz.bvtfwh(559)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(573), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(11)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(573), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(1361)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(573), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(365)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(294), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(2214));
            entries[qqytdz.bvtfwh(364)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(574), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(2210));
            entries[qqytdz.bvtfwh(695)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(301), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(369)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(22), (qqypwi)qqytdz.bvtfwh(20), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(19)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(16), (qqypwi)qqytdz.bvtfwh(33), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(44)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(573), (qqypwi)qqytdz.bvtfwh(2212), (qqypxm)qqytdz.bvtfwh(386));
            entries[qqytdz.bvtfwh(1256)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(573), (qqypwi)qqytdz.bvtfwh(35), (qqypxm)qqytdz.bvtfwh(386));
            // Slot index qqytdz.bvtfwh(2316) sits one argument below the qqytdz.bvtfwh(2317) used
            // for the array length, which suggests it is the last slot. This holds only if the
            // function returns consecutive values for these arguments.
            entries[qqytdz.bvtfwh(2316)] = new Entry((qqypwl)(byte)qqytdz.bvtfwh(573), (qqypwi)qqytdz.bvtfwh(331), (qqypxm)qqytdz.bvtfwh(386));
            // The array is assigned to the static field only after all slots are written, so the
            // field never refers to a partly filled table.
            table = entries;
        }
    }

    /// <summary>
    /// Immutable value triple of a qqyqbi and two flags, all set together by the constructor. Being
    /// a struct, it is copied on assignment.
    /// </summary>
    [qqypva]
    internal struct qqypxa {
        public readonly qqyqbi saykcn;
        public readonly bool saykco;
        public readonly bool saykcp;
        public qqypxa(qqyqbi value, bool first, bool second) {
            saykcn = value;
            saykco = first;
            saykcp = second;
        }
    }

    /// <summary>
    /// Mutable holder whose three public fields carry no initializers, so the list starts out null
    /// until a caller assigns it.
    /// </summary>
    internal sealed class qqypxb {
        public Int32 qffffy;
        public qqyqba qffffz;
        public List<qqypzr> qfffga;
    }

    /// <summary>
    /// Classifies qqypxm values by comparing their integer value with thresholds computed through
    /// qqytdz.bvtfwh.
    /// </summary>
    static class qqypxn {
        /// <summary>
        /// Below the threshold qqytdz.bvtfwh(2212), the answer is the fixed result of
        /// qqytdz.bvtfwh(1) != 0. At or above it, the answer depends on whether the value exceeds
        /// qqytdz.bvtfwh(2213).
        /// </summary>
        public static Boolean exiwsy(this qqypxm type) {
            // The comparison becomes 1 or 0 and is then matched against qqytdz.bvtfwh(1), so the
            // sense of the upper test depends on what that call returns.
            if (qqytdz.bvtfwh(2212) <= (Int32)type)
                return ((Int32)type > qqytdz.bvtfwh(2213) ? 1 : 0) == qqytdz.bvtfwh(1);
            return qqytdz.bvtfwh(1) != 0;
        }
        /// <summary>
        /// Values are checked in three tiers: a low range up to qqytdz.bvtfwh(27), then a small set
        /// of exceptions, then everything else. The first and last tiers share the same result.
        /// </summary>
        public static Boolean exiwsz(this qqypxm type) {
            if ((Int32)type <= qqytdz.bvtfwh(27)) return qqytdz.bvtfwh(1) != 0;
            // The unsigned subtraction checks a whole range in one comparison. With a range start
            // S and width W, a value of S + 2 gives 2, which is within W, while S - 1 wraps to
            // 4294967295 and fails, so values below S never match.
            if ((Int32)type == qqytdz.bvtfwh(574) || (Int32)type == qqytdz.bvtfwh(364) || (UInt32)((Int32)type - qqytdz.bvtfwh(2317)) <= (UInt32)qqytdz.bvtfwh(5)) return qqytdz.bvtfwh(0) != 0;
            return qqytdz.bvtfwh(1) != 0;
        }
    }
}
