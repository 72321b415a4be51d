// Stands in for the MySqlBackup class of the MySqlBackup.NET library (MySql.Data flavour), which
// SupportForm uses: a dump of the command's database as SQL text, and the import of such text.
// Only the members SupportForm calls are here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace MySql.Data.MySqlClient
{
    public class MySqlBackup : IDisposable
    {
        private readonly MySqlCommand command;

        /// <summary>
        /// The command's connection is read when exporting or importing, so it may be set after
        /// construction. It must be open.
        /// </summary>
        public MySqlBackup(MySqlCommand command)
        {
            this.command = command;
        }

        /// <summary>
        /// Every table of the connection's database as DROP TABLE, CREATE TABLE and one INSERT per
        /// row.
        /// </summary>
        public string ExportToString()
        {
            var sql = new StringBuilder();
            sql.Append("SET NAMES utf8;\r\nSET FOREIGN_KEY_CHECKS=0;\r\n\r\n");

            var tables = new List<string>();
            command.CommandText = "SHOW FULL TABLES WHERE Table_type = 'BASE TABLE'";
            using (MySqlDataReader reader = command.ExecuteReader())
                while (reader.Read())
                    tables.Add(reader.GetString(0));

            foreach (string table in tables)
            {
                command.CommandText = "SHOW CREATE TABLE " + Quote(table);
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    reader.Read();
                    sql.Append("DROP TABLE IF EXISTS " + Quote(table) + ";\r\n" + reader.GetString(1) + ";\r\n\r\n");
                }

                command.CommandText = "SELECT * FROM " + Quote(table);
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    var columns = new List<string>();
                    for (int i = 0; i < reader.FieldCount; i++)
                        columns.Add(Quote(reader.GetName(i)));
                    string insert = "INSERT INTO " + Quote(table) + " (" + string.Join(",", columns) + ") VALUES (";

                    while (reader.Read())
                    {
                        var values = new List<string>();
                        for (int i = 0; i < reader.FieldCount; i++)
                            values.Add(Literal(reader.GetValue(i)));
                        sql.Append(insert + string.Join(",", values) + ");\r\n");
                    }
                }
                sql.Append("\r\n");
            }

            sql.Append("SET FOREIGN_KEY_CHECKS=1;\r\n");
            return sql.ToString();
        }

        /// <summary>
        /// Runs the statements of the text one after another. Statements end with a semicolon
        /// outside quotes; lines starting with "--" are comments.
        /// </summary>
        public void ImportFromString(string sql)
        {
            foreach (string statement in Split(sql))
            {
                command.CommandText = statement;
                command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
        }

        private static string Quote(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }

        private static string Literal(object value)
        {
            if (value == null || value is DBNull) return "NULL";
            if (value is byte[] bytes) return bytes.Length == 0 ? "''" : "0x" + BitConverter.ToString(bytes).Replace("-", "");
            if (value is bool b) return b ? "1" : "0";
            if (value is DateTime date) return "'" + date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            if (value is TimeSpan time) return "'" + time.ToString() + "'";
            if (value is IFormattable number && !(value is string)) return Convert.ToString(number, CultureInfo.InvariantCulture);
            return "'" + MySqlHelper.EscapeString(value.ToString()) + "'";
        }

        private static List<string> Split(string sql)
        {
            var statements = new List<string>();
            var current = new StringBuilder();
            char quote = '\0';

            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];

                if (quote != '\0')
                {
                    current.Append(c);
                    if (c == '\\' && i + 1 < sql.Length) current.Append(sql[++i]);
                    else if (c == quote) quote = '\0';
                    continue;
                }

                if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-' && current.ToString().Trim().Length == 0)
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                    continue;
                }

                if (c == ';')
                {
                    if (current.ToString().Trim().Length > 0) statements.Add(current.ToString().Trim());
                    current.Clear();
                    continue;
                }

                if (c == '\'' || c == '"' || c == '`') quote = c;
                current.Append(c);
            }

            if (current.ToString().Trim().Length > 0) statements.Add(current.ToString().Trim());
            return statements;
        }
    }
}
