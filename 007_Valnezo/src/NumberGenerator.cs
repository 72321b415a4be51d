/*
 * Produces the next customer, delivery and order numbers. Each generator reads a format string and
 * a base offset from Configuration.Terminal. It picks a WHERE clause so the counter restarts per
 * day, month or year, depending on the date placeholders in the format. It queries the highest
 * stored number_offset in customer, orders or bills, takes the larger of that and the base, adds
 * one, and substitutes the date parts and the zero-padded counter into the format. Nothing here
 * stores the result, so repeated calls return the same number until a row with that number_offset
 * exists.
 */
using MySql.Data.MySqlClient;
using Valnezo.Properties;
using System;

namespace Valnezo
{
    public static class NumberGenerator
    {
        /// <summary>
        /// Result pair: Offset is the raw counter meant for the number_offset column, and Formatted
        /// is the display string built from it.
        /// </summary>
        public class NumberScheme
        {
            public long Offset { get; set; }
            public string Formatted { get; set; }
        }

        public static NumberScheme GenerateNewCustomer()
        {
            string Format = Configuration.Terminal.customerNumberFormat;

            bool isYear = Format.Contains("%Y");
            // A format holding %MM also contains %M, so either placeholder selects the monthly
            // reset.
            bool isMonth = Format.Contains("%M") || Format.Contains("%MM");
            bool isDay = Format.Contains("%D");

            string where = "";

            // Day wins over month, and month over year. For example, "%Y%M-%4" resets monthly,
            // while a format with only "%4" gets no WHERE and counts across all rows forever.
            if (isDay)
            {
                where = " WHERE DATE(`crdate`) = DATE(NOW())";
            }
            else if (isMonth)
            {
                where = " WHERE MONTH(`crdate`) = MONTH(NOW()) AND YEAR(`crdate`) = YEAR(NOW())";
            }
            else if (isYear)
            {
                where = " WHERE YEAR(`crdate`) = YEAR(NOW())";
            }
            long offset = Configuration.Terminal.customerNumberOffset;
            using (MySqlConnection conn = LocalDatabase.Manager.NewConnection)
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT MAX(`number_offset`) FROM `customer`" + where, conn))
                {
                    object scalar = cmd.ExecuteScalar();
                    // MAX over no matching rows, such as the first record of a new period, returns
                    // DBNull, so the configured base is used instead.
                    if (scalar.GetType() == typeof(DBNull))
                        scalar = Configuration.Terminal.customerNumberOffset;
                    try
                    {
                        // The cast unboxes, so it succeeds only when the boxed value is exactly a
                        // ulong. Anything else throws, and the catch falls back to the base. With
                        // base 1000: stored max 1041 gives 1041, stored max 500 gives 1000.
                        offset = Math.Max((long)(ulong)scalar, Configuration.Terminal.customerNumberOffset);
                    }
                    catch
                    {
                        offset = Configuration.Terminal.customerNumberOffset;
                    }
                }

                // The next free value: 1041 becomes 1042, and an empty period with base 1000
                // starts at 1001.
                offset++;
                // Order matters: %MM is replaced before %M, or the month digits would eat its
                // first two characters. The widths run from %9 down to %1. %MM becomes the
                // upper-case abbreviated month name in the current culture. PadLeft only pads and
                // never truncates: offset 42 with "%5" gives "00042", but 123456 with "%4" stays
                // "123456".
                var numberString = Format
                    .Replace("%Y", DateTime.Now.Year.ToString())
                    .Replace("%MM", DateTime.Now.ToString("MMM").ToUpper())
                    .Replace("%M", DateTime.Now.Month.ToString().PadLeft(2, '0'))
                    .Replace("%D", DateTime.Now.Day.ToString().PadLeft(2, '0'))
                    .Replace("%9", offset.ToString().PadLeft(9, '0'))
                    .Replace("%8", offset.ToString().PadLeft(8, '0'))
                    .Replace("%7", offset.ToString().PadLeft(7, '0'))
                    .Replace("%6", offset.ToString().PadLeft(6, '0'))
                    .Replace("%5", offset.ToString().PadLeft(5, '0'))
                    .Replace("%4", offset.ToString().PadLeft(4, '0'))
                    .Replace("%3", offset.ToString().PadLeft(3, '0'))
                    .Replace("%2", offset.ToString().PadLeft(2, '0'))
                    .Replace("%1", offset.ToString().PadLeft(1, '0'));
                    
                LocalDatabase.Manager.Release(conn);
                return new NumberScheme() { Formatted = numberString, Offset = offset };
            }
        }

