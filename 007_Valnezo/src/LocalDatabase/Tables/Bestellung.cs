/*
 * Maps rows of the local orders table to in-memory records held in a static cache keyed by id, and
 * writes a few status changes back to the database. ParseFromResult turns a reader row into a
 * record, and every lookup (ById, ByNummer, ByCustomer, UnpaidByCustomer(s), ByBill, All) either
 * feeds rows into it or reuses the cached instance for an id it already knows. Create builds a new
 * row from the global purchase state (Global.CurrentKaufProzess, Global.CurrentUser,
 * Configuration.Terminal), using the next order number as its id, and reads the row back through
 * ById. DoStorno and SetPaid set the in-memory flags and then run an UPDATE that also refreshes
 * tstamp. Sync reconciles the local table with the remote database by comparing id/tstamp pairs in
 * both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Valnezo;
using Valnezo.LocalDatabase;


namespace Valnezo.LocalDatabase.Tables
{

    /// <summary>Database table Bestellung</summary>
    public class Bestellung : DatabaseTable, IDisposable, IRecord
    {
        /// <summary>Database table name</summary>
        public const string TableName = "orders";
        
        /// <summary>Local record Id cache</summary>
        protected static Dictionary<ulong, Bestellung> Cache = new Dictionary<ulong, Bestellung>();
        
        /// <summary>Record Id</summary>
        public ulong? Id
        {
            get
            {
                return id;
            }
            set
            {
                // Once Deleted is true, every write to Id throws, including the ones
                // ParseFromResult and Dispose make. A reload or dispose of such a record therefore
                // fails with RecordDeletedException.
                if (this.Deleted)
                {
                    throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
                }
                // The value is stored before tracking is checked, so the assignment always takes
                // effect. Only ChangesMade depends on TrackChanges, and the loading paths switch
                // tracking off first so that filling a record is not counted as an edit.
                id = value;
                if (TrackChanges)
                {
                    ChangesMade = true;
                }
            }
        }
        /// <summary>Id backup</summary>
        protected ulong? OriginalId { get; set; }
        /// <summary>
        /// Backing field for Id. It is null for a fresh instance until ParseFromResult assigns it,
        /// and Dispose sets it back to null.
        /// </summary>
        private ulong? id = null;
        
        /// <summary>Customer</summary>
        public uint? CustomerId { get; private set;  }
        /// <summary>
        /// Resolved on every access through Customer.ById rather than held as a reference, so each
        /// read can trigger that lookup. It is null when the customer column was NULL or unreadable
        /// at parse time.
        /// </summary>
        public Valnezo.LocalDatabase.Tables.Customer Customer { get { return CustomerId == null ? null : Valnezo.LocalDatabase.Tables.Customer.ById(CustomerId.Value); } }
        /// <summary>
        /// Text snapshot of the customer written by Create from the formatted block there. It is
        /// empty for guest orders and when the column cannot be read.
        /// </summary>
        public string CustomerString { get; private set; }
        
        /// <summary>Product</summary>
        public ushort? ProductId { get; private set; }
        /// <summary>
        /// The explicit cast unwraps the nullable ushort and widens it for Produkt.ById. The null
        /// check in front keeps the cast from throwing InvalidOperationException.
        /// </summary>
        public Valnezo.LocalDatabase.Tables.Produkt Product { get { return ProductId == null ? null : Valnezo.LocalDatabase.Tables.Produkt.ById((uint)ProductId); } }
        /// <summary>
        /// Product name copied from the purchase's Produkt.Name when the order was created.
        /// </summary>
        public string ProductString { get; private set; }
        
        /// <summary>User</summary>
        public ushort? UserId { get; private set;  }
        /// <summary>
        /// Same pattern as Product: a null UserId gives null, otherwise the value is unwrapped and
        /// widened to uint for User.ById.
        /// </summary>
        public Valnezo.LocalDatabase.Tables.User User { get { return UserId == null ? null : Valnezo.LocalDatabase.Tables.User.ById((uint)UserId); } }
        /// <summary>
        /// Name copied from Global.CurrentUser.Name in Create. It stays as written even if the user
        /// record changes later.
        /// </summary>
        public string UserString { get; private set; }
        
        /// <summary>Payment method</summary>
        public string Payment { get; private set; }
        
        /// <summary>Terminal</summary>
        public ushort? TerminalId { get; private set;  }
        /// <summary>
        /// Copied from Configuration.Terminal.terminalName at creation. Only the id and this text
        /// are kept; no terminal object is resolved.
        /// </summary>
        public string TerminalString { get; private set; }
        
        /// <summary>Menge</summary>
        public decimal Menge { get; private set; }
        
        /// <summary>Portion</summary>
        public decimal Portion { get; private set; }
        
        /// <summary>Preis</summary>
        public decimal Price { get; private set; }
        
        /// <summary>Steuersatz</summary>
        public decimal Vat { get; private set; }
        
        /// <summary>Steuer</summary>
        public decimal VatPrice { get; private set; }
        
        /// <summary>Summe</summary>
        public decimal Sum { get; private set; }
        
        /// <summary>Code</summary>
        public byte[] Code { get; private set; }
        
        /// <summary>Auftragsnummer</summary>
        public ulong OrderNumber { get; private set; }

        /// <summary>
        /// Offset taken from the NumberGenerator scheme that Create requests for each insert
        /// attempt. It is 0 when the column is missing or unreadable.
        /// </summary>
        public uint NumberOffset { get; private set; }

        /// <summary>
        /// Formatted number from the same scheme; Create also passes it into code generation.
        /// Unlike the other text fields, its fallback is "0" rather than an empty string.
        /// </summary>
        public string NumberFormatted { get; private set; }
        
        /// <summary>Storno</summary>
        public bool Storno { get; private set; }
        /// <summary>
        /// Filled by DoStorno from Global.CurrentUser.Name at the moment of cancellation.
        /// </summary>
        public string StornoUser { get; private set; }
        
        /// <summary>Bezahlt</summary>
        public bool Paid { get; private set; }
        
        /// <summary>CreateDate</summary>
        public DateTime CreateDate { get; private set; }
        /// <summary>
        /// Copied from the purchase's Referenz in Create, which stores an empty string when that
        /// value is null.
        /// </summary>
        public string Reference { get; private set; }

        /// <summary>
        /// Protected Construktor. Should be called from inherited classes and declared with keyword base.
        /// </summary>
        protected Bestellung()
        {
            // Tracking starts switched off, so the assignments ParseFromResult makes while filling
            // a new instance leave ChangesMade untouched.
            this.TrackChanges = false;
        }
        
        /// <summary>
        /// Destructor. Is called from the garbage-collector.
        /// </summary>
        ~Bestellung()
        {
            // The finalizer path passes false, so only the field reset in Dispose(bool) runs. Once
            // Dispose() has been called, finalization is suppressed and this path does not run.
            Dispose(false);
        }
        
        /// <summary>
        /// Parse a record from a database result and keep it in the cache.
        /// </summary>
        protected static Bestellung ParseFromResult(MySqlDataReader result)
        {
            // The lock on the Cache dictionary spans the whole row. Two threads parsing the same
            // id therefore end up sharing one instance instead of both calling Cache.Add.
            lock (Cache)
            {
                // Only failures outside the per-column blocks reach the outer catch, such as a
                // missing id column or the Id setter throwing. Each column below substitutes its
                // own default, so an absent or NULL column yields a partly defaulted record rather
                // than null.
                try
                {
                    /*
                     * Set found field
                     */
                    Bestellung record;
                    // The id column is required. If it cannot be read as an unsigned 64-bit value,
                    // the method logs a warning and returns null.
                    ulong id = result.GetUInt64("id");
                    // A known id is refreshed in place instead of being replaced. Every holder of
                    // a reference to that instance sees the new values, and ById with forceReload
                    // relies on this.
                    if (Cache.ContainsKey(id))
                    {
                        /*
                         * Found in cache -> update cached record
                         */
                        record = Cache[id];
                        // Tracking is switched off and the change flag cleared before any field is
                        // overwritten; otherwise the Id assignment below would mark the reload as
                        // an edit.
                        record.TrackChanges = false;
                        record.ChangesMade = false;
                    }
                    else
                    {
                        /*
                         * Not found in cache -> create new record
                         */
                        record = new Bestellung();
                        // The instance is registered under its id before its fields are filled, so
                        // later lookups that check the cache find this same object.
                        Cache.Add(id, record);
                    }
                    // Id goes through the property and its Deleted check, while OriginalId is set
                    // directly. Reload later uses OriginalId to fetch the row again.
                    record.Id = id;
                    record.OriginalId = id;

                    // Typed getters throw on a NULL value or a missing column. Each catch maps
                    // that to the property's default: null for the id columns, an empty string for
                    // text and zero for numbers.
                    try
                    {
                        // customer is read as an unsigned 32-bit value to match the uint?
                        // CustomerId, while product, user and terminal below are read as 16-bit
                        // values to match their ushort? properties.
                        record.CustomerId = result.GetUInt32("customer");
                    }
                    catch
                    {
                        record.CustomerId = null;
                    }

                    try
                    {
                        record.CustomerString = result.GetString("customer_string");
                    }
                    catch
                    {
                        record.CustomerString = "";
                    }

                    try
                    {
                        record.ProductId = result.GetUInt16("product");
                    }
                    catch
                    {
                        record.ProductId = null;
                    }

                    try
                    {
                        record.ProductString = result.GetString("product_string");
                    }
                    catch
                    {
                        record.ProductString = "";
                    }

                    try
                    {
                        record.UserId = result.GetUInt16("user");
                    }
                    catch
                    {
                        record.UserId = null;
                    }

                    try
                    {
                        record.UserString = result.GetString("user_string");
                    }
                    catch
                    {
                        record.UserString = "";
                    }

                    try
                    {
                        // payment holds the text Create writes; for rows created by Create that is
                        // "LOCAL".
                        record.Payment = result.GetString("payment");
                    }
                    catch
                    {
                        record.Payment = "";
                    }

                    try
                    {
                        record.TerminalId = result.GetUInt16("terminal");
                    }
                    catch
                    {
                        record.TerminalId = null;
                    }

                    try
                    {
                        record.TerminalString = result.GetString("terminal_string");
                    }
                    catch
                    {
                        record.TerminalString = "";
                    }

                    try
                    {
                        // The decimal columns below all fall back to 0.0M independently. A row
                        // with only some unreadable amounts keeps the readable ones, so Price +
                        // VatPrice need not equal Sum after a fallback.
                        record.Menge = result.GetDecimal("menge");
                    }
                    catch
                    {
                        record.Menge = 0.0M;
                    }

                    try
                    {
                        record.Portion = result.GetDecimal("portion");
                    }
                    catch
                    {
                        record.Portion = 0.0M;
                    }

                    try
                    {
                        record.Price = result.GetDecimal("price");
                    }
                    catch
                    {
                        record.Price = 0.0M;
                    }

                    try
                    {
                        record.Vat = result.GetDecimal("vat");
                    }
                    catch
                    {
                        record.Vat = 0.0M;
                    }

                    try
                    {
                        record.VatPrice = result.GetDecimal("vat_price");
                    }
                    catch
                    {
                        record.VatPrice = 0.0M;
                    }

                    try
                    {
                        record.Sum = result.GetDecimal("sum");
                    }
                    catch
                    {
                        record.Sum = 0.0M;
                    }

                    try
                    {
                        // GetBytes with a null buffer returns the field's total length; the array
                        // is sized from that and a second call copies the bytes. For example, a
                        // 120-byte code gives bufferSize 120, a new byte[120], and then one copy
                        // of 120 bytes from offset 0. A NULL or missing column throws and leaves
                        // an empty array instead.
                        long bufferSize = result.GetBytes(result.GetOrdinal("code"), 0, null, 0, int.MaxValue);
                        record.Code = new byte[bufferSize];
                        result.GetBytes(result.GetOrdinal("code"), 0, record.Code, 0, (int)bufferSize);
                    }
                    catch
                    {
                        record.Code = new byte[0];
                    }

                    try
                    {
                        // The order number is read separately from id. Rows made by Create carry
                        // the same value in both columns, but rows that arrived through Sync keep
                        // whatever the other side stored.
                        record.OrderNumber = result.GetUInt64("number");
                    }
                    catch
                    {
                        record.OrderNumber = 0;
                    }

                    try
                    {
                        record.NumberOffset = result.GetUInt32("number_offset");
                    }
                    catch
                    {
                        record.NumberOffset = 0;
                    }

                    try
                    {
                        record.NumberFormatted = result.GetString("number_formatted");
                    }
                    catch
                    {
                        record.NumberFormatted = "0";
                    }

                    try
                    {
                        // DateTime.MinValue stands in for an unreadable crdate, and the insert
                        // passes in Sync use the same fallback.
                        record.CreateDate = result.GetDateTime("crdate");
                    }
                    catch
                    {
                        record.CreateDate = DateTime.MinValue;
                    }

                    try
                    {
                        // Any nonzero byte counts as set, so 1 and 2 both give true, and a NULL
                        // column gives false.
                        record.Storno = result.GetByte("storno") > 0;
                    }
                    catch
                    {
                        record.Storno = false;
                    }

                    try
                    {
                        record.StornoUser = result.GetString("storno_user");
                    }
                    catch
                    {
                        record.StornoUser = "";
                    }

                    try
                    {
                        record.Paid = result.GetByte("paid") > 0;
                    }
                    catch
                    {
                        // Unlike Storno, an unreadable paid column defaults to true, so such an
                        // order is treated as paid and SetPaid has nothing to change in memory.
                        record.Paid = true;
                    }

                    try
                    {
                        record.Reference = result.GetString("reference");
                    }
                    catch
                    {
                        record.Reference = "";
                    }

                    return record;
                }
                catch (Exception e)
                {
                    // The warning goes through Global.Error with the exception message, and the
                    // caller receives null. The lookup methods pass that null on: ById returns it,
                    // and the collection builders store it under the row's id.
                    Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", e.Message);
                    return null;
                }
            }
        }

        /// <summary>
        /// The in-memory Storno and StornoUser are set before any database work, so they stay set
        /// even when the update throws and false is returned. Any exception, including one from
        /// opening the connection, results in false.
        /// </summary>
        public bool DoStorno()
        {
            Storno = true;
            StornoUser = Global.CurrentUser.Name;

            try
            {
                using (MySqlConnection connection = Manager.NewConnection)
                {
                    if (connection != null)
                    {
                        // Besides the two cancellation columns, tstamp is set to NOW(). That makes
                        // the local row newer than its remote copy, so the next Sync pushes it up
                        // in the local-to-remote update pass.
                        using (MySqlCommand command = new MySqlCommand("UPDATE `" + TableName + "` SET `storno` = @storno, `storno_user` = @storno_user, `tstamp` = NOW() WHERE id = @id", connection))
                        {
                            // The backing field is passed directly. When it is null the WHERE
                            // clause matches no row, and the in-memory flags are changed anyway.
                            command.Parameters.AddWithValue("@id", this.id);
                            command.Parameters.AddWithValue("@storno", (Storno ? 1 : 0));
                            command.Parameters.AddWithValue("@storno_user", StornoUser);

                            Manager.DatabaseQuery(null, command);
                            command.Prepare();
                            command.ExecuteNonQuery();
                        }
                    }
                    Manager.Release(connection);
                    return true;
                }
            }
            catch
            {
                //Ignore
            }
            return false;
        }

        /// <summary>
        /// Mirrors DoStorno: the flag is set in memory first, then paid = 1 and a fresh tstamp are
        /// written, so Sync later treats the row as a local edit. False is returned only when an
        /// exception is thrown.
        /// </summary>
        public bool SetPaid()
        {
            Paid = true;

            try
            {
                using (MySqlConnection connection = Manager.NewConnection)
                {
                    if (connection != null)
                    {
                        using (MySqlCommand command = new MySqlCommand("UPDATE `" + TableName + "` SET `paid` = 1, `tstamp` = NOW() WHERE id = @id", connection))
                        {
                            command.Parameters.AddWithValue("@id", this.id);

                            Manager.DatabaseQuery(null, command);
                            command.Prepare();
                            command.ExecuteNonQuery();
                        }
                    }
                    Manager.Release(connection);
                    return true;
                }
            }
            catch
            {
                //Ignore
            }
            return false;
        }
        
        /// <summary>
        /// Get by id
        /// </summary>
        public static Bestellung ById(uint id)
        {
            // Each of the four overloads ends in ById(ulong, bool); the uint versions only widen
            // the id, and the one-argument versions pass forceReload false.
            return ById((ulong)id);
        }
        public static Bestellung ById(uint id, bool forceReload)
        {
            return ById((ulong)id, forceReload);
        }
        public static Bestellung ById(ulong id)
        {
            return ById(id, false);
        }
        public static Bestellung ById(ulong id, bool forceReload)
        {
            // Without forceReload a cached instance is returned as it is, with no query, even if
            // the row has changed in the database since. With forceReload true the row is read
            // again, and ParseFromResult updates that same cached object in place, so references
            // handed out earlier see the new values.
            if (Cache.ContainsKey(id) && !forceReload)
            {
                return Cache[id];
            }
            else
            {
                using (MySqlConnection connection = Manager.NewConnection)
                {
                    if (connection != null)
                    {
                        using (MySqlCommand command = new MySqlCommand("SELECT * FROM `" + TableName + "` WHERE id = @id", connection))
                        {
                            command.Parameters.AddWithValue("@id", id);

                            Manager.DatabaseQuery(null, command);
                            command.Prepare();
                            try
                            {
                                using (MySqlDataReader result = command.ExecuteReader())
                                {
                                    // The loop body returns on the first row, so at most one row
                                    // is parsed. Returning here leaves the using blocks, which
                                    // dispose the reader, command and connection.
                                    while (result.Read())
                                    {
                                        /*
                                         * Found in local database -> parse result
                                         */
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
                    Manager.Release(connection);
                }

                // Reached when no row matched, when the connection was null, or when the query
                // threw and was logged; each case gives null.
                return null;
            }
        }
        
        /// <summary>
        /// Matches on the number column rather than id, and it queries on every call because it
        /// does not check the cache first. ParseFromResult still reuses and refreshes a cached
        /// instance with the same id. If several rows share a number, only the first one read is
        /// returned.
        /// </summary>
        public static Bestellung ByNummer(ulong nummer)
        {
            using (MySqlConnection connection = Manager.NewConnection)
            {
                if (connection != null)
                {
                    using (MySqlCommand command = new MySqlCommand("SELECT * FROM `" + TableName + "` WHERE number = @nummer", connection))
                    {
                        command.Parameters.AddWithValue("@nummer", nummer);

                        Manager.DatabaseQuery(null, command);
                        command.Prepare();
                        try
                        {
                            using (MySqlDataReader result = command.ExecuteReader())
                            {
                                while (result.Read())
                                {
                                    /*
                                     * Found in local database -> parse result
                                     */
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
                Manager.Release(connection);
            }
            
            return null;
        }
        
        /// <summary>
        /// Collects one customer's orders keyed by id. Ids already cached are not reparsed, so
        /// their cached values are kept even if the database row differs; only unknown ids go
        /// through ParseFromResult. No match, a null connection or a failed query all give an empty
        /// collection.
        /// </summary>
        public static LargeRecordCollection<Bestellung> ByCustomer(uint customer)
        {
            LargeRecordCollection<Bestellung> result = new LargeRecordCollection<Bestellung>();
            using (MySqlConnection connection = Manager.NewConnection)
            {
                if (connection != null)
                {
                    using (MySqlCommand command = new MySqlCommand("SELECT * FROM `" + TableName + "` WHERE customer = @customer", connection))
                    {
                        command.Parameters.AddWithValue("@customer", customer);

                        Manager.DatabaseQuery(null, command);
                        command.Prepare();
                        try
                        {
                            using (MySqlDataReader dr = command.ExecuteReader())
                            {
                                while (dr.Read())
                                {
                                        // The id is read up to three times per row; the reader
                                        // stays on the current row, so each read returns the same
                                        // value.
                                        if (!Cache.ContainsKey(dr.GetUInt64("id")))
                                        {
                                            result.Add(dr.GetUInt64("id"), ParseFromResult(dr));
                                        }
                                        else
                                        {
                                            result.Add(dr.GetUInt64("id"), Cache[dr.GetUInt64("id")]);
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
                Manager.Release(connection);
            }

            return result;
        }

        /// <summary>
        /// Same flow as ByCustomer with paid = 0 added to the filter. The database applies the
        /// filter, but a cached instance returned for a matching row keeps whatever Paid value it
        /// held when it was cached.
        /// </summary>
        public static LargeRecordCollection<Bestellung> UnpaidByCustomer(uint customer)
        {
            LargeRecordCollection<Bestellung> result = new LargeRecordCollection<Bestellung>();
            using (MySqlConnection connection = Manager.NewConnection)
            {
                if (connection != null)
                {
                    using (MySqlCommand command = new MySqlCommand("SELECT * FROM `" + TableName + "` WHERE customer = @customer AND paid = 0", connection))
                    {
                        command.Parameters.AddWithValue("@customer", customer);

                        Manager.DatabaseQuery(null, command);
                        command.Prepare();
                        try
                        {
                            using (MySqlDataReader dr = command.ExecuteReader())
                            {
                                while (dr.Read())
                                {
                                    if (!Cache.ContainsKey(dr.GetUInt64("id")))
                                    {
                                        result.Add(dr.GetUInt64("id"), ParseFromResult(dr));
                                    }
                                    else
                                    {
                                        result.Add(dr.GetUInt64("id"), Cache[dr.GetUInt64("id")]);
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
                Manager.Release(connection);
            }

            return result;
        }

        public static LargeRecordCollection<Bestellung> UnpaidByCustomers(List<uint> customers)
        {
            LargeRecordCollection<Bestellung> result = new LargeRecordCollection<Bestellung>();

            // An empty list returns at once without opening a connection, which also keeps the IN
            // clause from being built with nothing inside it.
            if(customers.Count == 0) return result;

            using (MySqlConnection connection = Manager.NewConnection)
            {
                if (connection != null)
                {
                    // The ids are joined with commas directly into the SQL text. For example,
                    // customers {3, 17, 42} give "3,17,42", and the query ends in customer IN
                    // (3,17,42) AND paid = 0. The IsNullOrWhiteSpace test puts a comma before
                    // every value except the first.
                    string customersString = "";
                    foreach (uint c in customers)
                    {
                        customersString += (String.IsNullOrWhiteSpace(customersString) ? "" : ",") + c.ToString();
                    }
                    using (MySqlCommand command = new MySqlCommand("SELECT * FROM `" + TableName + "` WHERE customer IN (" + customersString + ") AND paid = 0", connection))
                    {

                        Manager.DatabaseQuery(null, command);
                        command.Prepare();
                        try
                        {
                            using (MySqlDataReader dr = command.ExecuteReader())
                            {
                                while (dr.Read())
                                {
                                    if (!Cache.ContainsKey(dr.GetUInt64("id")))
                                    {
                                        result.Add(dr.GetUInt64("id"), ParseFromResult(dr));
                                    }
                                    else
                                    {
                                        result.Add(dr.GetUInt64("id"), Cache[dr.GetUInt64("id")]);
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
                Manager.Release(connection);
            }

            return result;
        }

        /// <summary>
        /// A null bill id returns an empty collection without opening a connection. Rows come from
        /// the bills2orders link table, and each order is resolved through ById, so cached orders
        /// are reused and uncached ones are loaded with a separate query on a separate connection.
        /// A null result from ById is stored under that orders_id.
        /// </summary>
        public static LargeRecordCollection<Bestellung> ByBill(ulong? billId)
        {
            LargeRecordCollection<Bestellung> result = new LargeRecordCollection<Bestellung>();
            if (billId == null) return result;
            using (MySqlConnection connection = Manager.NewConnection)
            {
                if (connection != null)
                {
                    using (MySqlCommand command = new MySqlCommand("SELECT * FROM `bills2orders` WHERE bills_id = @bill", connection))
                    {
                        command.Parameters.AddWithValue("@bill", (ulong)billId);

                        Manager.DatabaseQuery(null, command);
                        command.Prepare();
                        try
                        {
                            using (MySqlDataReader dr = command.ExecuteReader())
                            {
                                while (dr.Read())
                                {
                                    result.Add(dr.GetUInt64("orders_id"), ById(dr.GetUInt64("orders_id")));
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", e.Message);
                        }
                    }

                }
                Manager.Release(connection);
            }

            return result;
        }

        /// <summary>
        /// Returns the larger of the highest stored number and
        /// Configuration.Terminal.orderNumberOffset; for an empty table MAX yields DBNull and the
        /// offset alone is returned. For example, MAX 1040 with offset 1000 gives 1040, and MAX 950
        /// with offset 1000 gives 1000. 0 comes back only when no connection was obtained.
        /// </summary>
        public static ulong MaxNumber()
        {
            using (MySqlConnection connection = Manager.NewConnection)
            {
                if (connection != null)
                {
                    using (MySqlCommand command = new MySqlCommand("SELECT MAX(number) FROM `" + TableName + "`", connection))
                    {
                        var result = command.ExecuteScalar();
                        if (result.GetType() == typeof(DBNull))
                        {
                            return Configuration.Terminal.orderNumberOffset;
                        }
                        else
                        {
                            return Math.Max((ulong)result, Configuration.Terminal.orderNumberOffset);
                        }
                    }
                }
                Manager.Release(connection);
            }

            return 0;
        }

        public void Save( ) { }
        public void Delete( ) { }

        /// <summary>
        /// Dispose the object
        /// </summary>
        public void Dispose()
        {
            // Runs the reset and then suppresses finalization, so ~Bestellung does not run the
            // reset a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Dispose the record
        /// </summary>
        /// <param name="disposing">
        /// Indicates if this function is called from the inherited object or from the garbage-collector.
        /// If true, dispose function is called from inherited object. Otherwise dispose is called from garbage-collector.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Free other state (managed objects).
                }
                // Free your own state (unmanaged objects).
                this.CustomerId = this.TerminalId = this.ProductId = this.UserId = null;
                // Id is cleared through its property, so disposing a record whose Deleted flag is
                // set throws RecordDeletedException. The instance also stays in the static Cache
                // under its old id, so later cache hits return this cleared object until
                // ParseFromResult refills it.
                this.Id = OriginalId = null;
                OrderNumber = 0;
                // Storno, Paid, CreateDate, NumberOffset, NumberFormatted, StornoUser and
                // Reference are not reset and keep their loaded values.
                Menge = Price = Portion = VatPrice = Vat = Sum = 0.0M;
                this.Code = new byte[0];
                this.UserString = this.ProductString = this.TerminalString = this.CustomerString = this.Payment = "";
            }
        }
        private bool disposed = false;
        
        /// <summary>
        /// Return all records
        /// </summary>
        public static LargeRecordCollection<Bestellung> All()
        {
            return All(false);
        }
        /// <summary>
        /// Reads the whole table. With forceReload true every row is reparsed, which refreshes
        /// cached instances in place; otherwise cached ids are reused as they are. Unlike the other
        /// lookups, this query is not prepared.
        /// </summary>
        public static LargeRecordCollection<Bestellung> All(bool forceReload)
        {
            LargeRecordCollection<Bestellung> result = new LargeRecordCollection<Bestellung>();
            using (MySqlConnection connection = Manager.NewConnection)
            {
                if (connection != null)
                {
                    using (MySqlCommand command = new MySqlCommand("SELECT * FROM `" + TableName + "`", connection))
                    {
                        Manager.DatabaseQuery(null, command);
                        try
                        {
                            using (MySqlDataReader dr = command.ExecuteReader())
                            {
                                while (dr.Read())
                                {
                                    if (!Cache.ContainsKey(dr.GetUInt64("id")) || forceReload)
                                    {
                                        result.Add(dr.GetUInt64("id"), ParseFromResult(dr));
                                    }
                                    else
                                    {
                                        result.Add(dr.GetUInt64("id"), Cache[dr.GetUInt64("id")]);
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
                Manager.Release(connection);
            }

            return result;
        }

        /// <summary>
        /// Refetches by OriginalId with forceReload, so this same instance is updated through
        /// ParseFromResult, and the value ById returns is not needed. A record that was never
        /// loaded or has been disposed has a null OriginalId and nothing happens.
        /// </summary>
        public void Reload()
        {
            if (OriginalId != null)
            {
                ById((uint)OriginalId, true);
            }
        }

        /// <summary>
        /// Static guard against running Sync twice at once. It is set together with Manager.Syncing
        /// and cleared after the catch at the end of Sync, so an exception inside the try block
        /// still clears it.
        /// </summary>
        public static bool Syncing = false;

        public static void Sync()
        {
            // Sync is skipped while a run is in progress, while Manager.PauseSync is set, or when
            // Configuration.Sync.syncOrders is off. After the guards it works in four passes over
            // one local and one remote connection: newer remote rows update local ones,
            // remote-only rows are inserted locally, newer local rows update remote ones, and
            // local-only rows are inserted remotely.
            if (Syncing || Manager.PauseSync) return;
            if (!Configuration.Sync.syncOrders) return;
            Manager.Syncing = Bestellung.Syncing = true;
            // The progress form is first shown with zero totals; the real total is reported once
            // the COUNT queries have run.
            Global.ProgressForm.ProgressCallback("Bestellungen sync", 0, 0);

            try
            {
                using (MySqlConnection connectionLocal = Manager.NewConnection)
                {
                    List<String> rowsInLocalToInsert = new List<string>();
                    List<String> rowsInLocalToUpdate = new List<string>();
                    List<String> foundInLocal = new List<string>();
                    List<String> foundInRemote = new List<string>();

                    // Each local id/tstamp pair becomes a condition of the form (`id` = 5 AND
                    // `tstamp` > 'T'), where T is the local timestamp. Despite the list's name,
                    // these conditions are later run against the remote table, where they select
                    // remote rows newer than their local copy (getChangesRemote).
                    using (MySqlCommand command = new MySqlCommand("SELECT `id`, `tstamp` FROM `" + TableName + "`", connectionLocal))
                    {
                        using (MySqlDataReader result = command.ExecuteReader())
                        {
                            while (result.Read())
                            {
                                // The timestamp is written into the SQL as yyyy-MM-dd H:mm:ss text
                                // without fractional seconds, so the comparison works at
                                // whole-second resolution.
                                rowsInLocalToInsert.Add("(`id` = " + result.GetUInt64("id").ToString() + " AND `tstamp` > '" + result.GetDateTime("tstamp").ToString("yyyy-MM-dd H:mm:ss") + "')");
                                foundInLocal.Add(result.GetUInt64("id").ToString());
                            }
                            result.Close();
                        }
                    }

                    using (MySqlConnection connectionRemote = RemoteDatabase.Manager.NewConnection)
                    {
                        using (MySqlCommand command = new MySqlCommand("SELECT `id`, `tstamp` FROM `" + TableName + "`", connectionRemote))
                        {
                            using (MySqlDataReader result = command.ExecuteReader())
                            {
                                while (result.Read())
                                {
                                    // Mirror of the local scan: each remote pair becomes a
                                    // condition that, run on the local table, finds local rows
                                    // newer than their remote copy (getChangesLocal).
                                    rowsInLocalToUpdate.Add("(`id` = " + result.GetUInt64("id").ToString() + " AND `tstamp` > '" + result.GetDateTime("tstamp").ToString("yyyy-MM-dd H:mm:ss") + "')");
                                    foundInRemote.Add(result.GetUInt64("id").ToString());
                                }
                                result.Close();
                            }
                        }

                        // Ids present on both sides are collected, each one twice (once per loop),
                        // and removed from both lists; a second Remove of the same id finds
                        // nothing and changes nothing. For example, local {1,2,3} and remote
                        // {2,3,4} give the common list {2,3,2,3}, leaving local {1} and remote
                        // {4}.
                        List<string> correctListOrder1 = new List<string>();
                        foreach (string s in foundInRemote)
                        {
                            if (foundInLocal.Contains(s)) correctListOrder1.Add(s);
                        }
                        foreach (string s in foundInLocal)
                        {
                            if (foundInRemote.Contains(s)) correctListOrder1.Add(s);
                        }
                        foreach (string s in correctListOrder1)
                        {
                            foundInLocal.Remove(s);
                            foundInRemote.Remove(s);
                        }

                        // Empty lists give "" so that each later step can test for emptiness
                        // instead of running a query with an empty WHERE clause.
                        string getChangesRemote = rowsInLocalToInsert.Count > 0 ? String.Join(" OR ", rowsInLocalToInsert) : "";
                        string getChangesLocal = rowsInLocalToUpdate.Count > 0 ? String.Join(" OR ", rowsInLocalToUpdate) : "";
                        // notExistRemote holds ids found only on the remote side, which are
                        // missing locally; they are read remotely and inserted locally.
                        // notExistLocal is the reverse. For example, remote-only {4} gives "`id`
                        // IN (4)".
                        string notExistRemote = foundInRemote.Count > 0 ? "`id` IN (" + String.Join(", ", foundInRemote) + ")" : "";
                        string notExistLocal = foundInLocal.Count > 0 ? "`id` IN (" + String.Join(", ", foundInLocal) + ")" : "";

                        // The " OR " joiner is added only when both parts are non-empty. For
                        // example, "(a) OR (b)" and "`id` IN (4)" combine to "(a) OR (b) OR `id`
                        // IN (4)". These combined clauses are used only for counting.
                        string sqlWhereRemote = getChangesRemote + (getChangesRemote != "" && notExistRemote != "" ? " OR " : "") + notExistRemote;
                        string sqlWhereLocal = getChangesLocal + (getChangesLocal != "" && notExistLocal != "" ? " OR " : "") + notExistLocal;

                        // totalCount sums the two COUNT(*) results. ExecuteScalar returns the
                        // count boxed as a long, so it is unboxed to long before it is narrowed to
                        // uint.
                        uint totalCount = 0;
                        if (sqlWhereRemote != "")
                        {
                            using (MySqlCommand cmd = new MySqlCommand($"SELECT COUNT(*) FROM `{TableName}` WHERE {sqlWhereRemote}", connectionRemote))
                            {
                                Manager.DatabaseQuery(null, cmd);
                                var result = cmd.ExecuteScalar();
                                totalCount += (uint)(long)result;
                            }
                        }
                        if (sqlWhereLocal != "")
                        {
                            using (MySqlCommand cmd = new MySqlCommand($"SELECT COUNT(*) FROM `{TableName}` WHERE {sqlWhereLocal}", connectionLocal))
                            {
                                Manager.DatabaseQuery(null, cmd);
                                var result = cmd.ExecuteScalar();
                                totalCount += (uint)(long)result;
                            }
                        }
                        Global.ProgressForm.ProgressCallback("Bestellungen sync", totalCount, 0);
                        uint currentCount = 0;

                        // currentCount is incremented before the try block, so rows whose update
                        // fails still advance the progress bar.
                        if (getChangesRemote != "")
                        {
                            using (MySqlCommand command = new MySqlCommand("SELECT * FROM `" + TableName + "` WHERE " + getChangesRemote, connectionRemote))
                            {
                                Manager.DatabaseQuery(null, command);
                                using (MySqlDataReader result = command.ExecuteReader())
                                {
                                    while (result.Read())
                                    {
                                        // The update copies every column except crdate, so the
                                        // creation date is not transferred by an update.
                                        using (MySqlCommand subcommand = new MySqlCommand("UPDATE `" + TableName + "` SET `number_offset` = @number_offset,`number_formatted` = @number_formatted,`paid` = @paid, `customer`=@customer,`customer_string`=@customer_string,`product`=@product,`product_string`=@product_string,`user`=@user,`user_string`=@user_string,`payment`=@payment,`terminal`=@terminal,`terminal_string`=@terminal_string,`menge`=@menge,`portion`=@portion,`price`=@price,`vat`=@vat,`vat_price`=@vat_price,`sum`=@sum,`code`=@code,`number`=@number, tstamp = @tstamp, `reference` = @reference, `storno` = @storno, `storno_user` = @storno_user WHERE id = @id", connectionLocal))
                                        {
                                            currentCount++;
                                            Global.ProgressForm.ProgressCallback("Bestellungen sync", totalCount, currentCount);
                                            try
                                            {
                                                // Only customer and code are guarded individually.
                                                // Any other NULL or unreadable column throws, and
                                                // the catch below skips just this row while the loop
                                                // continues.
                                                subcommand.Parameters.AddWithValue("@id", result.GetUInt64("id"));
                                                subcommand.Parameters.AddWithValue("@tstamp", result.GetDateTime("tstamp"));
                                                subcommand.Parameters.AddWithValue("@number", result.GetUInt64("number"));
                                                subcommand.Parameters.AddWithValue("@number_offset", result.GetUInt32("number_offset"));
                                                subcommand.Parameters.AddWithValue("@number_formatted", result.GetString("number_formatted"));
                                                subcommand.Parameters.AddWithValue("@paid", result.GetUInt16("paid"));
                                                try
                                                {
                                                    subcommand.Parameters.AddWithValue("@customer", result.GetUInt64("customer"));
                                                }
                                                catch
                                                {
                                                    subcommand.Parameters.AddWithValue("@customer", null);
                                                }

                                                subcommand.Parameters.AddWithValue("@customer_string", result.GetString("customer_string"));
                                                subcommand.Parameters.AddWithValue("@product", result.GetUInt64("product"));
                                                subcommand.Parameters.AddWithValue("@product_string", result.GetString("product_string"));
                                                subcommand.Parameters.AddWithValue("@user", result.GetUInt64("user"));
                                                subcommand.Parameters.AddWithValue("@user_string", result.GetString("user_string"));
                                                subcommand.Parameters.AddWithValue("@terminal", result.GetUInt64("terminal"));
                                                subcommand.Parameters.AddWithValue("@terminal_string", result.GetString("terminal_string"));
                                                subcommand.Parameters.AddWithValue("@payment", result.GetString("payment"));
                                                subcommand.Parameters.AddWithValue("@menge", result.GetDecimal("menge"));
                                                subcommand.Parameters.AddWithValue("@portion", result.GetDecimal("portion"));
                                                subcommand.Parameters.AddWithValue("@price", result.GetDecimal("price"));
                                                subcommand.Parameters.AddWithValue("@vat", result.GetDecimal("vat"));
                                                subcommand.Parameters.AddWithValue("@vat_price", result.GetDecimal("vat_price"));
                                                subcommand.Parameters.AddWithValue("@sum", result.GetDecimal("sum"));
                                                subcommand.Parameters.AddWithValue("@reference", result.GetString("reference"));
                                                subcommand.Parameters.AddWithValue("@storno", result.GetByte("storno"));
                                                // storno_user is read with the indexer rather than
                                                // GetString, so a NULL value passes through as
                                                // DBNull instead of throwing and dropping the row.
                                                subcommand.Parameters.AddWithValue("@storno_user", result["storno_user"]);
                                                try
                                                {
                                                    // Same two-step GetBytes as in ParseFromResult: the
                                                    // length first, then the copy. A NULL code is sent
                                                    // as an empty blob.
                                                    long bufferSize = result.GetBytes(result.GetOrdinal("code"), 0, null, 0, int.MaxValue);
                                                    byte[] code = new byte[bufferSize];
                                                    result.GetBytes(result.GetOrdinal("code"), 0, code, 0, (int)bufferSize);
                                                    subcommand.Parameters.Add("@code", MySqlDbType.Blob, (int)bufferSize).Value = code;
                                                }
                                                catch
                                                {
                                                    subcommand.Parameters.Add("@code", MySqlDbType.Blob, 0).Value = new byte[0];
                                                }
                                     
                                                Manager.DatabaseQuery(null, subcommand);
                                                subcommand.Prepare();
                                                subcommand.ExecuteNonQuery();
                                            }
                                            catch (Exception e)
                                            {
                                                //Error on query
                                            }
                                        }
                                    }
                                    result.Close();
                                }
                            }
                        }
                        // Remote-only rows are inserted locally with their original id, tstamp and
                        // crdate. After a successful run both sides hold the id with equal
                        // timestamps, so neither side sees the row as newer next time.
                        if (notExistRemote != "")
                        {
                            using (MySqlCommand command = new MySqlCommand("SELECT * FROM `" + TableName + "` WHERE " + notExistRemote, connectionRemote))
                            {
                                Manager.DatabaseQuery(null, command);
                                using (MySqlDataReader result = command.ExecuteReader())
                                {
                                    while (result.Read())
                                    {
                                        using (MySqlCommand subcommand = new MySqlCommand("INSERT INTO `" + TableName + "` SET `number_offset` = @number_offset,`number_formatted` = @number_formatted,`paid` = @paid, `customer`=@customer,`customer_string`=@customer_string,`product`=@product,`product_string`=@product_string,`user`=@user,`user_string`=@user_string,`payment`=@payment,`terminal`=@terminal,`terminal_string`=@terminal_string,`menge`=@menge,`portion`=@portion,`price`=@price,`vat`=@vat,`vat_price`=@vat_price,`sum`=@sum,`code`=@code,`number`=@number, tstamp = @tstamp, crdate = @crdate, `reference` = @reference, `storno` = @storno, `storno_user` = @storno_user, id = @id", connectionLocal))
                                        {
                                            // currentCount is shared by all four passes, so the
                                            // progress keeps counting up from where the previous
                                            // pass stopped.
                                            currentCount++;
                                            Global.ProgressForm.ProgressCallback("Bestellungen sync", totalCount, currentCount);
                                            try
                                            {
                                                subcommand.Parameters.AddWithValue("@id", result.GetUInt64("id"));
                                                subcommand.Parameters.AddWithValue("@tstamp", result.GetDateTime("tstamp"));
                                                subcommand.Parameters.AddWithValue("@number", result.GetUInt64("number"));
                                                subcommand.Parameters.AddWithValue("@number_offset", result.GetUInt32("number_offset"));
                                                subcommand.Parameters.AddWithValue("@number_formatted", result.GetString("number_formatted"));
                                                subcommand.Parameters.AddWithValue("@paid", result.GetUInt16("paid"));
                                                try
                                                {
                                                    subcommand.Parameters.AddWithValue("@customer", result.GetUInt64("customer"));
                                                }
                                                catch
                                                {
                                                    subcommand.Parameters.AddWithValue("@customer", DBNull.Value);
                                                }

                                                subcommand.Parameters.AddWithValue("@customer_string", result.GetString("customer_string"));
                                                subcommand.Parameters.AddWithValue("@product", result.GetUInt64("product"));
                                                subcommand.Parameters.AddWithValue("@product_string", result.GetString("product_string"));
                                                subcommand.Parameters.AddWithValue("@user", result.GetUInt64("user"));
                                                subcommand.Parameters.AddWithValue("@user_string", result.GetString("user_string"));
                                                subcommand.Parameters.AddWithValue("@terminal", result.GetUInt64("terminal"));
                                                subcommand.Parameters.AddWithValue("@terminal_string", result.GetString("terminal_string"));
                                                subcommand.Parameters.AddWithValue("@payment", result.GetString("payment"));
                                                subcommand.Parameters.AddWithValue("@menge", result.GetDecimal("menge"));
                                                subcommand.Parameters.AddWithValue("@portion", result.GetDecimal("portion"));
                                                subcommand.Parameters.AddWithValue("@price", result.GetDecimal("price"));
                                                subcommand.Parameters.AddWithValue("@vat", result.GetDecimal("vat"));
                                                subcommand.Parameters.AddWithValue("@vat_price", result.GetDecimal("vat_price"));
                                                subcommand.Parameters.AddWithValue("@sum", result.GetDecimal("sum"));
                                                subcommand.Parameters.AddWithValue("@reference", result.GetString("reference"));
                                                subcommand.Parameters.AddWithValue("@storno", result.GetByte("storno"));
                                                subcommand.Parameters.AddWithValue("@storno_user", result["storno_user"]);
                                                try
                                                {
                                                    long bufferSize = result.GetBytes(result.GetOrdinal("code"), 0, null, 0, int.MaxValue);
                                                    byte[] code = new byte[bufferSize];
                                                    result.GetBytes(result.GetOrdinal("code"), 0, code, 0, (int)bufferSize);
                                                    subcommand.Parameters.Add("@code", MySqlDbType.Blob, (int)bufferSize).Value = code;
                                                }
                                                catch
                                                {
                                                    subcommand.Parameters.Add("@code", MySqlDbType.Blob, 0).Value = new byte[0];
                                                }
                                                // Only the insert passes send crdate; an unreadable
                                                // value is sent as DateTime.MinValue.
                                                try
                                                {
                                                    subcommand.Parameters.AddWithValue("@crdate", result.GetDateTime("crdate"));
                                                }
                                                catch
                                                {
                                                    subcommand.Parameters.AddWithValue("@crdate", DateTime.MinValue);
                                                }
                                                Manager.DatabaseQuery(null, subcommand);
                                                subcommand.Prepare();
                                                subcommand.ExecuteNonQuery();
                                            }
                                            catch (Exception e)
                                            {
                                                //Ignore
                                            }
                                        }
                                    }
                                    result.Close();
                                }
                            }
                        }

                        if (getChangesLocal != "")
                        {
                            // Local rows newer than their remote counterpart overwrite the remote
                            // row. crdate is left unchanged there as well.
                            using (MySqlCommand command = new MySqlCommand("SELECT * FROM `" + TableName + "` WHERE " + getChangesLocal, connectionLocal))
                            {
                                Manager.DatabaseQuery(null, command);
                                using (MySqlDataReader result = command.ExecuteReader())
                                {
                                    while (result.Read())
                                    {
                                        using (MySqlCommand subcommand = new MySqlCommand("UPDATE `" + TableName + "` SET `number_offset` = @number_offset,`number_formatted` = @number_formatted,`paid` = @paid, `customer`=@customer,`customer_string`=@customer_string,`product`=@product,`product_string`=@product_string,`user`=@user,`user_string`=@user_string,`payment`=@payment,`terminal`=@terminal,`terminal_string`=@terminal_string,`menge`=@menge,`portion`=@portion,`price`=@price,`vat`=@vat,`vat_price`=@vat_price,`sum`=@sum,`code`=@code,`number`=@number, tstamp = @tstamp, `reference` = @reference, `storno` = @storno, `storno_user` = @storno_user WHERE id = @id", connectionRemote))
                                        {
                                            // The update goes through connectionRemote while its
                                            // source rows come from connectionLocal, which is the
                                            // reverse of the first pass.
                                            currentCount++;
                                            Global.ProgressForm.ProgressCallback("Bestellungen sync", totalCount, currentCount);
                                            try
                                            {
                                                subcommand.Parameters.AddWithValue("@id", result.GetUInt64("id"));
                                                subcommand.Parameters.AddWithValue("@tstamp", result.GetDateTime("tstamp"));
                                                subcommand.Parameters.AddWithValue("@number", result.GetUInt64("number"));
                                                subcommand.Parameters.AddWithValue("@number_offset", result.GetUInt32("number_offset"));
                                                subcommand.Parameters.AddWithValue("@number_formatted", result.GetString("number_formatted"));
                                                subcommand.Parameters.AddWithValue("@paid", result.GetUInt16("paid"));
                                                try
                                                {
                                                    subcommand.Parameters.AddWithValue("@customer", result.GetUInt64("customer"));
                                                }
                                                catch
                                                {
                                                    subcommand.Parameters.AddWithValue("@customer", DBNull.Value);
                                                }

                                                subcommand.Parameters.AddWithValue("@customer_string", result.GetString("customer_string"));
                                                subcommand.Parameters.AddWithValue("@product", result.GetUInt64("product"));
                                                subcommand.Parameters.AddWithValue("@product_string", result.GetString("product_string"));
                                                subcommand.Parameters.AddWithValue("@user", result.GetUInt64("user"));
                                                subcommand.Parameters.AddWithValue("@user_string", result.GetString("user_string"));
                                                subcommand.Parameters.AddWithValue("@terminal", result.GetUInt64("terminal"));
                                                subcommand.Parameters.AddWithValue("@terminal_string", result.GetString("terminal_string"));
                                                subcommand.Parameters.AddWithValue("@payment", result.GetString("payment"));
                                                subcommand.Parameters.AddWithValue("@menge", result.GetDecimal("menge"));
                                                subcommand.Parameters.AddWithValue("@portion", result.GetDecimal("portion"));
                                                subcommand.Parameters.AddWithValue("@price", result.GetDecimal("price"));
                                                subcommand.Parameters.AddWithValue("@vat", result.GetDecimal("vat"));
                                                subcommand.Parameters.AddWithValue("@vat_price", result.GetDecimal("vat_price"));
                                                subcommand.Parameters.AddWithValue("@sum", result.GetDecimal("sum"));
                                                subcommand.Parameters.AddWithValue("@reference", result.GetString("reference"));
                                                subcommand.Parameters.AddWithValue("@storno", result.GetByte("storno"));
                                                subcommand.Parameters.AddWithValue("@storno_user", result["storno_user"]);
                                                try
                                                {
                                                    long bufferSize = result.GetBytes(result.GetOrdinal("code"), 0, null, 0, int.MaxValue);
                                                    byte[] code = new byte[bufferSize];
                                                    result.GetBytes(result.GetOrdinal("code"), 0, code, 0, (int)bufferSize);
                                                    subcommand.Parameters.Add("@code", MySqlDbType.Blob, (int)bufferSize).Value = code;
                                                }
                                                catch
                                                {
                                                    subcommand.Parameters.Add("@code", MySqlDbType.Blob, 0).Value = new byte[0];
                                                }

                                                Manager.DatabaseQuery(null, subcommand);
                                                subcommand.Prepare();
                                                subcommand.ExecuteNonQuery();
                                            }
                                            catch (Exception e)
                                            {
                                                //Error on query
                                            }
                                        }
                                    }
                                    result.Close();
                                }
                            }
                        }

                        // Local-only rows are inserted remotely under their local ids. Once every
                        // insert succeeds, both tables hold the same set of ids.
                        if (notExistLocal != "")
                        {
                            using (MySqlCommand command = new MySqlCommand("SELECT * FROM `" + TableName + "` WHERE " + notExistLocal, connectionLocal))
                            {
                                Manager.DatabaseQuery(null, command);
                                using (MySqlDataReader result = command.ExecuteReader())
                                {
                                    while (result.Read())
                                    {
                                        using (MySqlCommand subcommand = new MySqlCommand("INSERT INTO `" + TableName + "` SET `number_offset` = @number_offset,`number_formatted` = @number_formatted,`paid` = @paid, `customer`=@customer,`customer_string`=@customer_string,`product`=@product,`product_string`=@product_string,`user`=@user,`user_string`=@user_string,`payment`=@payment,`terminal`=@terminal,`terminal_string`=@terminal_string,`menge`=@menge,`portion`=@portion,`price`=@price,`vat`=@vat,`vat_price`=@vat_price,`sum`=@sum,`code`=@code,`number`=@number, tstamp = @tstamp, crdate = @crdate, `reference` = @reference, `storno` = @storno, `storno_user` = @storno_user, id = @id", connectionRemote))
                                        {
                                            currentCount++;
                                            Global.ProgressForm.ProgressCallback("Bestellungen sync", totalCount, currentCount);
                                            try
                                            {
                                                subcommand.Parameters.AddWithValue("@id", result.GetUInt64("id"));
                                                subcommand.Parameters.AddWithValue("@tstamp", result.GetDateTime("tstamp"));
                                                subcommand.Parameters.AddWithValue("@number", result.GetUInt64("number"));
                                                subcommand.Parameters.AddWithValue("@number_offset", result.GetUInt32("number_offset"));
                                                subcommand.Parameters.AddWithValue("@number_formatted", result.GetString("number_formatted"));
                                                subcommand.Parameters.AddWithValue("@paid", result.GetUInt16("paid"));
                                                try
                                                {
                                                    subcommand.Parameters.AddWithValue("@customer", result.GetUInt64("customer"));
                                                }
                                                catch
                                                {
                                                    subcommand.Parameters.AddWithValue("@customer", DBNull.Value);
                                                }

                                                subcommand.Parameters.AddWithValue("@customer_string", result.GetString("customer_string"));
                                                subcommand.Parameters.AddWithValue("@product", result.GetUInt64("product"));
                                                subcommand.Parameters.AddWithValue("@product_string", result.GetString("product_string"));
                                                subcommand.Parameters.AddWithValue("@user", result.GetUInt64("user"));
                                                subcommand.Parameters.AddWithValue("@user_string", result.GetString("user_string"));
                                                subcommand.Parameters.AddWithValue("@terminal", result.GetUInt64("terminal"));
                                                subcommand.Parameters.AddWithValue("@terminal_string", result.GetString("terminal_string"));
                                                subcommand.Parameters.AddWithValue("@payment", result.GetString("payment"));
                                                subcommand.Parameters.AddWithValue("@menge", result.GetDecimal("menge"));
                                                subcommand.Parameters.AddWithValue("@portion", result.GetDecimal("portion"));
                                                subcommand.Parameters.AddWithValue("@price", result.GetDecimal("price"));
                                                subcommand.Parameters.AddWithValue("@vat", result.GetDecimal("vat"));
                                                subcommand.Parameters.AddWithValue("@vat_price", result.GetDecimal("vat_price"));
                                                subcommand.Parameters.AddWithValue("@sum", result.GetDecimal("sum"));
                                                subcommand.Parameters.AddWithValue("@reference", result.GetString("reference"));
                                                subcommand.Parameters.AddWithValue("@storno", result.GetByte("storno"));
                                                subcommand.Parameters.AddWithValue("@storno_user", result["storno_user"]);
                                                try
                                                {
                                                    long bufferSize = result.GetBytes(result.GetOrdinal("code"), 0, null, 0, int.MaxValue);
                                                    byte[] code = new byte[bufferSize];
                                                    result.GetBytes(result.GetOrdinal("code"), 0, code, 0, (int)bufferSize);
                                                    subcommand.Parameters.Add("@code", MySqlDbType.Blob, (int)bufferSize).Value = code;
                                                }
                                                catch
                                                {
                                                    subcommand.Parameters.Add("@code", MySqlDbType.Blob, 0).Value = new byte[0];
                                                }
                                                try
                                                {
                                                    subcommand.Parameters.AddWithValue("@crdate", result.GetDateTime("crdate"));
                                                }
                                                catch
                                                {
                                                    subcommand.Parameters.AddWithValue("@crdate", DateTime.MinValue);
                                                }
                                                Manager.DatabaseQuery(null, subcommand);
                                                subcommand.Prepare();
                                                subcommand.ExecuteNonQuery();
                                            }
                                            catch (Exception e)
                                            {
                                                //Ignore
                                            }
                                        }
                                    }
                                    result.Close();
                                }
                            }
                        }
                      }
                }

            }
            catch (Exception e)
            {
                // Anything thrown outside the per-row catches, such as a failed remote connection
                // or a rejected COUNT query, ends the whole sync at that point. The error is
                // logged through Valnezo.Log.Manager, and passes that have not run yet are left
                // for the next call.
                Valnezo.Log.Manager.Add("Bestellung.Sync", "Beim Synchronisieren der Bestellungen trat ein Fehler auf", e, Valnezo.Log.Type.Error);
            }
            // This line sits after the catch, so both flags are reset whether or not the passes
            // completed.
            Manager.Syncing = Bestellung.Syncing = false;

        }

        /// <summary>
        /// The next number is one more than the larger of the stored maximum and the configured
        /// offset. For example, MAX 1040 with offset 1000 gives 1041, and an empty table with
        /// offset 1000 gives 1001. Any failure, including a null connection, is rethrown as a plain
        /// Exception that carries the inner message.
        /// </summary>
        public static ulong NextOrderNumber
        {
            get
            {
                ulong nextOrderNumber = 0;

                try
                {
                    using (MySqlConnection connection = Manager.NewConnection)
                    {
                        using (MySqlCommand command = new MySqlCommand("SELECT MAX(`number`) FROM `" + TableName + "`", connection))
                        {
                            command.Prepare();
                            object dbResult = command.ExecuteScalar();
                            if (dbResult is System.DBNull)
                            {
                                nextOrderNumber = Configuration.Terminal.orderNumberOffset;
                            }
                            else
                            {
                                nextOrderNumber = Math.Max(((ulong)dbResult), Configuration.Terminal.orderNumberOffset);
                            }

                            nextOrderNumber++;
                        }
                        Manager.Release(connection);
                    }
                }
                catch (Exception e)
                {
                    throw new Exception("Konnte keine Verbindung zum lokalen Datenbankserver herstellen:\r\n\\n" + e.Message);
                }

                return nextOrderNumber;
            }
        }

        /// <summary>
        /// Keeps trying to insert one order built from Global.CurrentKaufProzess until the insert
        /// succeeds or the user picks Cancel in the retry dialog. The value from NextOrderNumber
        /// serves as both id and number. The result is the record read back via ById, or null when
        /// the user cancels before any insert succeeds.
        /// </summary>
        public static Bestellung Create()
        {
            bool inserted = false;
            bool cancelled = false;
            Bestellung o = null;

            do
            {
                try
                {
                    using (MySqlConnection connection = Manager.NewConnection)
                    {
                        if (connection != null)
                        {
                            using (MySqlCommand command = new MySqlCommand("INSERT INTO `" + TableName + "` SET `crdate`=NOW(),`id`=@id,`paid`=@paid,`customer`=@customer,`customer_string`=@customer_string,`product`=@product,`product_string`=@product_string,`user`=@user,`user_string`=@user_string,`payment`=@payment,`terminal`=@terminal,`terminal_string`=@terminal_string,`menge`=@menge,`portion`=@portion,`price`=@price,`vat`=@vat,`vat_price`=@vat_price,`sum`=@sum,`code`=@code,`number`=@number,`number_formatted`=@number_formatted,`number_offset`=@number_offset,`reference`=@reference", connection))
                            {
                                // The number is recomputed on each attempt from the current
                                // maximum. It is also stored on the purchase process, and Date is
                                // set to now first so that code generation below uses both.
                                ulong nr = NextOrderNumber;
                                Global.CurrentKaufProzess.Date = DateTime.Now;
                                Global.CurrentKaufProzess.Number = nr;
                                command.Parameters.AddWithValue("@id", nr);
                                command.Parameters.AddWithValue("@number", nr);
                                // A new number scheme is requested on every attempt, including
                                // retries after a failed insert.
                                NumberGenerator.NumberScheme numberScheme = NumberGenerator.GenerateNewDelivery();
                                command.Parameters.AddWithValue("@number_offset", numberScheme.Offset);
                                command.Parameters.AddWithValue("@number_formatted", numberScheme.Formatted);
                                // Guest purchases store a null customer and an empty
                                // customer_string. For other customer types Customer must be set,
                                // since both parameters read its fields.
                                command.Parameters.AddWithValue("@customer", Global.CurrentKaufProzess.CustomerType == KaufProzess.CustomerTypes.Guest ? null : Global.CurrentKaufProzess.Customer.Id);
                                command.Parameters.AddWithValue("@customer_string", (Global.CurrentKaufProzess.CustomerType == KaufProzess.CustomerTypes.Guest ? "" : string.Format("KN: {0}\r\n{1} {2}\r\nE-Mail: {3}\r\n{4}\r\n{5}\r\n{6} {7}\r\n{8}", new object[] { Global.CurrentKaufProzess.Customer.Number, Global.CurrentKaufProzess.Customer.FirstName, Global.CurrentKaufProzess.Customer.LastName, Global.CurrentKaufProzess.Customer.EMail, Global.CurrentKaufProzess.Customer.Adress.Line1, Global.CurrentKaufProzess.Customer.Adress.Line2, Global.CurrentKaufProzess.Customer.ZipCode, Global.CurrentKaufProzess.Customer.City, Global.CurrentKaufProzess.Customer.Country })));
                                command.Parameters.AddWithValue("@product", Global.CurrentKaufProzess.Produkt.Id);
                                command.Parameters.AddWithValue("@product_string", Global.CurrentKaufProzess.Produkt.Name);
                                command.Parameters.AddWithValue("@user", Global.CurrentUser.Id);
                                command.Parameters.AddWithValue("@user_string", Global.CurrentUser.Name);
                                command.Parameters.AddWithValue("@terminal", Configuration.Terminal.terminalId);
                                command.Parameters.AddWithValue("@terminal_string", Configuration.Terminal.terminalName);
                                command.Parameters.AddWithValue("@payment", "LOCAL");
                                command.Parameters.AddWithValue("@menge", Global.CurrentKaufProzess.Menge);
                                command.Parameters.AddWithValue("@portion", Global.CurrentKaufProzess.Portion);
                                // price is Gesamtpreis minus Steuer, vat_price is Steuer and sum
                                // is Gesamtpreis. For example, Gesamtpreis 11.90 with Steuer 1.90
                                // stores price 10.00, vat_price 1.90 and sum 11.90.
                                command.Parameters.AddWithValue("@price", Global.CurrentKaufProzess.Gesamtpreis - Global.CurrentKaufProzess.Steuer);
                                command.Parameters.AddWithValue("@vat", KaufProzess.Steuersatz);
                                command.Parameters.AddWithValue("@vat_price", Global.CurrentKaufProzess.Steuer);
                                command.Parameters.AddWithValue("@sum", Global.CurrentKaufProzess.Gesamtpreis);
                                // BuyOnCredit purchases are stored with paid 0 and all others with
                                // 1. UnpaidByCustomer(s) find the 0 rows, and SetPaid later sets
                                // them to 1.
                                command.Parameters.AddWithValue("@paid", Global.CurrentKaufProzess.BuyOnCredit ? 0 : 1);
                                command.Parameters.AddWithValue("@reference", Global.CurrentKaufProzess.Referenz == null ? "" : Global.CurrentKaufProzess.Referenz);
                                try
                                {
                                    // The Extended format is chosen only when the terminal model's
                                    // QrCodeVersion is above 1 and forceVersion1Code is off;
                                    // otherwise Default is used. The order number enters as nr %
                                    // 65535 cast to ushort, so nr 70000 gives 4465 and nr 65535
                                    // gives 0. The generated bytes are also kept on
                                    // Global.CurrentKaufProzess.Code.
                                    Global.CurrentKaufProzess.Code = CodeGenerator.GenerateCode(Model.ById((uint)Configuration.Terminal.modelId).QrCodeVersion > 1 && !Configuration.Terminal.forceVersion1Code ? CodeGenerator.CodeGeneration.Extended : CodeGenerator.CodeGeneration.Default, Global.CurrentKaufProzess.Produkt, Global.CurrentKaufProzess.Menge, Global.CurrentKaufProzess.Portion, (ushort)(nr % 65535), Global.CurrentKaufProzess.Date, numberScheme.Formatted, Global.CurrentKaufProzess.CustomerType == KaufProzess.CustomerTypes.Guest ? "" : Global.CurrentKaufProzess.Customer.NumberFormatted, Global.CurrentKaufProzess.AtOnce);
                                    command.Parameters.Add("@code", MySqlDbType.Blob, 0).Value = Global.CurrentKaufProzess.Code;
                                }
                                catch
                                {
                                    // If the model lookup or code generation throws, the order is
                                    // still inserted, with an empty code blob.
                                    command.Parameters.Add("@code", MySqlDbType.Blob, 0).Value = new byte[0];
                                }
                                command.Prepare();
                                Manager.DatabaseQuery(null, command);
                                command.ExecuteNonQuery();
                                // inserted becomes true only after ExecuteNonQuery returns. If
                                // ById throws afterwards, the retry dialog still appears, but the
                                // loop ends regardless and o stays null.
                                inserted = true;
                                o = ById(nr);
                            }
                        }
                        Manager.Release(connection);
                        // A null connection skips the insert; throwing here sends that case into
                        // the same retry dialog as a failed query.
                        if (connection == null) throw new InvalidOperationException("Keine Verbindung zur lokalen Datenbank.");
                    }
                }
                catch
                {
                    // The dialog is parented to Global.CurrentForm when one exists. Cancel ends
                    // the loop, while Retry runs another full attempt with a new number and
                    // scheme.
                    cancelled = Global.CurrentForm == null ? MessageBox.Show("Fehler beim anlegen der Bestellung.\n\nErneut versuchen?", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel : MessageBox.Show(Global.CurrentForm, "Fehler beim anlegen der Bestellung.\n\nErneut versuchen?", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel;
                }
            } while (!inserted && !cancelled);

            return o;
        }
        
        public bool TrySyncOnline()
        {
            return true;
        }
        public Rechnung Rechnung
        {
            get
            {
                // Any exception, including a failed connection, yields null.
                try
                {
                    ulong? billId;
                    using (MySqlConnection connection = Manager.NewConnection)
                    {
                        using (MySqlCommand command = new MySqlCommand("SELECT `bills_id` FROM `bills2orders` WHERE `orders_id` = @id", connection))
                        {
                            command.Parameters.AddWithValue("@id", this.Id);
                            command.Prepare();
                            // ExecuteScalar reads only the first column of the first matching link
                            // row, so with several links only that one bill is used.
                            billId = Convert.ToUInt64(command.ExecuteScalar());
                        }
                        Manager.Release(connection);
                    }

                    if (billId != null) return Valnezo.LocalDatabase.Tables.Rechnung.ById((ulong)billId);
                }
                catch { }

                return null;
            }
        }
    }
}
