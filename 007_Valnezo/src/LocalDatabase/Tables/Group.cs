/*
 * Maps rows of the local groups table to Group objects that hold a name and four permission flags,
 * and keeps one object per id in the static Cache. ById and All read rows and pass them to
 * ParseFromResult, which refills the cached instance for that id or creates and caches a new one,
 * so every lookup of an id returns the same object. Property setters mark the record dirty only
 * while TrackChanges is on, and Save writes only dirty records, matching the row by OriginalId.
 * Delete removes the row, drops the cache entry and disposes the object. The static helpers insert
 * rows directly and retry behind message boxes until they succeed or the user cancels.
 */
using MySql.Data.MySqlClient;
using Valnezo.RemoteDatabase;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Valnezo.LocalDatabase.Tables
{
    /// <summary>
    /// Each instance stands for one row; outside subclasses, callers get instances only through
    /// ById or All, since the constructor is protected.
    /// </summary>
    public class Group : DatabaseTable, IDisposable, IRecord
    {
        /// <summary>
        /// Spliced into the SQL text of the instance queries; CheckAdminGroups and Create write the
        /// table name literally instead.
        /// </summary>
        public const string TableName = "groups";

        #region Stored Fields
        string name;
        /// <summary>
        /// Setter pattern shared by every stored field below: it throws once Delete has marked the
        /// record deleted, and it sets ChangesMade only while TrackChanges is true, which is what
        /// lets ParseFromResult fill fields without making the record dirty.
        /// </summary>
        public string Name
        {
            set
            {
                if (Deleted) throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
                name = value;
                if (TrackChanges)
                {
                    ChangesMade = true;
                }
            }
            get
            {
                return name;
            }
        }
        bool canEinstellungen;
        /// <summary>
        /// Stored as an integer column: ParseFromResult reads any value above zero as true, and
        /// Save writes 1 or 0.
        /// </summary>
        public bool CanEinstellungen
        {
            set
            {
                if (Deleted) throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
                canEinstellungen = value;
                if (TrackChanges)
                {
                    ChangesMade = true;
                }
            }
            get
            {
                return canEinstellungen;
            }
        }
        bool canKunden;
        public bool CanKunden
        {
            set
            {
                if (Deleted) throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
                canKunden = value;
                if (TrackChanges)
                {
                    ChangesMade = true;
                }
            }
            get
            {
                return canKunden;
            }
        }
        bool canProdukte;
        public bool CanProdukte
        {
            set
            {
                if (Deleted) throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
                canProdukte = value;
                if (TrackChanges)
                {
                    ChangesMade = true;
                }
            }
            get
            {
                return canProdukte;
            }
        }
        bool canKasse;
        public bool CanKasse
        {
            set
            {
                if (Deleted) throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
                canKasse = value;
                if (TrackChanges)
                {
                    ChangesMade = true;
                }
            }
            get
            {
                return canKasse;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Makes Dispose(bool) reset the fields only once, whether it is reached through Dispose()
        /// or through the finalizer.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Tracking starts off so that the first filling in ParseFromResult does not count as a
        /// change; ParseFromResult turns it on when it is done.
        /// </summary>
        protected Group() : base()
        {
            TrackChanges = false;
        }

        /// <summary>
        /// Runs only when Dispose() was not called, since Dispose() suppresses finalization.
        /// </summary>
        ~Group()
        {
            Dispose(false);
        }
        #endregion

        #region Access
        /// <summary>
        /// Turns the current reader row into a Group. The lock covers the lookup and insert into
        /// Cache, so two threads parsing the same id end up with one instance. A row whose id
        /// cannot be read is logged and yields null; any other unreadable column falls back to a
        /// default instead of failing the row.
        /// </summary>
        protected static Group ParseFromResult(MySqlDataReader result)
        {
            Group r;
            lock (Cache) // be threadsave
            {
                try
                {
                    uint id = result.GetUInt32("id");
                    if (Cache.ContainsKey(id))
                    {
                        r = Cache[id];
                        // Refilling a cached object discards any unsaved edits on it; tracking is
                        // off while the fields are rewritten, so the refill does not mark it
                        // dirty.
                        r.TrackChanges = false;
                        r.ChangesMade = false;
                    }
                    else
                    {
                        r = new Group();
                        Cache.Add(id, r);
                    }

                    // OriginalId is the key that Save and Delete use in their WHERE clauses, so
                    // both ids start equal to the id in the row.
                    r.OriginalId = r.Id = id;
                    // For id 7 with an unreadable name, the name becomes GROUP ID#7.
                    try { r.Name = result.GetString("name") ?? "GROUP ID#" + r.Id.ToString(); } catch { r.Name = "GROUP ID#" + r.Id.ToString(); }
                    try { r.Timestamp = result.GetDateTime("tstamp"); } catch { r.Timestamp = null; }
                    // A stored 2 reads as true, just as 1 does; a missing or unreadable column
                    // reads as false.
                    try { r.CanEinstellungen = result.GetUInt16("canEinstellungen") > 0; } catch { r.CanEinstellungen = false; }
                    try { r.CanKunden = result.GetUInt16("canKunden") > 0; } catch { r.CanKunden = false; }
                    try { r.CanKasse = result.GetUInt16("canKasse") > 0; } catch { r.CanKasse = false; }
                    try { r.CanProdukte = result.GetUInt16("canProdukte") > 0; } catch { r.CanProdukte = false; }
                    // From here on, setter calls made by callers count as changes for Save.
                    r.TrackChanges = true;
                }
                catch (Exception e)
                {
                    Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", e.Message);
                    return null;
                }
            }

            return r;
        }

        /// <summary>
        /// Returns the cached object without touching the database when the id is already loaded.
        /// </summary>
        public static Group ById(uint id)
        {
            return ById(id, false);
        }

        /// <summary>
        /// With forceReload the row is queried even when cached, and ParseFromResult then refreshes
        /// that same cached object in place. It returns the parsed first row; when no row matches,
        /// the connection is null or the query fails, it returns null, the last case after logging.
        /// </summary>
        public static Group ById(uint id, bool forceReload)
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

        /// <summary>
        /// Does nothing unless a setter changed a field while tracking was on. The UPDATE matches
        /// the row by OriginalId and can also write a new Id: a record loaded as id 3 whose Id was
        /// set to 5 runs SET id = 5 WHERE id = 3, and the cache entry then moves from key 3 to key
        /// 5. The server sets tstamp to NOW(), which is not read back into Timestamp. On failure
        /// the error is logged and ChangesMade stays set, so a later Save tries again.
        /// </summary>
        public void Save()
        {
            if (ChangesMade)
            {
                using (MySqlConnection conn = Manager.NewConnection)
                {
                    if (conn != null)
                    {
                        using (MySqlCommand cmd = new MySqlCommand(@"UPDATE `" + TableName + "` SET id = @id, name = @name, canEinstellungen = @canEinstellungen,canKasse = @canKasse, canProdukte = @canProdukte, canKunden = @canKunden, tstamp = NOW() WHERE id = @oid", conn))
                        {
                            cmd.Parameters.AddWithValue("@id", Id);
                            cmd.Parameters.AddWithValue("@name", name);
                            cmd.Parameters.AddWithValue("@canEinstellungen", canEinstellungen ? 1 : 0);
                            cmd.Parameters.AddWithValue("@canKunden", canKunden ? 1:0);
                            cmd.Parameters.AddWithValue("@canKasse", canKasse ? 1 : 0);
                            cmd.Parameters.AddWithValue("@canProdukte", canProdukte ? 1 : 0);
                            cmd.Parameters.AddWithValue("@oid", OriginalId);
                            Manager.DatabaseQuery(this, cmd);
                            cmd.Prepare();
                            try
                            {
                                cmd.ExecuteNonQuery();
                                if (OriginalId != Id)
                                {
                                    // Rekeying keeps later ById lookups by the new id on this
                                    // object; if another cached Group already holds the new id,
                                    // Add throws, the catch below logs it and ChangesMade stays
                                    // set.
                                    Cache.Remove(OriginalId.Value);
                                    Cache.Add(Id.Value, this);
                                    OriginalId = Id;
                                }
                                ChangesMade = false;
                            }
                            catch (Exception e)
                            {
                                Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", e.Message);
                            }
                        }
                    }
                    Manager.Release(conn);
                }
            }
        }

        /// <summary>
        /// Deletes the row matched by OriginalId whether or not the record has changes. The object
        /// is removed from Cache, disposed and flagged deleted only after the statement succeeds; a
        /// failure is logged and leaves the object as it was.
        /// </summary>
        public void Delete()
        {
            using (MySqlConnection conn = Manager.NewConnection)
            {
                if (conn != null)
                {
                    using (MySqlCommand cmd = new MySqlCommand(@"DELETE FROM `" + TableName + "` WHERE id = @oid", conn))
                    {
                        cmd.Parameters.AddWithValue("@oid", OriginalId);
                        Manager.DatabaseQuery(this, cmd);
                        cmd.Prepare();
                        try
                        {
                            cmd.ExecuteNonQuery();
                            if (Cache.ContainsKey(OriginalId.Value)) Cache.Remove(OriginalId.Value);
                            // Dispose must come before Deleted is set, because it clears fields
                            // through the property setters, which throw once Deleted is true.
                            Dispose();
                            Deleted = true;
                        }
                        catch (Exception e)
                        {
                            Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", e.Message);
                        }
                    }
                }
                Manager.Release(conn);
            }
        }

        /// <summary>
        /// Disposing only clears the field values, since the managed-resources branch below is
        /// empty.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clears the ids, the name and the timestamp through the property setters, so it must not
        /// run after Deleted is set.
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
                CanEinstellungen = CanKunden = false;
                Timestamp = null;
                // Turned off after the setters above, which mark the record dirty while tracking
                // is still on; ChangesMade is then cleared so that Save does nothing on a disposed
                // record.
                TrackChanges = false;
                ChangesMade = false;
                disposed = true;
            }
        }

        public static RecordCollection<Group> All() { return All(false); }
        /// <summary>
        /// Reads every row of the table into a new collection keyed by id. Ids already cached are
        /// returned as the cached object without refreshing it, unless forceReload asks for every
        /// row to be parsed again. A null connection gives an empty collection, and a failing query
        /// is logged and returns the rows read up to that point.
        /// </summary>
        public static RecordCollection<Group> All(bool forceReload)
        {
            RecordCollection<Group> r = new RecordCollection<Group>();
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
        /// Refreshes the record in place: ById with forceReload hands the row to ParseFromResult,
        /// which rewrites the object cached under that id, so the returned value is not needed.
        /// Records without OriginalId, such as disposed ones, are skipped.
        /// </summary>
        public void Reload()
        {
            if (OriginalId != null)
            {
                ById(OriginalId.Value, true);
            }
        }

        #endregion

        #region Relations

        //Relation
        public RecordCollection<User> Users
        {
            // Null for records without OriginalId, such as disposed ones; otherwise users are
            // looked up by the group's stored id, not by an unsaved new Id.
            get
            {
                if (OriginalId == null) return null;
                else return User.ByGroup(OriginalId.Value);
            }
        }

        #endregion

        #region Helper

        /// <summary>
        /// Makes sure a group named Administratoren exists, inserting it with all four permissions
        /// when the lookup finds none. Any exception, including the one thrown for a null
        /// connection, shows a Retry/Cancel box, and the loop runs again until it succeeds or the
        /// user cancels; cancelling calls Machine.Shutdown. The result is the found group's id, or
        /// 0 when the group had to be inserted, since the new id is not read back.
        /// </summary>
        public static uint CheckAdminGroups()
        {
            bool success = false;

            bool cancel = false;
            uint group_id = 0;
            do
            {
                try
                {
                    using (MySqlConnection conn = Manager.NewConnection)
                    {
                        // A null connection throws after the release below, so the retry prompt
                        // is shown.
                        if (conn != null)
                        {
                            using (MySqlCommand cmd = new MySqlCommand(@"SELECT id FROM `groups` WHERE `name` = 'Administratoren'", conn))
                            {
                                Manager.DatabaseQuery(null, cmd);
                                var result = cmd.ExecuteScalar();
                                // ExecuteScalar gives null when no row matches, which becomes 0
                                // and leads to the insert below; the cast expects the id column to
                                // come back as an unsigned 32-bit value.
                                group_id = result == null ? 0 : (uint)result;
                            }
                            if (group_id == 0)
                            {
                                // the admin group doesn't exists -> create it
                                using (MySqlCommand cmd = new MySqlCommand(@"INSERT INTO `groups` SET `name` = 'Administratoren', `canEinstellungen` = 1, `canKunden` = 1, `canKasse` = 1, `canProdukte` = 1", conn))
                                {
                                    cmd.ExecuteNonQuery();
                                    success = true;
                                }
                            }
                            else
                            {
                                success = true;
                            }
                        }
                        Manager.Release(conn);
                        if (conn == null) throw new InvalidOperationException("Keine Datenbankverbindung.");
                    }
                }
                catch
                {
                    // Retry leaves both flags false, so the loop condition runs the whole check
                    // again.
                    cancel = MessageBox.Show("Fehler beim Prüfen oder Erstellen der Administratoren-Gruppe.\n\nErneut versuchen?", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel;
                }
            } while (!success && !cancel);
            // Reached only after success or cancel; on cancel, group_id holds whatever the last
            // attempt read.
            if (cancel)
            {
                Machine.Shutdown();
            }
            return group_id;
        }

        /// <summary>
        /// Blocks with a retry dialog until the insert succeeds. Returns false only if the user
        /// cancels. A null connection also leads to the retry dialog.
        /// </summary>
        public static bool Create(string Name, bool einstellungen, bool kunden, bool produkte, bool kasse)
        {
            bool success = false;
            bool cancel = false;

            do
            {
                try
                {
                    using (MySqlConnection conn = Manager.NewConnection)
                    {
                        if (conn != null)
                        {
                            using (MySqlCommand cmd = new MySqlCommand("INSERT INTO `groups` SET `name` = @name, `canEinstellungen` = @canEinstellungen, `canKunden` = @canKunden, `canKasse` = @canKasse, `canProdukte` = @canProdukte", conn))
                            {
                                cmd.Parameters.AddWithValue("@canEinstellungen", einstellungen ? 1 : 0);
                                cmd.Parameters.AddWithValue("@canKunden", kunden ? 1 : 0);
                                cmd.Parameters.AddWithValue("@canKasse", kasse ? 1 : 0);
                                cmd.Parameters.AddWithValue("@name", Name);
                                cmd.Parameters.AddWithValue("@canProdukte", produkte ? 1 : 0);
                                cmd.Prepare();
                                Manager.DatabaseQuery(null, cmd);
                                cmd.ExecuteNonQuery();
                                success = true;
                            }
                        }
                        Manager.Release(conn);
                        if (conn == null) throw new InvalidOperationException("Keine Datenbankverbindung.");
                    }
                }
                catch
                {
                    // The dialog is owned by Global.CurrentForm when one is set, so it opens over
                    // that form.
                    cancel = Global.CurrentForm == null ? MessageBox.Show("Fehler beim anlegen der Gruppe.\n\nErneut versuchen?", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel : MessageBox.Show(Global.CurrentForm, "Fehler beim anlegen der Gruppe.\n\nErneut versuchen?", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel;
                }
            } while (!success && !cancel);

            // Same as !cancel, since the loop only ends on success or cancel.
            return cancel ? false : true;
        }
        #endregion

        #region Members
        /// <summary>
        /// Shared by all Group lookups in the process and keyed by stored id; Save rekeys entries
        /// and Delete removes them, so each key follows OriginalId.
        /// </summary>
        protected static Dictionary<uint, Group> Cache = new Dictionary<uint, Group>();
        #endregion
    }
}
