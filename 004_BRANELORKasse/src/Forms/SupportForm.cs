/*
 * Shows a fixed tool-window dialog of support actions for the local MySQL database and the
 * program's registry settings. Sending builds a full SQL dump with MySqlBackup and a reg.exe
 * export of the configured registry key, percent-encodes both with EncodeString, and posts them as
 * one form body. DecodeString reverses that encoding slice by slice, using SplitPoint to choose
 * where each slice ends. Importing runs an SQL file the user picks against the local database.
 * Each database action takes a connection from the local database manager and releases it before
 * the using block disposes it, and database errors are logged rather than rethrown.
 */
using Valnezo;
using Valnezo.LocalDatabase;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace BRANELOR.Kasse.Forms
{
	public class SupportForm : Form
	{
		/// <summary>
		/// Disposed in Dispose when set; InitializeComponent here never assigns it, so it stays
		/// null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Button btnSendData;

		public SupportForm()
		{
			this.InitializeComponent();
		}
		
		/// <summary>
		/// Empties the customer, bills, bills2orders and orders tables, but only after the user
		/// answers Yes. Each TRUNCATE runs in its own try block, so a table that fails is logged
		/// and the remaining tables are still attempted.
		/// </summary>
		void btnPurgeDatabase_Click(object sender, EventArgs e)
		{
			if(MessageBox.Show(this,
			                   "Dies löscht alle bestehenden Kunden, Bestellungen und Rechnungen!\r\n"+
			                   "\r\n"+
			                   "Unwiderruflich!\r\n"+
			                   "\r\n"+
			                   "Sind Sie sicher?",
			                   "Löschen der Datenbank",
			                   MessageBoxButtons.YesNo,
			                   MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				using(var connection = Valnezo.LocalDatabase.Manager.NewConnection)
				{
					try
					{
						// The statement is logged before it runs, so it appears in the log even
						// when ExecuteNonQuery throws.
						Valnezo.Log.Manager.Add("Program.Main", "SQL:TRUNCATE `customer`;", Valnezo.Log.Type.Debug);
						using(var queryTruncate = new MySql.Data.MySqlClient.MySqlCommand("TRUNCATE `customer`;", connection))
							queryTruncate.ExecuteNonQuery();
					}
					catch(Exception exception)
					{
						Valnezo.Log.Manager.Add("Program.Main", "An error occured while executing the database upgrade", exception, Valnezo.Log.Type.Error);
					}
					
					try
					{
						Valnezo.Log.Manager.Add("Program.Main", "SQL:TRUNCATE `bills`;", Valnezo.Log.Type.Debug);
						using(var queryTruncate = new MySql.Data.MySqlClient.MySqlCommand("TRUNCATE `bills`;", connection))
							queryTruncate.ExecuteNonQuery();
					}
					catch(Exception exception)
					{
						Valnezo.Log.Manager.Add("Program.Main", "An error occured while executing the database upgrade", exception, Valnezo.Log.Type.Error);
					}
					
					try
					{
						Valnezo.Log.Manager.Add("Program.Main", "SQL:TRUNCATE `bills2orders`;", Valnezo.Log.Type.Debug);
						using(var queryTruncate = new MySql.Data.MySqlClient.MySqlCommand("TRUNCATE `bills2orders`;", connection))
							queryTruncate.ExecuteNonQuery();
					}
					catch(Exception exception)
					{
						Valnezo.Log.Manager.Add("Program.Main", "An error occured while executing the database upgrade", exception, Valnezo.Log.Type.Error);
					}
					
					try
					{
						Valnezo.Log.Manager.Add("Program.Main", "SQL:TRUNCATE `orders`;", Valnezo.Log.Type.Debug);
						using(var queryTruncate = new MySql.Data.MySqlClient.MySqlCommand("TRUNCATE `orders`;", connection))
							queryTruncate.ExecuteNonQuery();
					}
					catch(Exception exception)
					{
						Valnezo.Log.Manager.Add("Program.Main", "An error occured while executing the database upgrade", exception, Valnezo.Log.Type.Error);
					}
					
					
					Valnezo.LocalDatabase.Manager.Release(connection);
				}
			}
		}
		
		/// <summary>
		/// The first message box offers only OK, so the reset cannot be cancelled. After the
		/// products table is truncated, Produkt.Sync and the second message box run even if the
		/// truncate failed and was only logged.
		/// </summary>
		void btnResetProducts_Click(object sender, EventArgs e)
		{
			MessageBox.Show(this,
			                "Dies löscht alle lokal gespeicherten Produkte\r\n"+
			                "und löst eine neue Synchronisierung mit dem Server aus.\r\n"+
			                "\r\n"+
			                "Bitte warten Sie einige Minuten\r\n"+
			                "(abhängig von der Geschwindigkeit Ihrer Internetverbindung),\r\n"+
			                "bis die erneute Snychronisierung abgeschlossen ist.",
			                "Zurücksetzen der Produkt-Datenbank",
			                MessageBoxButtons.OK,
			                MessageBoxIcon.Information);
			
			using(var connection = Valnezo.LocalDatabase.Manager.NewConnection)
			{
				try
				{
					Valnezo.Log.Manager.Add("Program.Main", "SQL:TRUNCATE `products`;", Valnezo.Log.Type.Debug);
					using(var queryTruncate = new MySql.Data.MySqlClient.MySqlCommand("TRUNCATE `products`;", connection))
						queryTruncate.ExecuteNonQuery();
				}
				catch(Exception exception)
				{
					Valnezo.Log.Manager.Add("Program.Main", "An error occured while executing the database upgrade", exception, Valnezo.Log.Type.Error);
				}
				
				
				Valnezo.LocalDatabase.Manager.Release(connection);
			}
			
			Valnezo.LocalDatabase.Tables.Produkt.Sync();
			
			MessageBox.Show(this,
			                "Löschen erfolgreich. Synchronisation startet.",
			                "Zurücksetzen der Produkt-Datenbank",
			                MessageBoxButtons.OK,
			                MessageBoxIcon.Information);
		}

		#region Form.Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed parts are disposed only when disposing is true, meaning the call came from
			// Dispose() rather than a finalizer.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnSendData = new System.Windows.Forms.Button();
			this.btnImportSettings = new System.Windows.Forms.Button();
			this.btnImportDatabase = new System.Windows.Forms.Button();
			this.btnRestart = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.btnSendData.Location = new System.Drawing.Point(110, 19);
			this.btnSendData.Name = "btnSendData";
			this.btnSendData.Size = new System.Drawing.Size(222, 52);
			this.btnSendData.TabIndex = 3;
			this.btnSendData.Text = "Lokale Datenbank und\r\nEinstellungen an den Support\r\nübermitteln";
			this.btnSendData.UseVisualStyleBackColor = true;
			this.btnSendData.Click += new System.EventHandler(this.btnSendData_Click);
			this.btnImportSettings.Location = new System.Drawing.Point(110, 77);
			this.btnImportSettings.Name = "btnImportSettings";
			this.btnImportSettings.Size = new System.Drawing.Size(222, 52);
			this.btnImportSettings.TabIndex = 4;
			this.btnImportSettings.Text = "Settings importieren";
			this.btnImportSettings.UseVisualStyleBackColor = true;
			this.btnImportDatabase.Location = new System.Drawing.Point(110, 135);
			this.btnImportDatabase.Name = "btnImportDatabase";
			this.btnImportDatabase.Size = new System.Drawing.Size(222, 52);
			this.btnImportDatabase.TabIndex = 5;
			this.btnImportDatabase.Text = "Datenbank importieren";
			this.btnImportDatabase.UseVisualStyleBackColor = true;
			this.btnImportDatabase.Click += new System.EventHandler(this.btnImportDatabase_Click);
			this.btnRestart.Location = new System.Drawing.Point(110, 193);
			this.btnRestart.Name = "btnRestart";
			this.btnRestart.Size = new System.Drawing.Size(222, 52);
			this.btnRestart.TabIndex = 6;
			this.btnRestart.Text = "Software neustarten";
			this.btnRestart.UseVisualStyleBackColor = true;
			this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
			this.btnForceBilling = new System.Windows.Forms.Button();
			this.btnForceBilling.Location = new System.Drawing.Point(110, 251);
			this.btnForceBilling.Name = "btnForceBilling";
			this.btnForceBilling.Size = new System.Drawing.Size(222, 52);
			this.btnForceBilling.TabIndex = 7;
			this.btnForceBilling.Text = "Rechnungslegung erzwingen";
			this.btnForceBilling.UseVisualStyleBackColor = true;
			this.btnForceBilling.Click += new System.EventHandler(this.btnForceBilling_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(442, 323);
			this.Controls.Add(this.btnForceBilling);
			this.Controls.Add(this.btnRestart);
			this.Controls.Add(this.btnImportDatabase);
			this.Controls.Add(this.btnImportSettings);
			this.Controls.Add(this.btnSendData);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SupportForm";
			this.Text = "Support         ";
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Sends the SQL dump and the registry export as the sql and settings fields of a form
		/// POST. If the dump throws, the error is logged, sql stays empty, and the upload still
		/// goes out with an empty sql field.
		/// </summary>
		void btnSendData_Click(object sender, EventArgs e)
		{
			string sql = "";
			using (var connection = Valnezo.LocalDatabase.Manager.NewConnection)
			{
				try {
					using (MySqlCommand command = new MySqlCommand()){
						using (MySqlBackup mb = new MySqlBackup(command)) {
							// The connection is attached after MySqlBackup wraps the command and
							// before ExportToString runs through that command.
							command.Connection = connection;
							sql = mb.ExportToString();
						}
					}
				} catch (Exception exception) {
					Valnezo.Log.Manager.Add("Program.Main", "An error occured while executing the database upgrade", exception, Valnezo.Log.Type.Error);
				}
				Manager.Release(connection);
			}
			
			var regProperties = ExportProperties();
			string poststring = "sql=" + EncodeString(sql) + "&settings=" + EncodeString(regProperties);
			// ASCII loses nothing here: EscapeDataString leaves only unreserved ASCII characters
			// and %XX escapes, and the field names and separators are ASCII too.
			byte[] postdata = System.Text.Encoding.ASCII.GetBytes(poststring);
			System.Net.WebRequest httpWebRequest = System.Net.WebRequest.Create("https://www.support-upload.example/files/test.php");
			httpWebRequest.Method = "POST";
			httpWebRequest.ContentType = "application/x-www-form-urlencoded";
			// ContentLength must be set before GetRequestStream is called; it counts bytes, which
			// here equals the character count.
			httpWebRequest.ContentLength = postdata.Length;
			try {
				using (var stream = httpWebRequest.GetRequestStream())
					stream.Write(postdata, 0, postdata.Length);
				// The response body is not read. Opening the response waits for the server's
				// reply, and an error status raises a WebException that the catch below reports.
				// No message is shown on success.
				using (var response = httpWebRequest.GetResponse()) {
				}
			} catch (Exception exception) {
				Valnezo.Log.Manager.Add("Program.Main", "An error occured while sending the support data", exception, Valnezo.Log.Type.Error);
				MessageBox.Show(this,
				                "Die Übermittlung an den Support ist fehlgeschlagen.",
				                "Support",
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Error);
			}
		}
		
		
		/// <summary>
		/// Returns the text of the registry export. Any exception, including reg.exe failing to
		/// start, returns an empty string. If reg.exe exits without writing, the still-empty temp
		/// file also yields an empty string.
		/// </summary>
		private String ExportProperties(){
			// GetTempFileName creates an empty file with a unique name, so reg.exe needs /y to
			// overwrite it.
			string tmpPath = Path.GetTempFileName();
			
			try {
				var stdOut = "";
				var stdErr = "";
				using (Process process = new Process()) {
					process.StartInfo.FileName = "reg.exe";
					process.StartInfo.UseShellExecute = false;
					process.StartInfo.RedirectStandardOutput = true;
					process.StartInfo.RedirectStandardError = true;
					process.StartInfo.CreateNoWindow = true;
					// The registry key and the temp path are each quoted, so a space in either
					// stays inside one argument.
					process.StartInfo.Arguments = "export \"" + Valnezo.Configuration.Core.registryKey + "\" \"" + tmpPath + "\" /y";
					process.Start();
					stdOut = process.StandardOutput.ReadToEnd();
					stdErr = process.StandardError.ReadToEnd();
					process.WaitForExit();
				}
				return File.ReadAllText(tmpPath);
			} catch (Exception){
			
			}
			return "";
		}
		/// <summary>
		/// Percent-encodes the text in chunks of 65519 characters and joins the results. The loop
		/// runs Length / blockSize + 1 times. For 140000 characters the quotient is 2, so chunks 0
		/// and 1 are full and chunk 2 holds the last 8962. A length that is an exact multiple ends
		/// with an empty chunk, which adds nothing. A null argument throws.
		/// </summary>
		public static string EncodeString(string str){
		    int blockSize = 65519;
		    StringBuilder sb = new StringBuilder();
		    for (int i = 0; i <= str.Length / blockSize; i++)
			    sb.Append(Uri.EscapeDataString(i < str.Length / blockSize ? str.Substring(blockSize * i, blockSize) : str.Substring(blockSize * i)));
		    return sb.ToString();
		}

		/// <summary>
		/// Unescapes the encoded text in slices of at most 65519 characters. Encoded slices do not
		/// line up with EncodeString's chunks, so a full slice is trimmed with SplitPoint. A
		/// shorter slice is the tail and is taken whole.
		/// </summary>
		public static string DecodeString(string encodedString){
		    int blockSize = 65519;
		    int position = 0;
		    StringBuilder sb = new StringBuilder();
		    while (encodedString.Length > position){
			    string block = encodedString.Substring(position).Length > blockSize ? encodedString.Substring(position, blockSize) : encodedString.Substring(position);
			    // A full-length block may end inside a "%XX" escape or inside the escapes of one
			    // multi-byte character. The block is then cut before that character and the next
			    // block starts there.
			    int offset = block.Length == blockSize ? SplitPoint(block) : -1;
			    // A non-positive offset keeps the slice as it is: -1 marks a short tail, and 0
			    // means SplitPoint backed off all the way to the start.
			    if (offset > 0) {
				    block = encodedString.Substring(position).Length > offset ? encodedString.Substring(position, offset) : encodedString.Substring(position);
			    }
			    sb.Append(Uri.UnescapeDataString(block));
			    position += block.Length;
		    }
		    return sb.ToString();
        }

		/// <summary>
		/// Returns how many characters to keep so the block does not end inside an escape or a
		/// multi-byte character. A '%' in either of the last two positions is an incomplete escape,
		/// so the cut starts there. The loop then steps back three characters at a time over
		/// escapes of bytes 0x80 and above, and stops after a lead byte of 0xC0 or more. For a
		/// block ending in %C3%A4, both escapes are dropped. For one ending in %20, the full length
		/// is kept.
		/// </summary>
		private static int SplitPoint(string block){
			int last = block.LastIndexOf('%');
			int cut = last >= block.Length - 2 ? last : block.Length;
			int hex;
			while (cut >= 3 && block[cut - 3] == '%' && int.TryParse(block.Substring(cut - 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out hex) && hex >= 0x80) {
				cut -= 3;
				if (hex >= 0xC0)
					break;
			}
			return cut;
		}

		Button btnImportSettings;
		Button btnImportDatabase;
		Button btnRestart;
		/// <summary>
		/// Runs the chosen file through MySqlBackup.ImportFromString. Nothing happens on Cancel or
		/// when the file no longer exists. Any exception sets failed, which shows the error box
		/// instead of the notice that a restart is needed.
		/// </summary>
		void btnImportDatabase_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog ofd = new OpenFileDialog()){
				ofd.Filter = "SQL-Datei (*.sql)|*.sql|Alle dateien|*.*";
				if (ofd.ShowDialog(this) == DialogResult.OK) {
					string fileName = ofd.FileName;
					if (File.Exists(fileName)){
						
						// The whole file is read into memory before a connection is taken.
						string content = File.ReadAllText(fileName);
						bool failed = false;
						using (var connection = Manager.NewConnection){
							try {
								using (MySqlCommand command = new MySqlCommand()){
									using (MySqlBackup mb = new MySqlBackup(command)) {
										command.Connection = connection;
										mb.ImportFromString(content);
									}
								}
							} catch (Exception exception) {
								Valnezo.Log.Manager.Add("Program.Main", "An error occured while executing the database import", exception, Valnezo.Log.Type.Error);
								failed = true;
							}
							Manager.Release(connection);
						}
						if (failed)
							MessageBox.Show(this,
							                "Der Import ist fehlgeschlagen.",
							                "Import",
							                MessageBoxButtons.OK,
							                MessageBoxIcon.Error );
						else
						MessageBox.Show(this,
						                "Der Import wurde erfolgreich durchgeführt.\r\n\r\n" +
						                "Damit die Änderungen greifen, muss die Software neugestartet werden.",
						                "Import",
						                MessageBoxButtons.OK,
						                MessageBoxIcon.Exclamation );
					}
				}
			}
		}
		void btnRestart_Click(object sender, EventArgs e)
		{
			// The main window restarts once this dialog has closed: under Mono the dialog's loop
			// takes the quit message of Restart, and the old process kept running.
			DialogResult = DialogResult.Retry;
		}
		Button btnForceBilling;
		/// <summary>
		/// Passes the work to the main window's CheckForOpenBills with true; this form shows no
		/// result of its own.
		/// </summary>
		void btnForceBilling_Click(object sender, EventArgs e)
		{
			Program.MainForm.CheckForOpenBills(true);
		}
	}
}
