/*
 * Two-way sync between this terminal's row in the remote terminal table and local Configuration.
 * SyncFromServer reads the row, joined with models for the model name. If the row's tstamp is
 * newer than Configuration.Core.lastTerminalVersion, or force is set, it copies logo, key file,
 * texts, name, model and numbering settings into configuration. SyncToServer reads tstamp and,
 * unless the server is at least as new, writes the local values back, stamping them with
 * lastTerminalVersion. That shared timestamp decides the direction, and Sync runs a pull followed
 * by a push.
 */
using MySql.Data.MySqlClient;
using Valnezo.Properties;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Valnezo.RemoteDatabase.Terminal
{
    public static class Settings
    {
        /// <summary>
        /// force applies the server values even when the local copy is at least as new.
        /// </summary>
        public static void SyncFromServer(bool force)
        {
            using (MySqlConnection conn = Manager.NewConnection)
            {
                // The null check guards only the command block. Release at the end still runs with
                // a null connection, which Release tolerates.
                if(conn != null)
                using (MySqlCommand cmd = new MySqlCommand("SELECT `terminal`.*, `models`.`name` AS `model` FROM `terminal` " +
                    "LEFT JOIN `models` ON `models`.`id` = `terminal`.`model_id` " +
                    "WHERE `terminal`.`id` = @id", conn))
                {
                    cmd.Parameters.AddWithValue("@id", Configuration.Terminal.terminalId);
                    // Listeners are notified before the command is prepared or executed.
                    Manager.DatabaseQuery(null, cmd);
                    cmd.Prepare();
                    try
                    {
                        using (MySqlDataReader dr = cmd.ExecuteReader())
                        {
                            if(dr.Read())
                            {
                                // A missing or NULL tstamp leaves MinValue, which is never newer
                                // than the stored version, so without force such a row is not
                                // applied.
                                DateTime date = DateTime.MinValue;
                                try
                                {
                                    date = dr.GetDateTime("tstamp");
                                } catch
                                {

                                }
                                // Example: server tstamp 10:00 and local version 10:00 means
                                // nothing is copied; a server tstamp of 10:05 is applied and
                                // becomes the new local version.
                                if (date <= Configuration.Core.lastTerminalVersion && !force)
                                    return;
                                else
                                    Configuration.Core.lastTerminalVersion = date;
                                try
                                {
                                    // GetBytes with a null buffer returns the column's total
                                    // length, which sizes the buffer for the second call. A NULL
                                    // logo throws here, and the catch keeps the old logo.
                                    long size = dr.GetBytes(dr.GetOrdinal("logo"), 0, null, 0, int.MaxValue);
                                    byte[] buffer = new byte[size];
                                    dr.GetBytes(dr.GetOrdinal("logo"), 0, buffer, 0, (int)size);
                                    using (System.IO.MemoryStream ms = new MemoryStream(buffer))
                                    {
                                        // The bytes are decoded as an image and re-encoded by
                                        // Global.ToBase64 before being stored, so data that is not
                                        // an image also leaves the old logo.
                                        Configuration.Print.logo = Global.ToBase64(Image.FromStream(ms));
                                    }
                                }
                                catch (Exception e)
                                {

                                }
                                // Each field has its own try, so a missing or NULL column leaves
                                // only that one setting unchanged.
                                try
                                {
                                    long pSize = dr.GetBytes(dr.GetOrdinal("keyfile"), 0, null, 0, int.MaxValue);
                                    byte[] pBuffer = new byte[pSize];
                                    dr.GetBytes(dr.GetOrdinal("keyfile"), 0, pBuffer, 0, (int)pSize);
                                    Configuration.Terminal.keyFile = pBuffer;
                                }
                                catch (Exception e)
                                {

                                }
                                try
                                {
                                    Configuration.Print.kopftext = dr.GetString("header_text");
                                }
                                catch (Exception e)
                                {

                                }
                                try
                                {
                                    Configuration.Print.fusstext = dr.GetString("footer_text");
                                }
                                catch (Exception e)
                                {

                                }
                                try
                                {
                                    Configuration.Terminal.terminalModel = dr.GetString("model");
                                }
                                catch (Exception e)
                                {

                                }
                                try
                                {
                                    Configuration.Terminal.terminalName = dr.GetString("name");
                                }
                                catch (Exception e)
                                {

                                }
                                try
                                {
                                    Configuration.Terminal.modelId = (int)dr.GetUInt32("model_id");
                                }
                                catch (Exception e)
                                {

                                }
                                try
                                {
                                    Configuration.Terminal.orderNumberOffset = dr.GetUInt32("number_offset");
                                }
                                catch (Exception e)
                                {

                                }
                                try
                                {
                                    Configuration.Terminal.orderNumberFormat = dr.GetString("number_format");
                                }
                                catch (Exception e)
                                {

                                }
                                try
                                {
                                    Configuration.Terminal.deliveryNumberOffset = dr.GetUInt32("delivery_offset");
                                }
                                catch (Exception e)
                                {

                                }
                                try
                                {
                                    Configuration.Terminal.deliveryNumberFormat = dr.GetString("delivery_format");
                                }
                                catch (Exception e)
                                {

                                }
                                try
                                {
                                    Configuration.Terminal.customerNumberOffset = dr.GetUInt32("customer_offset");
                                }
                                catch (Exception e)
                                {

                                }
                                try
                                {
                                    Configuration.Terminal.customerNumberFormat = dr.GetString("customer_format");
                                }
                                catch (Exception e)
                                {

                                }
                                try
                                {
                                    Configuration.Terminal.standortnummer = dr.GetUInt16("terminal_number");
                                }
                                catch (Exception e)
                                {

                                }
                                // The address is cleared every time server values are applied.
                                Configuration.Terminal.terminalAdress = "";
                            }
                        }
                    }
                    catch(Exception e)
                    {
                        // Reached only by failures in executing or reading the query; per-field
                        // errors are swallowed above.
                        Global.Error(null, ErrorLevel.WARNING, "Fehler beim synchronisieren der Standort-Einstellungen auf den Client", e.Message);
                    }
                }
                conn.Release();
            }
        }

        public static void SyncFromServer()
        {
            SyncFromServer(false);
        }

        /// <summary>
        /// force writes even when the server's tstamp is the same or newer.
        /// </summary>
        public static void SyncToServer(bool force)
        {
            using (MySqlConnection conn = Manager.NewConnection)
            {
                if (conn != null)
                {
                    using (MySqlCommand cmd = new MySqlCommand("SELECT `tstamp` FROM `terminal` WHERE `id` = @id", conn))
                    {
                        cmd.Parameters.AddWithValue("@id", Configuration.Terminal.terminalId);
                        Manager.DatabaseQuery(null, cmd);
                        cmd.Prepare();
                        try
                        {
                            using (MySqlDataReader dr = cmd.ExecuteReader())
                            {
                                if (dr.Read())
                                {
                                    DateTime date = DateTime.MinValue;
                                    try
                                    {
                                        date = dr.GetDateTime("tstamp");
                                    }
                                    catch
                                    {

                                    }
                                    // The server is as new or newer, so nothing is pushed. If no
                                    // row is found, or this check throws, execution falls through
                                    // to the UPDATE.
                                    if (date >= Configuration.Core.lastTerminalVersion && !force)
                                        return;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Global.Error(null, ErrorLevel.WARNING, "Fehler beim synchronisieren der Standort-Einstellungen auf den Server", e.Message);
                        }
                    }
                    try
                    {
                        // Only these columns are written; model_id and terminal_number are read by
                        // SyncFromServer but never sent back.
                        using (MySqlCommand cmd = new MySqlCommand("UPDATE `terminal` SET" +
                            "`tstamp` = @tstamp," +
                            "`logo` = @logo," +
                            "`keyfile` = @keyfile," +
                            "`header_text` = @header_text," +
                            "`footer_text` = @footer_text," +
                            "`name` = @name," +
                            "`number_offset` = @number_offset," +
                            "`number_format` = @number_format," +
                            "`delivery_offset` = @delivery_offset," +
                            "`delivery_format` = @delivery_format," +
                            "`customer_offset` = @customer_offset," +
                            "`customer_format` = @customer_format " +
                            "WHERE `id` = @id", conn))
                        {
                            // Writing the local version as tstamp makes the server match
                            // lastTerminalVersion, so the next pull's date <= check skips
                            // reapplying the same data.
                            cmd.Parameters.AddWithValue("@tstamp", Configuration.Core.lastTerminalVersion);
                            try
                            {
                                // If the stored logo cannot be decoded, for example when it is
                                // empty, the catch writes NULL instead. A valid image is saved in
                                // its original format via RawFormat.
                                Image img = Global.FromBase64String(Configuration.Print.logo);
                                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                                {
                                    img.Save(ms, img.RawFormat);
                                    cmd.Parameters.AddWithValue("@logo", ms.ToArray());
                                }
                            }
                            catch
                            {
                                cmd.Parameters.AddWithValue("@logo", DBNull.Value);
                            }
                            cmd.Parameters.AddWithValue("@keyfile", Configuration.Terminal.keyFile);
                            cmd.Parameters.AddWithValue("@header_text", Configuration.Print.kopftext);
                            cmd.Parameters.AddWithValue("@footer_text", Configuration.Print.fusstext);
                            cmd.Parameters.AddWithValue("@name", Configuration.Terminal.terminalName);
                            cmd.Parameters.AddWithValue("@number_offset", Configuration.Terminal.orderNumberOffset);
                            cmd.Parameters.AddWithValue("@number_format", Configuration.Terminal.orderNumberFormat);
                            cmd.Parameters.AddWithValue("@delivery_offset", Configuration.Terminal.deliveryNumberOffset);
                            cmd.Parameters.AddWithValue("@delivery_format", Configuration.Terminal.deliveryNumberFormat);
                            cmd.Parameters.AddWithValue("@customer_offset", Configuration.Terminal.customerNumberOffset);
                            cmd.Parameters.AddWithValue("@customer_format", Configuration.Terminal.customerNumberFormat);
                            cmd.Parameters.AddWithValue("@id", Configuration.Terminal.terminalId);
                            Manager.DatabaseQuery(null, cmd);
                            cmd.Prepare();
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch (Exception e)
                    {
                        Global.Error(null, ErrorLevel.WARNING, "Fehler beim synchronisieren der Standort-Einstellungen auf den Server", e.Message);
                    }
                    conn.Release();
                }
            }
        }

        public static void SyncToServer()
        {
            SyncToServer(false);
        }

        /// <summary>
        /// Pulling first adopts newer server values and aligns lastTerminalVersion, so the push
        /// that follows writes only when the local copy is newer. The progress form gets a start
        /// report and a completion report with a total of 1.
        /// </summary>
        public static void Sync()
        {
            Global.ProgressForm.ProgressCallback("Terminal sync", 1, 0);
            SyncFromServer(false);
            SyncToServer(false);
            Global.ProgressForm.ProgressCallback("Terminal sync abgeschlossen", 1, 1);
        }
    }
}
