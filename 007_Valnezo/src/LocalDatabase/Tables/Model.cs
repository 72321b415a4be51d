/*
 * Gives read-only access to the local models table and mirrors it from the remote server. ById and
 * All go through ParseFromResult, which keeps one Model per id in the static Cache and refills
 * that object when a row is read again; the properties have private setters and Save and Delete do
 * nothing, so local rows change only through Sync. Sync lists the local ids and timestamps, then
 * updates rows that are newer on the server, inserts rows missing locally and deletes local rows
 * the server lacks, reporting progress to Global.ProgressForm. Sync writes only to the table, so
 * cached objects keep their old values until they are read again with forceReload.
 */
using MySql.Data.MySqlClient;
using Valnezo.RemoteDatabase;
using System;
using System.Collections.Generic;

namespace Valnezo.LocalDatabase.Tables
{
    /// <summary>
    /// One row of models; instances come only from ParseFromResult, since the constructor is
    /// protected.
    /// </summary>
    public class Model : DatabaseTable, IDisposable, IRecord
    {
        public const string TableName = "models";

        #region Stored Fields
        /// <summary>
        /// Private setters skip the deleted check and never mark the record dirty, so only
        /// ParseFromResult and Dispose assign these values.
        /// </summary>
        public string Name { get; private set; }
        public decimal MinimumPortion { get; private set; }
        public decimal MaximumPortion { get; private set; }
        public uint QrCodeVersion { get; private set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Makes Dispose(bool) clear the fields only once.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// TrackChanges stays off for a Model, since ParseFromResult never turns it on.
        /// </summary>
        protected Model() : base()
        {
            TrackChanges = false;
        }

        ~Model()
        {
            Dispose(false);
        }
        #endregion

        #region Access
        /// <summary>
        /// Builds or refreshes the cached Model for the current reader row while holding the Cache
        /// lock. Only an unreadable id fails the row, which is logged and returns null; every other
        /// column falls back to a default.
        /// </summary>
        protected static Model ParseFromResult(MySqlDataReader result)
        {
            Model r;
            lock (Cache) // be threadsave
            {
                try
                {
                    uint id = result.GetUInt32("id");
                    if (Cache.ContainsKey(id))
                    {
                        r = Cache[id];
                        r.TrackChanges = false;
                        r.ChangesMade = false;
                    }
                    else
                    {
                        r = new Model();
                        Cache.Add(id, r);
                    }

                    r.OriginalId = r.Id = id;
                    // For id 12 with an unreadable name, the name becomes Modell ID#12.
                    try { r.Name = result.GetString("name") ?? "Modell ID#" + r.Id.ToString(); } catch { r.Name = "Modell ID#" + r.Id.ToString(); }
                    try { r.Timestamp = result.GetDateTime("tstamp"); } catch { r.Timestamp = null; }
                    // An unreadable minimum_portion becomes 0.15, an unreadable maximum_portion
                    // 1.2 and an unreadable qrcode_version 1.
                    try { r.MinimumPortion = result.GetDecimal("minimum_portion"); } catch { r.MinimumPortion = 0.15m; }
                    try { r.MaximumPortion = result.GetDecimal("maximum_portion"); } catch { r.MaximumPortion = 1.2m; }
                    try { r.QrCodeVersion = result.GetUInt32("qrcode_version"); } catch { r.QrCodeVersion = 1; }
                }
                catch (Exception e)
                {
                    Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", e.Message);
                    return null;
                }
            }

            return r;
        }

        public static Model ById(uint id)
        {
            return ById(id, false);
        }

        /// <summary>
        /// Cache hits return without a query unless forceReload is set; otherwise the first
        /// matching row is parsed, and no row, a null connection or a logged query failure all give
        /// null.
        /// </summary>
        public static Model ById(uint id, bool forceReload)
        {
            if (Cache.ContainsKey(id) && !forceReload) return Cache[id];

            using (MySqlConnection conn = Manager.NewConnection)
            {
                if (conn != null)
                {
                    using (MySqlCommand cmd = new MySqlCommand(@"SELECT * FROM `" + TableName + "` WHERE id = @id", conn))
                    {
                        cmd.Parameters.AddWithValue("@id", id);
                        Manager.DatabaseQuery(null, cmd);
                        cmd.Prepare();
                        try
                        {
                            using (MySqlDataReader result = cmd.ExecuteReader())
                            {
                                while (result.Read())
                                {
                                    return ParseFromResult(result);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", e.Message);
                        }
                    }
                }
                Manager.Release(conn);
            }
            return null;
        }

        public void Save()
        {
            // You cannot save something at this point
        }

        public void Delete()
        {
            // You cannot delete something at this point
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clears the ids, the name and the timestamp and leaves tracking off.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // free managed resources
                }

                OriginalId = Id = null;
                Name = null;
                Timestamp = null;
                TrackChanges = false;
                ChangesMade = false;
                disposed = true;
            }
        }

        public static RecordCollection<Model> All() { return All(false); }
        /// <summary>
        /// Reads every row into a new collection; cached ids reuse the cached object as it is
        /// unless forceReload parses them again, and a query failure is logged and returns the rows
        /// read so far.
        /// </summary>
        public static RecordCollection<Model> All(bool forceReload)
        {
            RecordCollection<Model> r = new RecordCollection<Model>();
            using (MySqlConnection conn = Manager.NewConnection)
            {
                if (conn != null)
                {
                    using (MySqlCommand cmd = new MySqlCommand(@"SELECT * FROM `" + TableName + "`", conn))
                    {
                        Manager.DatabaseQuery(null, cmd);
                        try
                        {
                            using (MySqlDataReader result = cmd.ExecuteReader())
                            {
                                while (result.Read())
                                {
                                    if (!Cache.ContainsKey(result.GetUInt32("id")) || forceReload) // not in cache at all
                                    {
                                        r.Add(result.GetUInt32("id"), ParseFromResult(result));
                                    }
                                    else
                                    {
                                        r.Add(result.GetUInt32("id"), Cache[result.GetUInt32("id")]);
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", e.Message);
                        }
                    }
                }
                Manager.Release(conn);
            }
            return r;
        }

        /// <summary>
        /// Refreshes the object cached under OriginalId in place, so ById's return value is not
        /// needed.
        /// </summary>
        public void Reload()
        {
            if (OriginalId != null)
            {
                ById(OriginalId.Value, true);
            }
        }

        /// <summary>
        /// Re-entry guard, set together with Manager.Syncing while a sync runs.
        /// </summary>
        public static bool Syncing = false;
        /// <summary>
        /// Mirrors the server's models table in three steps. It updates local rows the server has
        /// changed, inserts rows the local copy lacks, then deletes local rows the server no longer
        /// has. Any failure is logged and the flags are still reset.
        /// </summary>
        public static void Sync()
        {
            // A call made while a sync runs, or while Manager.PauseSync is set, returns at once
            // without touching either flag.
            if (Syncing || Manager.PauseSync) return;
            Manager.Syncing = Syncing = true;
            // A total of 0 shows the step before the number of rows to copy is known.
            Global.ProgressForm.ProgressCallback("Modelle sync", 0, 0);

            try
            {
                using (MySqlConnection localconn = Manager.NewConnection)
                {
                    List<string> updatefields = new List<string>();
                    List<string> insertfields = new List<string>();
                    List<KeyValuePair<string, DateTime>> tstampparams = new List<KeyValuePair<string, DateTime>>();
                    // Each local row adds a timestamp condition and its id. With local rows id 4
                    // at T0 and id 9 at T1, updatefields holds (`id` = 4 AND `tstamp` > @tstamp0)
                    // and (`id` = 9 AND `tstamp` > @tstamp1), tstampparams maps those names to T0
                    // and T1, and insertfields holds 4 and 9.
                    using (MySqlCommand localselectcmd = new MySqlCommand(@"SELECT `id`, `tstamp` FROM `models`", localconn))
                    {
                        using (MySqlDataReader localid = localselectcmd.ExecuteReader())
                        {
                            while (localid.Read())
                            {
                                // Numbering by the list count gives each row its own parameter
                                // name, so the same parameter set can be added to both remote
                                // queries below.
                                string tstampparam = "@tstamp" + tstampparams.Count.ToString();
                                tstampparams.Add(new KeyValuePair<string, DateTime>(tstampparam, localid.GetDateTime("tstamp")));
                                updatefields.Add("(`id` = " + localid.GetUInt32("id").ToString() + " AND `tstamp` > " + tstampparam + ")");
                                insertfields.Add(localid.GetUInt32("id").ToString());
                            }
                            localid.Close();
                        }
                    }
                    // With no local rows, WHERE 0 matches nothing, so no updates run, while the
                    // empty insert filter selects every remote row for insertion.
                    string updatewhere =            updatefields.Count > 0 ? " WHERE " + String.Join(" OR ", updatefields) : " WHERE 0";
                    string insertwhere = insertfields.Count > 0 ? " WHERE `id` NOT IN (" + String.Join(", ", insertfields) + ")" : "";
                    // Used only for the progress total: remote rows that are newer or missing
                    // locally, which matches the number of updates and inserts that follow; with
                    // no local rows it counts the whole remote table.
                    string deletewhere = updatefields.Count > 0 ?    " WHERE " + String.Join(" OR ", updatefields) + " OR `id` NOT IN ("+ String.Join(", ", insertfields) + ")" : "";

                    // Remote rows are read on their own connection while local statements run on
                    // localconn, since a MySQL connection cannot run another command while a
                    // reader is open on it.
                    using (MySqlConnection remoteconn = RemoteDatabase.Manager.NewConnection)
                    {
                        uint sum = 0;
                        using (MySqlCommand remoteselectcmd = new MySqlCommand(@"SELECT COUNT(*) FROM `models`" + deletewhere, remoteconn))
                        {
                            foreach (KeyValuePair<string, DateTime> tstamp in tstampparams) remoteselectcmd.Parameters.AddWithValue(tstamp.Key, tstamp.Value);
                            Manager.DatabaseQuery(null, remoteselectcmd);
                            var count = remoteselectcmd.ExecuteScalar();
                            // COUNT(*) comes back as a 64-bit value, so it is unboxed as long
                            // before narrowing to uint.
                            sum = (uint)((long)count);
                        }
                        Global.ProgressForm.ProgressCallback("Modelle sync", sum, 0);
                        uint progress = 0;
                        // Update phase: each remote row newer than its local copy overwrites the
                        // local row with the same id, remote timestamp included, so the next sync
                        // sees both sides as equal.
                        using (MySqlCommand remoteselectallcmd = new MySqlCommand(@"SELECT * FROM `models`" + updatewhere, remoteconn))
                        {
                            foreach (KeyValuePair<string, DateTime> tstamp in tstampparams) remoteselectallcmd.Parameters.AddWithValue(tstamp.Key, tstamp.Value);
                            Manager.DatabaseQuery(null, remoteselectallcmd);
                            using (MySqlDataReader remoteallresult = remoteselectallcmd.ExecuteReader())
                            {
                                while (remoteallresult.Read())
                                {
                                    using (MySqlCommand localupdatecmd = new MySqlCommand(@"UPDATE `models` SET name = @name, tstamp = @tstamp, minimum_portion = @minimum_portion, maximum_portion = @maximum_portion, qrcode_version = @qrcode_version WHERE id = @id", localconn))
                                    {
                                        progress++;
                                        Global.ProgressForm.ProgressCallback("Modelle sync", sum, progress);
                                        localupdatecmd.Parameters.AddWithValue("@id", remoteallresult.GetUInt32("id"));
                                        localupdatecmd.Parameters.AddWithValue("@tstamp", remoteallresult.GetDateTime("tstamp"));
                                        localupdatecmd.Parameters.AddWithValue("@name", remoteallresult.GetString("name"));
                                        localupdatecmd.Parameters.AddWithValue("@minimum_portion", remoteallresult.GetDecimal("minimum_portion"));
                                        localupdatecmd.Parameters.AddWithValue("@maximum_portion", remoteallresult.GetDecimal("maximum_portion"));
                                        localupdatecmd.Parameters.AddWithValue("@qrcode_version", remoteallresult.GetUInt32("qrcode_version"));
                                        Manager.DatabaseQuery(null, localupdatecmd);
                                        localupdatecmd.Prepare();
                                        localupdatecmd.ExecuteNonQuery();
                                    }
                                }
                                remoteallresult.Close();
                            }
                        }

                        // Insert phase: remote rows whose ids are not present locally are inserted
                        // with their remote id, so ids match on both sides.
                        using (MySqlCommand remoteselectallcmd = new MySqlCommand(@"SELECT * FROM `models`" + insertwhere, remoteconn))
                        {
                            Manager.DatabaseQuery(null, remoteselectallcmd);
                            using (MySqlDataReader remoteallresult = remoteselectallcmd.ExecuteReader())
                            {
                                while (remoteallresult.Read())
                                {
                                    using (MySqlCommand localinsertcmd = new MySqlCommand(@"INSERT INTO `models` SET name = @name, tstamp = @tstamp, minimum_portion = @minimum_portion, maximum_portion = @maximum_portion, qrcode_version = @qrcode_version, id = @id", localconn))
                                    {
                                        progress++;
                                        Global.ProgressForm.ProgressCallback("Modelle sync", sum, progress);
                                        localinsertcmd.Parameters.AddWithValue("@id", remoteallresult.GetUInt32("id"));
                                        localinsertcmd.Parameters.AddWithValue("@tstamp", remoteallresult.GetDateTime("tstamp"));
                                        localinsertcmd.Parameters.AddWithValue("@name", remoteallresult.GetString("name"));
                                        localinsertcmd.Parameters.AddWithValue("@minimum_portion", remoteallresult.GetDecimal("minimum_portion"));
                                        localinsertcmd.Parameters.AddWithValue("@maximum_portion", remoteallresult.GetDecimal("maximum_portion"));
                                        localinsertcmd.Parameters.AddWithValue("@qrcode_version", remoteallresult.GetUInt32("qrcode_version"));
                                        Manager.DatabaseQuery(null, localinsertcmd);
                                        localinsertcmd.Prepare();
                                        localinsertcmd.ExecuteNonQuery();
                                    }
                                }
                                remoteallresult.Close();
                            }
                        }

                        // Delete phase: all remote ids are collected, and local rows outside that
                        // list are deleted. An empty remote table gives NOT IN (), which MySQL
                        // rejects, so the error is logged and no local row is deleted.
                        List<string> remoteids = new List<string>();
                        using (MySqlCommand remoteselectallcmd = new MySqlCommand(@"SELECT `id` FROM `models`", remoteconn))
                        {
                            Manager.DatabaseQuery(null, remoteselectallcmd);
                            using (MySqlDataReader remoteallresult = remoteselectallcmd.ExecuteReader())
                            {
                                while (remoteallresult.Read())
                                {
                                    remoteids.Add(remoteallresult.GetUInt32("id").ToString());

                                }
                                remoteallresult.Close();
                            }
                        }
                        using (MySqlCommand localdelcmd = new MySqlCommand(@"DELETE FROM `models` WHERE `id` NOT IN (" + String.Join(", ", remoteids) + ")", localconn))
                        {
                            Manager.DatabaseQuery(null, localdelcmd);
                            localdelcmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure ends the sync at that point; rows already updated or inserted stay as
                // written.
                Valnezo.Log.Manager.Add("Model.Sync", "Beim Synchronisieren der Modelle trat ein Fehler auf", ex, Valnezo.Log.Type.Error);
            }

            // Reset after the catch, so a failed sync does not block later ones.
            Manager.Syncing = Syncing = false;
        }


        #endregion


        #region Members
        /// <summary>
        /// One Model per id for the process; ParseFromResult adds entries, and nothing in this
        /// class removes them.
        /// </summary>
        protected static Dictionary<uint, Model> Cache = new Dictionary<uint, Model>();
        #endregion
    }
}
