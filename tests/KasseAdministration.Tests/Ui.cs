using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KasseAdministration.Tests
{
    /// <summary>
    /// Drives the forms in the test thread: pumps messages, reaches designer fields, types keys and
    /// answers message boxes so nothing waits for a user.
    /// </summary>
    static class Ui
    {
        public const string RemoteDatabaseString = "Server=localhost;Database=betontankstelle_remote;Uid=betontankstelle_remote;Pwd=remote;CharacterSet=utf8";

        static Ui()
        {
            // An exception in an event handler fails the test instead of opening a dialog.
            Application.ThreadException += (o, e) => { throw new Exception("Ausnahme im Fenster", e.Exception); };
        }

        public static void Pump()
        {
            for (int i = 0; i < 20; i++) Application.DoEvents();
        }

        public static AdminForm OpenAdmin()
        {
            AdminForm admin = new AdminForm();
            admin.Show();
            Pump();
            return admin;
        }

        public static void Click(AdminForm admin, string menuItem)
        {
            Get<ToolStripMenuItem>(admin, menuItem).PerformClick();
            Pump();
        }

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Sends the characters as key presses to the control's own handlers.</summary>
        public static void Type(Control control, string keys)
        {
            MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char c in keys) onKeyPress.Invoke(control, new object[] { new KeyPressEventArgs(c) });
        }

        /// <summary>Runs the action and closes every message box it opens; returns their captions.</summary>
        public static List<string> AnswerMessageBoxes(Action action)
        {
            return AnswerFileDialog(null, action);
        }

        /// <summary>Like AnswerMessageBoxes, and enters the file name in an open-file dialog.</summary>
        public static List<string> AnswerFileDialog(string fileName, Action action)
        {
            List<string> captions = new List<string>();
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (o, e) =>
                {
                    Form[] forms = new Form[Application.OpenForms.Count];
                    ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
                    foreach (Form form in forms)
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            captions.Add(form.Text);
                            if (form.CancelButton is Button cancel) cancel.PerformClick();
                            else form.Close();
                        }
                        else if (fileName != null && form.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
                        {
                            foreach (Control c in form.Controls)
                                if (c is ComboBox box && box.DropDownStyle != ComboBoxStyle.DropDownList) box.Text = fileName;
                            ((Button)form.AcceptButton).PerformClick();
                        }
                };
                timer.Start();
                action();
                timer.Stop();
            }
            return captions;
        }

        public static object Scalar(bool remote, string sql, params object[] values)
        {
            string connection = remote ? RemoteDatabaseString : "Server=localhost;Database=betontankstelle;Uid=betontankstelle;Pwd=<LOCAL_DB_PASSWORD>;CharacterSet=utf8";
            using (MySqlConnection conn = new MySqlConnection(connection))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                conn.Open();
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                object result = cmd.ExecuteScalar();
                return sql.StartsWith("INSERT") ? cmd.LastInsertedId : result;
            }
        }

        /// <summary>A four-digit user number not used yet.</summary>
        public static string FreeNummer()
        {
            Random random = new Random();
            string nummer;
            do nummer = random.Next(1000, 9999).ToString();
            while (Convert.ToInt32(Scalar(false, "SELECT COUNT(*) FROM users WHERE nummer = @p0", nummer)) > 0);
            return nummer;
        }
    }
}
