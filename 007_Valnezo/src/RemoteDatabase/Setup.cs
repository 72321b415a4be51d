/*
 * Checks remote database credentials by opening and pinging a utf8 connection built from them.
 * Only on success does it store the connection string in Configuration.Core.remoteDatabaseString
 * and return true. Any exception, such as an unreachable host or a rejected password, returns
 * false and leaves the stored string unchanged.
 */
using MySql.Data.MySqlClient;
using Valnezo.Properties;
using System;

namespace Valnezo.RemoteDatabase
{
    public class Setup
    {
        public static bool TryAndSaveCredentials(string Server, string User, string Password, string Database)
        {
            MySqlConnectionStringBuilder strBuilder = new MySqlConnectionStringBuilder()
            {
                Server = Server,
                UserID = User,
                Password = Password,
                Database = Database,
                CharacterSet = "utf8",
            };
            using (MySqlConnection conn = new MySqlConnection(strBuilder.ConnectionString))
            {
                try
                {
                    conn.Open();
                    conn.Ping();
                    conn.Close();
                    // Connection opened & pinged = success
                    Configuration.Core.remoteDatabaseString = strBuilder.ConnectionString;
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
