/*
 * Holds fixed application settings: a log cache limit, the UI color palette, and connection
 * settings for a local and a remote MySQL database. The local settings start from defaults and are
 * overridden once, in a static constructor, by marker files and the terminal's company. The remote
 * connection string is read from Configuration.Core.
 */
using System;
using System.Drawing;
using MySql.Data.MySqlClient;

namespace Valnezo {
    public static class Config {
        //Allgemein
        public static readonly uint MaximumLogCacheItems = 100;

        //Farben
        public static readonly Color Highlight = Color.FromArgb(255, 82, 82); //#FF5252
        public static readonly Color Dark = Color.FromArgb(71, 74, 79); //#474A4F
        public static readonly Color MediumDark = Color.FromArgb(126, 132, 140); //#7E848C
        public static readonly Color Medium = Color.FromArgb(187, 191, 196); //#BBBFC4
        public static readonly Color MediumLight = Color.FromArgb(211, 214, 219); //#D3D6DB
        public static readonly Color Light = Color.FromArgb(237, 239, 242); //#EDEFF2
        public static readonly Color White = Color.White; //#FFFFFF

        // Connection settings for local database
        internal static class LocalDatabase {
            /// <summary>
            /// These fields are readonly, so only the static constructor below can set them.
            /// </summary>
            internal static readonly string Host;
            internal static readonly string UserID;
            internal static readonly string Password;
            internal static readonly string Database;
            internal static readonly string CharacterSet;

            /// <summary>
            /// Runs once, before LocalDatabase is first used. The remote-debug marker file wins
            /// over the local-debug one because of the else-if, and company 8 then overrides host,
            /// database, user and password after both. Any exception is swallowed, keeping whatever
            /// was assigned before it.
            /// </summary>
            static LocalDatabase() {
                Host = "localhost";
                UserID = "betontankstelle";
                Password = "<LOCAL_DB_PASSWORD>";
                Database = "betontankstelle";
                CharacterSet = "utf8";

                try {
                    if (System.IO.File.Exists("C:\\debug-kasse-remote.txt")) {
                        Host = "db.example";
                        Database = "betontankstelle_debug_lokal";
                        UserID = "betontankstelle_debug_lokal";
                    } else
                    if (System.IO.File.Exists("C:\\debug-kasse.txt")) {
                        Host = "192.168.10.4";
                        Database = "betonxampp";
                    }

                    if (Configuration.Terminal.companyId == 8) {
                        Host = "db2.example";
                        // The cutoff is compared with the clock only here, at type initialization,
                        // so a process started before it keeps the earlier host until it restarts.
                        DateTime verlegeDatum = new DateTime(2022, 4, 28, 0, 0, 0);

                        if (DateTime.Now > verlegeDatum) {
                            Host = "db.example";
                        }

                        // The chained assignment gives the database and the user ID the same
                        // value.
                        Database = UserID = "betontankstelle_kunde_lokal";
                        Password = "<CUSTOMER_DB_PASSWORD>";
                    }
                } catch { }
            }
            /// <summary>
            /// Rebuilt from the fields above on every read.
            /// </summary>
            internal static string ConnectionString => new MySqlConnectionStringBuilder() {
                Server = Host,
                UserID = UserID,
                Password = Password,
                Database = Database,
                CharacterSet = CharacterSet
            }.ConnectionString;
        }

        // Connection settings for remote database
        internal static class RemoteDatabase {
            internal static readonly string Host = "db2.example";
            internal static readonly string UserID = "betontankstelle";
            internal static readonly string Password = "<REMOTE_DB_PASSWORD>";
            internal static readonly string Database = "betontankstelle";
            internal static readonly string CharacterSet = "utf8";
            /// <summary>
            /// Returns Configuration.Core's string, not one built from the fields of this class.
            /// </summary>
            internal static string ConnectionString => Configuration.Core.remoteDatabaseString;
        }
    }
}