        /// <summary>
        /// Same algorithm as GenerateNewCustomer, using the delivery settings and the orders table,
        /// with one extra fallback for the stored value's type.
        /// </summary>
        public static NumberScheme GenerateNewDelivery()
        {
            string Format = Configuration.Terminal.deliveryNumberFormat;

            bool isYear = Format.Contains("%Y");
            bool isMonth = Format.Contains("%M") || Format.Contains("%MM");
            bool isDay = Format.Contains("%D");

            string where = "";

            if (isDay)
            {
                where = " WHERE DATE(`crdate`) = DATE(NOW())";
            }
            else if (isMonth)
            {
                where = " WHERE MONTH(`crdate`) = MONTH(NOW()) AND YEAR(`crdate`) = YEAR(NOW())";
            }
            else if (isYear)
            {
                where = " WHERE YEAR(`crdate`) = YEAR(NOW())";
            }
            long offset = Configuration.Terminal.deliveryNumberOffset;
            using (MySqlConnection conn = LocalDatabase.Manager.NewConnection)
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT MAX(`number_offset`) FROM `orders`" + where, conn))
                {
                    object scalar = cmd.ExecuteScalar();
                    if (scalar.GetType() == typeof(DBNull))
                        scalar = Configuration.Terminal.deliveryNumberOffset;
                    try
                    {
                        offset = Math.Max((long)(ulong)scalar, Configuration.Terminal.deliveryNumberOffset);
                    }
                    catch
                    {
                        try
                        {
                            // Second chance for a value boxed as a signed long; any other type
                            // ends at the configured base.
                            offset = Math.Max((long)scalar, Configuration.Terminal.deliveryNumberOffset);
                        }
                        catch
                        {
                            offset = Configuration.Terminal.deliveryNumberOffset;
                        }
                    }
                }

                offset++;
                var numberString = Format
                    .Replace("%Y", DateTime.Now.Year.ToString())
                    .Replace("%MM", DateTime.Now.ToString("MMM").ToUpper())
                    .Replace("%M", DateTime.Now.Month.ToString().PadLeft(2, '0'))
                    .Replace("%D", DateTime.Now.Day.ToString().PadLeft(2, '0'))
                    .Replace("%9", offset.ToString().PadLeft(9, '0'))
                    .Replace("%8", offset.ToString().PadLeft(8, '0'))
                    .Replace("%7", offset.ToString().PadLeft(7, '0'))
                    .Replace("%6", offset.ToString().PadLeft(6, '0'))
                    .Replace("%5", offset.ToString().PadLeft(5, '0'))
                    .Replace("%4", offset.ToString().PadLeft(4, '0'))
                    .Replace("%3", offset.ToString().PadLeft(3, '0'))
                    .Replace("%2", offset.ToString().PadLeft(2, '0'))
                    .Replace("%1", offset.ToString().PadLeft(1, '0'));

                LocalDatabase.Manager.Release(conn);
                return new NumberScheme() { Formatted = numberString, Offset = offset };
            }
        }

        /// <summary>
        /// Same algorithm, using the order settings and the bills table.
        /// </summary>
        public static NumberScheme GenerateNewOrder()
        {
            string Format = Configuration.Terminal.orderNumberFormat;
            
            bool isYear = Format.Contains("%Y");
            bool isMonth = Format.Contains("%M") || Format.Contains("%MM");
            bool isDay = Format.Contains("%D");

            string where = "";

            if (isDay)
            {
                where = " WHERE DATE(`crdate`) = DATE(NOW())";
            }
            else if (isMonth)
            {
                where = " WHERE MONTH(`crdate`) = MONTH(NOW()) AND YEAR(`crdate`) = YEAR(NOW())";
            }
            else if (isYear)
            {
                where = " WHERE YEAR(`crdate`) = YEAR(NOW())";
            }

            long offset = (long)Configuration.Terminal.orderNumberOffset;
            using (MySqlConnection conn = LocalDatabase.Manager.NewConnection)
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT MAX(`number_offset`) FROM `bills`"+where, conn))
                {
                    object scalar = cmd.ExecuteScalar();
                    if (scalar.GetType() == typeof(DBNull))
                        scalar = Configuration.Terminal.orderNumberOffset;
                    try
                    {
                        offset = Math.Max((long)(ulong)scalar, (long)Configuration.Terminal.orderNumberOffset);
                    }
                    catch
                    {
                        offset = (long)Configuration.Terminal.orderNumberOffset;
                    }
                }

                offset++;
                string numberString = Format
                    .Replace("%Y", DateTime.Now.Year.ToString())
                    .Replace("%MM", DateTime.Now.ToString("MMM").ToUpper())
                    .Replace("%M", DateTime.Now.Month.ToString().PadLeft(2, '0'))
                    .Replace("%D", DateTime.Now.Day.ToString().PadLeft(2, '0'))
                    .Replace("%9", offset.ToString().PadLeft(9, '0'))
                    .Replace("%8", offset.ToString().PadLeft(8, '0'))
                    .Replace("%7", offset.ToString().PadLeft(7, '0'))
                    .Replace("%6", offset.ToString().PadLeft(6, '0'))
                    .Replace("%5", offset.ToString().PadLeft(5, '0'))
                    .Replace("%4", offset.ToString().PadLeft(4, '0'))
                    .Replace("%3", offset.ToString().PadLeft(3, '0'))
                    .Replace("%2", offset.ToString().PadLeft(2, '0'))
                    .Replace("%1", offset.ToString().PadLeft(1, '0'));

                LocalDatabase.Manager.Release(conn);
                return new NumberScheme() { Formatted = numberString, Offset = offset };
            }
        }
    }
}
