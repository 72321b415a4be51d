/*
 * Opens connections to the local MySQL database, keeps a list of them and raises an event
 * describing each query that code reports. NewConnection opens a fresh connection on every access
 * and adds it to the list. The Release extension closes a connection and takes it out of the list.
 * The DatabaseQuery overloads pass a query string or a command to subscribers of OnDatabaseQuery,
 * with the parameters copied at that moment. RecordCollection and LargeRecordCollection differ
 * only in key width, and call Save on every value when T implements IRecord.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MySql.Data.MySqlClient;

namespace Valnezo.LocalDatabase
{
    public static class Manager
    {
        /// <summary>
        /// Each get opens a new connection rather than returning a shared one. It returns null
        /// after reporting a critical error if opening fails, so callers must check the result
        /// before use and should pass it to Release when done.
        /// </summary>
        public static MySqlConnection NewConnection
        {
            get
            {
                MySqlConnection conn = new MySqlConnection(Config.LocalDatabase.ConnectionString);
                try
                {
                    conn.Open();
                }
                catch(Exception ex)
                {
                    Global.Error(null, ErrorLevel.CRITICAL, "Es konnte keine Verbindung zur lokalen Datenbank hergestellt werden", ex.Message);
                    conn.Release();
                    conn.Dispose();
                    return null;
                }
                // Only connections that opened successfully reach the list.
                connectionPool.Add(conn);
                return conn;
            }
        }
        /// <summary>
        /// Because this is an extension method, it is called as conn.Release(). Closing is skipped
        /// for a null or already closed connection, but removal from the list runs either way.
        /// </summary>
        public static void Release(this MySqlConnection conn)
        {
            if(conn != null && conn.State != ConnectionState.Closed)
                try { conn.CloseAsync(); } catch (Exception ex) { Global.Error(null, ErrorLevel.INFO, "Die Datenbankverbindung konnte nicht ordnungsgemäß geschlossen werden", ex.Message); }
            connectionPool.Remove(conn);
        }

        /// <summary>
        /// This is a plain List with no locking, and it only records open connections; nothing here
        /// reuses them.
        /// </summary>
        private static readonly List<MySqlConnection> connectionPool = new List<MySqlConnection>();

        public static bool PauseSync = false;
        public static bool Syncing = false;

        #region query event
        public delegate void DatabaseQueryEventHandler(object sender, DatabaseQueryEventArgs e);
        public static event DatabaseQueryEventHandler OnDatabaseQuery;

        public static void DatabaseQuery(object sender, string query)
            => OnDatabaseQuery?.Invoke(sender, new DatabaseQueryEventArgs(query));
        /// <summary>
        /// This overload reads the command's text and parameters at the moment of the call.
        /// </summary>
        public static void DatabaseQuery(object sender, MySqlCommand command)
            => OnDatabaseQuery?.Invoke(sender, new DatabaseQueryEventArgs(command.CommandText, command.Parameters));


        public class DatabaseQueryEventArgs
        {
            public DatabaseQueryEventArgs(string query)
            {
                Time = DateTime.Now;
                Query = query;
                Parameters = new List<DbParameter>();
            }

            public DatabaseQueryEventArgs(string query, MySqlParameterCollection parameter)
            {
                Time = DateTime.Now;
                Query = query;
                // Each parameter is cloned so that later changes to the command's parameters do
                // not alter what subscribers see.
                List<DbParameter> temp = new List<DbParameter>();
                for (int i = 0; i < parameter.Count; i++)
                    temp.Add(parameter[i].Clone());
                Parameters = temp;
            }

            public string Query { get; private set; }
            public List<DbParameter> Parameters { get; private set; }
            public DateTime Time { get; private set; }
        }
        #endregion
    }

    /// <summary>
    /// A collection for database records with an uint indexer
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class RecordCollection<T> : Dictionary<uint, T>
    {
        /// <summary>
        /// Will store all records in the collection to the database
        /// </summary>
        public void SaveAll()
        {
            // When T does not implement IRecord, nothing is saved and no error is raised.
            // Otherwise Save runs on each value in dictionary enumeration order.
            if(typeof(IRecord).IsAssignableFrom(typeof(T)))
            {
                foreach (var item in this)
                    (item.Value as IRecord).Save();
            }
        }
    }

    /// <summary>
    /// A collection for database records with an ulong indexer
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class LargeRecordCollection<T> : Dictionary<ulong, T>
    {
        /// <summary>
        /// Will store the all records in the collection to the database
        /// </summary>
        public void SaveAll()
        {
            // This is the same check as RecordCollection.SaveAll, applied to a collection with
            // ulong keys.
            if (typeof(IRecord).IsAssignableFrom(typeof(T)))
            {
                foreach (var item in this)
                    (item.Value as IRecord).Save();
            }
        }
    }
}
