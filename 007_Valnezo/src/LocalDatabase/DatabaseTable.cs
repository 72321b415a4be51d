using MySql.Data.MySqlClient;
using System;

namespace Valnezo.LocalDatabase
{
    /// <summary>
    /// An abstract base for database records
    /// </summary>
    public abstract class DatabaseTable
    {
        /// <summary>
        /// The time, when the record was <b>last</b> altered.
        /// </summary>
        public DateTime? Timestamp { get; protected set; } = null;

        /// <summary>
        /// Null until the record has been given an id.
        /// </summary>
        private uint? id = null;

        /// <summary>
        /// The unique id for the entry in the database table.
        /// </summary>
        public uint? Id
        {
            get { return id; }
            set 
            {
                // Setting Id on a record marked as deleted throws, even if the value is unchanged.
                if (Deleted)
                    throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
                id = value;
                // ChangesMade is set only while TrackChanges is on, so Id can be assigned during
                // loading without marking the record as changed.
                if (TrackChanges)
                    ChangesMade = true;
            }
        }

        /// <summary>
        /// The original id of the record in the database.
        /// <b>Do not change it.</b>
        /// </summary>
        protected uint? OriginalId { get; set; } = null;

        /// <summary>
        /// Indicating, whether the record has changed in comparison to the database.
        /// </summary>
        public bool ChangesMade { get; protected set; } = false;

        /// <summary>
        /// The record will save whether it has to change ChangesMade by itself.
        /// </summary>
        protected bool TrackChanges { get; set; }

        /// <summary>
        /// Once this is true, Id can no longer be set.
        /// </summary>
        protected bool Deleted = false;

        protected DatabaseTable() { }
    }
}
