/*
 * Connection factory for the remote database, plus a notification event for queries. NewConnection
 * opens a connection from Config.RemoteDatabase.ConnectionString, records it in connectionPool and
 * returns it. If the open fails, it reports a critical error and returns null, so callers must
 * check for null. Release closes a connection and drops it from the list. DatabaseQuery raises
 * OnDatabaseQuery with the command text and a copy of its parameters so listeners can record or
 * display queries.
 */
using MySql.Data.MySqlClient;
using Valnezo.Properties;
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace Valnezo.RemoteDatabase
{
    public static class Manager
    {
        /// <summary>
        /// Holds only the connections handed out and not yet released; it is never used to reuse
        /// connections.
        /// </summary>
        private static readonly List<MySqlConnection> connectionPool = new List<MySqlConnection>();

        /// <summary>
        /// Opens up a new database connection to the global database
        /// </summary>
        public static MySqlConnection NewConnection
        {
            get
            {
                MySqlConnection conn = new MySqlConnection(Config.RemoteDatabase.ConnectionString);
                try
                {
                    conn.Open();
                }
                catch (Exception e)
                {
                    Global.Error(null, ErrorLevel.CRITICAL, "Es konnte keine Verbindung zur lokalen Datenbank hergestellt werden", e.Message);
                    // The failed connection is not open and was never added to the list, so this
                    // only tidies up before disposal.
                    conn.Release();
                    conn.Dispose();
                    return null;
                }
                connectionPool.Add(conn);
                return conn;
            }
        }

        /// <summary>
        /// Accepts null and already-closed connections. In both cases it skips the close and still
        /// removes the entry.
        /// </summary>
        public static void Release(this MySqlConnection conn)
        {
            if (conn != null)
                if (conn.State != System.Data.ConnectionState.Closed)
                    try
                    {
                        // The returned task is not awaited, so Release returns without waiting for
                        // the close to finish.
                        conn.CloseAsync();
                    }
                    catch (Exception e)
                    {
                        Global.Error(null, ErrorLevel.INFO, "Die Datenbankverbindung konnte nicht ordnungsgemäß geschlossen werden", e.Message);
                    }
            connectionPool.Remove(conn);
        }

        public class DatabaseQueryEventArgs
        {
            public string Query { get; private set; }
            public List<DbParameter> Parameters { get; private set; }
            public DateTime Time { get; private set; }

            /// <summary>
            /// Initiates the event args without query parameters
            /// </summary>
            /// <param name="query">The SQL-Query to display</param>
            public DatabaseQueryEventArgs(string query)
            {
                Time = DateTime.Now;
                Query = query;
                Parameters = new List<DbParameter>();
            }

            /// <summary>
            /// Initiates the event args with query parameters
            /// </summary>
            /// <param name="query">The SQL-Query to display</param>
            /// <param name="parameter">The parameters of the query</param>
            public DatabaseQueryEventArgs(string query, MySqlParameterCollection parameter)
            {
                Time = DateTime.Now;
                Query = query;
                List<DbParameter> copy = new List<DbParameter>();
                for (int i = 0; i < parameter.Count; i++)
                {
                    // Each parameter is cloned, so later changes to the command's parameters do
                    // not alter what listeners received.
                    copy.Add(parameter[i].Clone());
                }
                Parameters = copy;
            }
        }

        public static event DatabaseQueryEventHandler OnDatabaseQuery;
        public delegate void DatabaseQueryEventHandler(Object sender, DatabaseQueryEventArgs e);

        public static void DatabaseQuery(Object sender, string query)
        {
            // Does nothing when no handler is subscribed.
            OnDatabaseQuery?.Invoke(sender, new DatabaseQueryEventArgs(query));
        }

        public static void DatabaseQuery(Object sender, MySqlCommand command)
        {
            OnDatabaseQuery?.Invoke(sender, new DatabaseQueryEventArgs(command.CommandText, command.Parameters));
        }
    }
}
