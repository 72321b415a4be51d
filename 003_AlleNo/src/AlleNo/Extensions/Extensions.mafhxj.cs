/*
 * Keeps a static registry that maps a (name, scope) pair to a chain of records, so a name can be
 * looked up within one scope and the first record whose type bits match the request is returned.
 * aalegp stores the scope on a record and then registers it. The first record for a key goes into
 * the dictionary, and any later ones are linked to the end of that record's chain through dqmufp.
 * aalego finds the key and walks the chain in registration order. Records of kind spmusx or spmutb
 * are never registered, so aalego cannot find them.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions {
    internal static class mafhxj
    {
        /// <summary>
        /// Holds only the head of each chain. Records added later for the same key are reached
        /// through dqmufp.
        /// </summary>
        static readonly Dictionary<RecordKey, mafhxf> records = new Dictionary<RecordKey, mafhxf>();
        [mafhti]
        struct RecordKey : IEquatable<RecordKey>
        {
            readonly mafhun name;

            readonly mafhwz scope;

            public RecordKey(mafhun name, mafhwz scope)
            {
                this.name = name;
                this.scope = scope;
            }

            /// <summary>
            /// Both pairs of fields are cast to object, so == compares references and no overridden
            /// Equals is used. Two distinct but equal name objects give two different keys.
            /// </summary>
            public bool Equals(RecordKey other)
            {
                object obj = this.name;
                object primaryName = other.name;
                if (obj == primaryName)
                {
                    object obj2 = this.scope;
                    object definingType = other.scope;
                    return obj2 == definingType;
                }
                return false;
            }

            public override int GetHashCode()
            {
                return this.name.GetHashCode() ^ this.scope.GetHashCode();
            }
        }
        public static mafhxf aalego(mafhun name, mafhwz scope, mafhxi flags)
        {
            mafhxf record;
            // Returns null when nothing was ever registered under this exact name and scope pair.
            if (!records.TryGetValue(new RecordKey(name, scope), out record))
            {
                return null;
            }
            return FindRecord(record, flags);
        }

        public static void aalegp(mafhwz scope, mafhxf record)
        {
            // The scope has to be stored before UpdateScope runs, because UpdateScope builds the
            // key from dqmufn.
            record.dqmufn = scope;
            UpdateScope(record);
        }

        private static void UpdateScope(mafhxf record)
        {
            mafhxg recordType = record.ieiimw();
            if (recordType == mafhxg.spmusx || recordType == mafhxg.spmutb)
            {
                return;
            }

            RecordKey key = new RecordKey(record.dqmufm, record.dqmufn);
            mafhxf scopedRecord;
            if (!records.TryGetValue(key, out scopedRecord))
            {
                records.Add(key, record);
                return;
            }

            // Walks to the tail so new records are appended and the chain keeps registration
            // order. FindRecord therefore prefers the earliest matching record.
            while (scopedRecord.dqmufp != null)
            {
                scopedRecord = scopedRecord.dqmufp;
            }
            scopedRecord.dqmufp = record;
        }

        private static mafhxf FindRecord(mafhxf firstRecord, mafhxi flags)
        {
            while (true)
            {
                // A record matches when it shares any bit with the requested flags. For example,
                // flags 0b0110 and a record mask of 0b0100 match.
                if (((long)flags & (long)firstRecord.ieiimy()) != 0L)
                {
                    return firstRecord;
                }

                firstRecord = firstRecord.dqmufp;
                if (firstRecord != null)
                {
                    continue;
                }

                break;
            }

            return null;
        }
    }
}
