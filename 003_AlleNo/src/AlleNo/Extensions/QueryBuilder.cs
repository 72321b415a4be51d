/*
 * Appends a USING clause naming a database and/or a country, with an optional license, to a query
 * string.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class QueryBuilder
    {
        /// <summary>
        /// Returns the query unchanged when both database and country are empty, and a license
        /// without a country is dropped. Example: ("SELECT x ?", "db", "us") gives SELECT x USING
        /// DATABASE db COUNTRY 'US'.
        /// </summary>
        public static string AppendUsing(string query, string database, string country = null, string license = null)
        {
            if ((database == null || database == "") && (country == null || country == ""))
            {
                return query;
            }
            // Surrounding whitespace and question marks are removed before the clause is added; a
            // null query throws here.
            query = query.Trim().Trim('?').Trim() + " ";
            query += "USING ";
            if (database != null && !(database == ""))
            {
                query = query + "DATABASE " + database + " ";
            }
            if (country == null || country == "")
            {
                // With a database but no country, trimming removes the trailing space, leaving for
                // example SELECT x USING DATABASE db.
                return query.Trim();
            }
            if (license == null || license == "")
            {
                query = query + "COUNTRY '" + country.Trim().ToUpper() + "'";
            }
            else
            {
                query = query + "COUNTRY '" + country.Trim().ToUpper() + "' LICENSE '" + license.Trim() + "'";
            }
            return query.Trim();
        }
    }
}
