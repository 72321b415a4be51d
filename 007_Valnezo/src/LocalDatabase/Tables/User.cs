using MySql.Data.MySqlClient;
using Valnezo.LocalDatabase.Tables;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Valnezo.LocalDatabase.Tables
{
    /// <summary>
    /// This is a cached local database presenter class for system user accounts
    /// </summary>
    public class User : DatabaseTable, IDisposable, IRecord
    {
        /// <summary>
        /// Name of the database table
        /// </summary>
        public const string TableName = "users";

        /// <summary>
        /// Cache for all created instances of User
        /// </summary>
        protected static Dictionary<uint, User> Cache = new Dictionary<uint, User>();

        /// <summary>
        /// local copy of the name property
        /// </summary>
        private string name;

        /// <summary>
        /// local copy of the Id property
        /// </summary>
        private string nummer;
        /// <summary>
        /// local copy of the Group property
        /// </summary>
        private uint groupId;
        /// <summary>
        /// local copy of the disabled property
        /// </summary>
        private bool disabled;

        /// <summary>
        /// local last login field
        /// </summary>
        private DateTime? lastLogin;
        /// <summary>
        /// local PIN field
        /// </summary>
        private string pin;

        /// <summary>
        /// public accessor and property set method for the Name field
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                // Throw exception if dataset has already been marked for deletion
                if (Deleted)
                {
                    // Delete sets Deleted after its Dispose call, since Dispose resets the fields
                    // through these setters. From then on, any assignment throws.
                    throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
                }

                name = value;

                // Log change, if change tracking is enabled
                if (TrackChanges)
                {
                    // Save writes only when ChangesMade is true. While TrackChanges is off (during
                    // ParseFromResult and Dispose), assignments leave it untouched.
                    ChangesMade = true;
                }
            }
        }
        /// <summary>
        /// public accessor and property set method for the nummer field
        /// </summary>
        public string Nummer
        {
            get
            {
                return nummer;
            }
            set
            {
                // Throw exception if dataset has already been marked for deletion
                if (Deleted)
                {
                    throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
                }


                nummer = value;

                // Log change, if change tracking is enabled
                if (TrackChanges)
                {
                    ChangesMade = true;
                }
            }
        }

        /// <summary>
        /// Public accessor and property set method for the Group field
        /// </summary>
        public uint GroupId
        {
            get
            {
                return groupId;
            }
            set
            {
                // Throw exception if dataset has already been marked for deletion
                if (Deleted)
                {
                    throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
                }

                groupId = value;

                // Log change, if change tracking is enabled
                if (TrackChanges)
                {
                    ChangesMade = true;
                }
            }
        }

        /// <summary>
        /// public getter and setter for disabled field
        /// </summary>
        public bool Disabled
        {
            get
            {
                return disabled;
            }
            set
            {
                // Throw exception if dataset has already been marked for deletion
                if (Deleted)
                {
                    throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
                }
                disabled = value;

                // Log change, if change tracking is enabled
                if (TrackChanges)
                {
                    ChangesMade = true;
                }
            }
        }

        /// <summary>
        /// Public getter and setter for last login timestamp
        /// </summary>
        public DateTime? LastLogin
        {
            get
            {
                return lastLogin;
            }
            set
            {
                // Throw exception if dataset has already been marked for deletion
                if (Deleted)
                {
                    throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
                }

                lastLogin = value;

                // Log change, if change tracking is enabled
                if (TrackChanges)
                {
                    ChangesMade = true;
                }
            }
        }

        /// <summary>
        /// Public setter for the Pin field (no getter method for this field,
        /// as the PIN will get verified against the database)
        /// </summary>
        public string Pin
        {
            // This property is write-only. The PIN is checked through VerifyPin and written by
            // Save from the field.
            set
            {
                // Throw exception if dataset has already been marked for deletion
                if (Deleted)
                {
                    throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
                }

                // VerifyPin never accepts a stored PIN that is null or whitespace.
                pin = value;

                // Log change, if change tracking is enabled
                if (TrackChanges)
                {
                    ChangesMade = true;
                }
            }
        }
        /// <summary>
        /// This is set once by Dispose(bool), which Delete, Dispose and the finalizer can all
        /// reach.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Constructor for the local database user object
        /// This method disables tracking of changes.
        /// </summary>
        protected User() { TrackChanges = false; }

        /// <summary>
        /// Destructor to remove this item from the local cache
        /// </summary>
        ~User() { Dispose(false); }

        /// <summary>
        /// This method returns a user object from a MySQL connection reader
        /// </summary>
        /// <param name="result">The MySQL data reader</param>
        /// <returns>A prepared User object or null if an error occoured</returns>
        protected static User ParseFromResult(MySqlDataReader result)
        {
            // The lock makes lookup, insertion and refill of a cache entry one step. Two threads
            // parsing the same id therefore fill one shared instance instead of both calling
            // Cache.Add.
            lock (User.Cache)
            {
                try
                {
                    // Create user object
                    User t;

                    // Get database id
                    uint uid = result.GetUInt32("id");

                    // Check if entry is already in cache
                    if (User.Cache.ContainsKey(uid))
                    {
                        // Load user from cache
                        t = User.Cache[uid];
                        // Tracking goes off before the setters below run, so copying values from
                        // the row does not flag the record as changed. It is switched back on once
                        // all columns are read.
                        t.TrackChanges = false;
                        // A cached instance is shared by every caller holding it, so re-reading a
                        // row into it discards any unsaved edits made through those references.
                        t.ChangesMade = false;
                    }
                    else
                    {
                        // Create new user
                        t = new User();

                        // Add user to cache
                        User.Cache.Add(uid, t);
                    }

                    // Set database id
                    t.Id = t.OriginalId = uid;
                    // GetString throws for a NULL or missing column, so the catch supplies the
                    // fallback. The number is the id padded to four digits: id 7 gives "0007", and
                    // id 12345 stays "12345".
                    try { t.Nummer = result.GetString("nummer") ?? t.Id.ToString().PadLeft(4, '0'); } catch { t.Nummer = t.Id.ToString().PadLeft(4, '0'); }
                    // Same pattern as above. For example, id 7 without a name gives "USER ID#7".
                    try { t.Name = result.GetString("name") ?? ("USER ID#" + t.Id.ToString()); } catch { t.Name = "USER ID#" + t.Id.ToString(); }
                    // With no PIN the field stays null, and VerifyPin then returns false for any
                    // input.
                    try { t.Pin = result.GetString("pin"); } catch { t.Pin = null; }
                    try { t.Timestamp = result.GetDateTime("tstamp"); } catch { t.Timestamp = null; }
                    try { t.LastLogin = result.GetDateTime("lastlogin"); } catch { t.LastLogin = null; }
                    // Any non-zero value counts as disabled. A NULL or missing column reads as
                    // enabled.
                    try { t.Disabled = result.GetUInt16("disabled") > 0; } catch { t.Disabled = false; }
                    // A NULL or absent group_id yields GroupId 0.
                    try { t.GroupId = result.GetUInt32("group_id"); } catch { t.GroupId = 0; }

                    // From here on, setter calls mark the record as changed for Save.
                    t.TrackChanges = true;
                    // Return user
                    return t;
                }
                catch (Exception e)
                {
                    // The caller receives null for any failure here, the same result as a missing
                    // row.
                    Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", e.Message);
                }

                // Return null (if anything failed)
                return null;
            }
        }

        /// <summary>
        /// This method returns a user from a database id (primary key)
        /// </summary>
        /// <param name="id">The id of the database entry</param>
        /// <returns>A User object on success and null on failure</returns>
        public static User ById(uint id) { return User.ById(id, false); }

        /// <summary>
        /// This method returns a user from a database id (primary key)
        /// </summary>
        /// <param name="id">The id of the database entry</param>
        /// <param name="forceReload">Force reload of database object</param>
        /// <returns>A User object on success and null on failure</returns>
        public static User ById(uint id, bool forceReload)
        {
            // First try to get the user from the cache
            if (User.Cache.ContainsKey(id) && !forceReload)
            {
                // A cache hit skips the database, so values written elsewhere since the first load
                // are seen only with forceReload.
                return User.Cache[id];
            }
            else
            {
                // Open connection to the database server
                using (MySqlConnection conn = Manager.NewConnection)
                {
                    // Check if connection was successfully opened
                    if (conn != null)
                    {
                        // Build Query
                        using (MySqlCommand com = new MySqlCommand("SELECT * FROM `users` WHERE id = @id", conn))
                        {

                            // Add parameters
                            com.Parameters.AddWithValue("@id", id);

                            // Allow manager to handle diagnostics and error handling
                            Manager.DatabaseQuery(null, com);

                            // Prepare query statement
                            com.Prepare();

                            // Start building a datasets, prepared to be displayed to the user
                            try
                            {
                                using (MySqlDataReader result = com.ExecuteReader())
                                {
                                    // We should only get one hit at max
                                    // so use a while statement here
                                    // (as this is the easiest way to
                                    // get the first query result)
                                    while (result.Read())
                                    {
                                        // At most one row is expected. Returning from inside the
                                        // using blocks disposes the reader, command and
                                        // connection. Manager.Release below is reached only when
                                        // no row is read, the query fails or no connection was
                                        // opened. A null from ParseFromResult is passed through
                                        // unchanged.
                                        return ParseFromResult(result);
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // A query error is logged and yields null, which the caller cannot
                                // tell apart from an unknown id.
                                Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", e.Message);
                            }
                        }
                    }

                    // Release connection
                    Manager.Release(conn);
                }

                // Return null (if anything failed)
                return null;
            }
        }

        /// <summary>
        /// This method returns a user from its user number
        /// </summary>
        /// <param name="nummer">The user nr</param>
        /// <returns>A User object on success and null on failure</returns>
        public static User ByNummer(string nummer)
        {
            // Open connection to the database server
            using (MySqlConnection conn = Manager.NewConnection)
            {
                // Check if connection was successfully opened
                if (conn != null)
                {
                    // Build Query
                    using (MySqlCommand com = new MySqlCommand("SELECT * FROM `users` WHERE nummer = @nummer", conn))
                    {

                        // Add parameters
                        com.Parameters.AddWithValue("@nummer", nummer);

                        // Allow manager to handle diagnostics and error handling
                        Manager.DatabaseQuery(null, com);

                        // Prepare query statement
                        com.Prepare();

                        // Start building a datasets, prepared to be displayed to the user
                        try
                        {
                            // ByNummer has no cache shortcut and always queries. The row still
                            // goes through ParseFromResult, so the returned object is the same
                            // cached instance that ById gives for that id.
                            using (MySqlDataReader result = com.ExecuteReader())
                            {
                                // We should only get one hit at max
                                // so use a while statement here
                                // (as this is the easiest way to
                                // get the first query result)
                                while (result.Read())
                                {
                                    // If several rows share the number, only the first one read is
                                    // returned.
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

                // Release connection
                Manager.Release(conn);
            }

            // Return null (if anything failed)
            return null;
        }

        /// <summary>
        /// Checks if the user has the provided PIN
        /// </summary>
        /// <param name="pin">The PIN to verify</param>
        /// <returns>True if PIN is correct, false if PIN is not correct or the user is disabled</returns>
        public bool VerifyPin(string pin) { return !string.IsNullOrWhiteSpace(this.pin) && this.pin == pin && !disabled; }

        /// <summary>
        /// This method writes the changed entries to the database
        /// </summary>
        public void Save()
        {
            // Only save if required 
            if (ChangesMade)
            {
                // Open connection to the database server
                using (MySqlConnection conn = Manager.NewConnection)
                {
                    // Check if connection was successfully opened
                    if (conn != null)
                    {
                        // Build Query
                        using (MySqlCommand com = new MySqlCommand("UPDATE `users` SET id = @id, nummer = @nummer, name = @name, pin = @pin, group_id = @group, disabled = @disabled, lastlogin = @lastlogin, tstamp = NOW() WHERE id = @oid", conn))
                        {
                            // Add parameters
                            com.Parameters.AddWithValue("@id", Id);
                            // Pin is written from the private field because the property has no
                            // getter. The Timestamp property is never sent; the server sets tstamp
                            // with NOW().
                            com.Parameters.AddWithValue("@nummer", nummer);
                            com.Parameters.AddWithValue("@pin", pin);
                            com.Parameters.AddWithValue("@name", name);
                            com.Parameters.AddWithValue("@group", groupId);
                            // This is stored as 1 or 0, and ParseFromResult reads any value above
                            // 0 as disabled.
                            com.Parameters.AddWithValue("@disabled", disabled ? 1 : 0);
                            com.Parameters.AddWithValue("@lastlogin", lastLogin);
                            // The WHERE clause uses OriginalId while SET writes Id, so changing Id
                            // moves the row to a new primary key in the same statement.
                            com.Parameters.AddWithValue("@oid", OriginalId);

                            // Allow manager to handle diagnostics and error handling
                            Manager.DatabaseQuery(this, com);

                            // Prepare query statement
                            com.Prepare();

                            // If ExecuteNonQuery throws, ChangesMade stays true, so the next Save
                            // sends the same values again.
                            try
                            {
                                // Execute
                                com.ExecuteNonQuery();

                                // Update cache if key changed
                                if (OriginalId != Id)
                                {
                                    // Removal comes first so the instance ends up keyed only by
                                    // its new Id. Cache.Add throws if another instance is already
                                    // cached under that Id; the catch then logs it, and
                                    // ChangesMade is still true.
                                    Cache.Remove(OriginalId.Value);
                                    Cache.Add(Id.Value, this);
                                    // After this, later Save and Delete calls address the row by
                                    // its new key.
                                    OriginalId = Id;
                                }

                                // Changes are saved
                                this.ChangesMade = false;
                            }
                            catch (Exception e)
                            {
                                Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", e.Message);
                            }
                        }
                    }

                    // Release connection
                    Manager.Release(conn);
                }
            }
        }

        /// <summary>
        /// This method deletes the corresponding database entry
        /// </summary>
        public void Delete()
        {
            // Open connection to the database server
            using (MySqlConnection conn = Manager.NewConnection)
            {
                // Check if connection was successfully opened
                if (conn != null)
                {
                    // Build Query
                    using (MySqlCommand com = new MySqlCommand("DELETE FROM `users` WHERE id = @oid", conn))
                    {
                        // Add parameters
                        com.Parameters.AddWithValue("@oid", OriginalId);

                        // Allow manager to handle diagnostics and error handling
                        Manager.DatabaseQuery(this, com);

                        // Prepare query statement
                        com.Prepare();

                        // Order matters here. The cache entry is removed first, then Dispose
                        // resets the fields through the public setters, and only then is Deleted
                        // set, because every setter throws RecordDeletedException once Deleted is
                        // true.
                        try
                        {
                            // Execute
                            com.ExecuteNonQuery();

                            // Remove from cache
                            if (Cache.ContainsKey(OriginalId.Value))
                            {
                                // This must stay ahead of Dispose, which sets OriginalId to null.
                                // Reading .Value after that would throw InvalidOperationException.
                                Cache.Remove(OriginalId.Value);
                            }

                            // Dispose object
                            Dispose();

                            // Mark as deleted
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
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already reset the object, so the finalizer has nothing left to do
            // for it.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases all unmanaged resources of the object
        /// </summary>
        /// <param name="disposing">True if object is explicitly disposed</param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeat calls are no-ops. The finalizer reaches this with disposing false, and since
            // Cache holds strong references, that can only happen for an instance no longer in
            // Cache.
            if (!disposed)
            {
                // Dispose managed resources if requested
                if (disposing)
                {
                    // No managed resources yet
                }

                // Set null id
                OriginalId = Id = null;

                // Reset variables
                Nummer = Pin = Name = null;
                LastLogin = Timestamp = null;
                GroupId = 0;
                Disabled = false;
                // Tracking is switched off only after the resets above, so those setters may have
                // set ChangesMade while tracking was on. Clearing it on the next line leaves a
                // disposed record that Save skips.
                TrackChanges = false;
                ChangesMade = false;

                // mark as disposed
                this.disposed = true;
            }
        }

        /// <summary>
        /// Retreives all users form the database
        /// </summary>
        /// <returns>A collection of all users records</returns>
        public static RecordCollection<User> All() { return User.All(false); }

        /// <summary>
        /// Retreives all users form the database
        /// </summary>
        /// <param name="forceReload">Force reload of database object</param>
        /// <returns>A collection of all users records</returns>
        public static RecordCollection<User> All(bool forceReload)
        {
            // Create empty collection
            RecordCollection<User> ts = new RecordCollection<User>();

            // Connect to database server
            using (MySqlConnection conn = Manager.NewConnection)
            {
                // If connection succeeded
                if (conn != null)
                {
                    // Build query
                    using (MySqlCommand com = new MySqlCommand("SELECT * FROM `users`", conn))
                    {
                        // Allow manager to handle diagnostics and error handling
                        Manager.DatabaseQuery(null, com);

                        try
                        {
                            // Get results
                            using (MySqlDataReader result = com.ExecuteReader())
                            {
                                // Process results
                                while (result.Read())
                                {
                                    // Read from cache if database entry is already cached (improves loading and prevents cross-over issues)
                                    if (!User.Cache.ContainsKey(result.GetUInt32("id")) | forceReload)
                                    {
                                        // The single | evaluates both sides. With forceReload, a
                                        // cached user is re-parsed into the same shared instance,
                                        // dropping its unsaved edits. A row that fails to parse is
                                        // added as null.
                                        ts.Add(result.GetUInt32("id"), User.ParseFromResult(result));
                                    }
                                    else
                                    {
                                        // Cached users are returned as they are, including unsaved
                                        // edits, and the values in this row are ignored.
                                        ts.Add(result.GetUInt32("id"), User.Cache[result.GetUInt32("id")]);
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // An error in mid-read is logged, and the collection returned holds
                            // only the rows read before it.
                            Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", e.Message);
                        }
                    }
                }

                // Release connection
                Manager.Release(conn);
            }

            // Return entries
            return ts;
        }

        /// <summary>
        /// Reloads this instance of User from the database
        /// </summary>
        public void Reload()
        {
            // A deleted or disposed user has no OriginalId, so Reload does nothing for it.
            if (OriginalId.HasValue)
            {
                // The return value is discarded. The refresh reaches this object only through
                // ParseFromResult reusing the cached instance for this id. If no row is found, the
                // values stay as they were.
                ById(OriginalId.Value, true);
            }
        }

        /// <summary>
        /// Returns the group which the user belongs
        /// </summary>
        /// <value>
        /// The group.
        /// </value>
        public Group Group { get { return Group.ById(groupId); } }

        /// <summary>
        /// Retreives all users from the database which belong to a special group
        /// </summary>
        /// <param name="group">The database id of the group to retreive</param>
        /// <returns>A collection of database users</returns>
        public static RecordCollection<User> ByGroup(uint group) { return User.ByGroup(group, false); }


        /// <summary>
        /// Retreives all users from the database which belong to a special group
        /// </summary>
        /// <param name="group">The database id of the group to retreive</param>
        /// <param name="forceReload">Force reload of database object</param>
        /// <returns>A collection of database users</returns>
        public static RecordCollection<User> ByGroup(uint group, bool forceReload)
        {
            // Create empty collection
            RecordCollection<User> ts = new RecordCollection<User>();

            // Connect to database server
            using (MySqlConnection conn = Manager.NewConnection)
            {
                // If connection succeeded
                if (conn != null)
                {
                    // Build query
                    using (MySqlCommand com = new MySqlCommand("SELECT * FROM `users` WHERE `group_id` = @groupid", conn))
                    {
                        // Add parameters
                        com.Parameters.AddWithValue("@groupid", group);

                        // Allow manager to handle diagnostics and error handling
                        Manager.DatabaseQuery(null, com);

                        // Prepare query
                        com.Prepare();

                        try
                        {
                            // Get results
                            using (MySqlDataReader result = com.ExecuteReader())
                            {
                                // Process results
                                while (result.Read())
                                {
                                    // Read from cache if database entry is already cached (improves loading and prevents cross-over issues)
                                    if (!User.Cache.ContainsKey(result.GetUInt32("id")) | forceReload)
                                    {
                                        // Same rules as in All: forceReload refills the shared
                                        // cached instance, and a failed parse adds null.
                                        ts.Add(result.GetUInt32("id"), User.ParseFromResult(result));
                                    }
                                    else
                                    {
                                        // The cached instance is used unchanged, and this row's
                                        // values are ignored.
                                        ts.Add(result.GetUInt32("id"), User.Cache[result.GetUInt32("id")]);
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Rows read before the error stay in the returned collection.
                            Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", e.Message);
                        }
                    }
                }

                // Release connection
                Manager.Release(conn);
            }

            // Return entries
            return ts;
        }

        /// <summary>
        /// Checks if a admin user is present in the database
        /// </summary>
        public static bool HasAdminUser()
        {
            // Variables for running loop and checking success
            bool goodquery = false;
            // abort becomes true only when the user picks Cancel in the retry dialog. Every
            // exception, including a missing connection, leads to that dialog, so the loop runs
            // until a query succeeds or the user cancels.
            bool abort = false;
            // COUNT(*) arrives from MySQL as a 64-bit integer, which is why it is unboxed as long.
            // On abort this stays false, and Machine.Shutdown is called before returning.
            bool counted = false;

            // Retry querying loop
            while (!goodquery && !abort)
            {
                // Outer try-catch
                try
                {
                    // Connect to local database server
                    using (MySqlConnection conn = Manager.NewConnection)
                    {
                        // Check if connection succeeded
                        if (conn != null)
                        {
                            // Build query
                            using (MySqlCommand com = new MySqlCommand("SELECT COUNT(*) FROM `users` WHERE `group_id` = @group", conn))
                            {
                                // Add parameters
                                com.Parameters.AddWithValue("@group", Global.AdminGroupId);

                                // Prepare query
                                com.Prepare();

                                // Allow manager to handle diagnostics and error handling
                                Manager.DatabaseQuery(null, com);

                                // Execute query
                                object result = com.ExecuteScalar();

                                // Check result
                                counted = result != null && (long)result > 0;

                                // Mark as okay
                                goodquery = true;
                            }
                        }


                        // Release connection
                        Manager.Release(conn);

                        // Treat a missing connection as a failed query
                        if (conn == null) throw new InvalidOperationException("Keine Verbindung zur lokalen Datenbank.");
                    }
                }
                catch
                {
                    // Check if retry is requested
                    abort = Global.CurrentForm == null ? MessageBox.Show("Fehler beim Prüfen oder Erstellen des Administrator-Nutzers.\n\nErneut versuchen?", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel : MessageBox.Show(Global.CurrentForm, "Fehler beim Prüfen oder Erstellen des Administrator-Nutzers.\n\nErneut versuchen?", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel;
                }
            }

            // Check if process was aborted
            if (abort)
            {
                // Shut down the system
                Machine.Shutdown();
            }

            // Return if the user was counted
            return counted;
        }

        /// <summary>
        /// Creates a new user account
        /// </summary>
        /// <param name="Nummer">The Nummer.</param>
        /// <param name="Pin">The Pin.</param>
        /// <param name="Name">The Name.</param>
        /// <param name="Group">The Group.</param>
        /// <param name="Disabled">if set to <c>true</c> [disabled].</param>
        /// <returns>True if user account is created successfully</returns>
        public static bool Create(string Nummer, string Pin, string Name, uint Group, bool Disabled)
        {
            // Same retry pattern as HasAdminUser. Every failure, including a rejected insert, asks
            // the user to retry, and a retry sends the same values again.
            bool goodquery = false;
            bool abort = false;

            while (!goodquery && !abort)
            {
                try
                {
                    // Connect to local database server
                    using (MySqlConnection conn = Manager.NewConnection)
                    {
                        // Check if connection succeeded
                        if (conn != null)
                        {
                            // Build query
                            using (MySqlCommand com = new MySqlCommand("INSERT INTO `users` SET `nummer` = @nummer, `pin` = @pin, `name` = @name, `group_id` = @group, `disabled` = @disabled", conn))
                            {
                                // Add parameters
                                com.Parameters.AddWithValue("@group", Group);
                                // Values are stored as passed. VerifyPin later compares the PIN
                                // with ==, so it must match the entered text exactly.
                                com.Parameters.AddWithValue("@nummer", Nummer);
                                com.Parameters.AddWithValue("@pin", Pin);
                                com.Parameters.AddWithValue("@name", Name);
                                // This is stored as 1 or 0, matching how ParseFromResult reads the
                                // column.
                                com.Parameters.AddWithValue("@disabled", Disabled ? 1 : 0);

                                // Prepare query
                                com.Prepare();

                                // Allow manager to handle diagnostics and error handling
                                Manager.DatabaseQuery(null, com);

                                // Execute query
                                com.ExecuteNonQuery();

                                // Mark as okay
                                goodquery = true;
                            }
                        }


                        // Release connection
                        Manager.Release(conn);

                        // Treat a missing connection as a failed query
                        if (conn == null) throw new InvalidOperationException("Keine Verbindung zur lokalen Datenbank.");
                    }
                }
                catch
                {
                    // Check if retry is requested
                    abort = Global.CurrentForm == null ? MessageBox.Show("Fehler beim anlegen des Nutzers.\n\nErneut versuchen?", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel : MessageBox.Show(Global.CurrentForm, "Fehler beim anlegen des Nutzers.\n\nErneut versuchen?", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel;
                }
            }

            // Check if process was aborted
            if (abort)
            {
                // This is only reached when the user cancels the retry dialog.
                return false;
            }

            // The new row is not put into Cache and its id is not returned. It becomes an object
            // only through a later ById, ByNummer, All or ByGroup.
            return true;
        }
    }   
}
