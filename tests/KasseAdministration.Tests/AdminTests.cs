using System;
using System.Linq;
using System.Windows.Forms;
using Valnezo;
using Valnezo.LocalDatabase.Tables;
using Valnezo.Tests;
using Xunit;

namespace KasseAdministration.Tests
{
    public class AdminTests : IDisposable
    {
        readonly RegistrySnapshot standort = new RegistrySnapshot("Standort"), druck = new RegistrySnapshot("Druck"), sync = new RegistrySnapshot("Synchronisation"), license = new RegistrySnapshot("License");
        readonly AdminForm admin;

        public AdminTests()
        {
            Configuration.Core.remoteDatabaseString = Ui.RemoteDatabaseString;
            admin = Ui.OpenAdmin();
        }

        public void Dispose()
        {
            admin.Close();
            standort.Dispose(); druck.Dispose(); sync.Dispose(); license.Dispose();
        }

        uint NeueGruppe()
        {
            return (uint)(long)Ui.Scalar(false, "INSERT INTO `groups` SET name = @p0, canKasse = 1", "Testgruppe");
        }

        uint NeuesTerminal()
        {
            return (uint)(long)Ui.Scalar(true, "INSERT INTO terminal SET name = @p0", "Testterminal");
        }

        [Fact]
        public void Menue_OeffnetJedesFensterEinmal()
        {
            foreach (string item in new[] { "benutzerToolStripMenuItem", "benutzergruppenToolStripMenuItem", "druckerToolStripMenuItem", "standortToolStripMenuItem", "anlageToolStripMenuItem", "syncToolStripMenuItem", "benutzerToolStripMenuItem" })
                Ui.Click(admin, item);

            Assert.Equal(6, admin.MdiChildren.Length);
            Assert.Same(admin.CurrentBenutzerForm, admin.ActiveMdiChild);
            Assert.NotNull(admin.CurrentSyncForm);
        }

        [Fact]
        public void Benutzer_AnlegenBearbeitenSperren()
        {
            uint gruppe = NeueGruppe();
            string nummer = Ui.FreeNummer();
            Ui.Click(admin, "benutzerToolStripMenuItem");
            admin.newToolStripMenuItem.PerformClick();
            Ui.Pump();
            BenutzerDetailForm neu = admin.MdiChildren.OfType<BenutzerDetailForm>().Single();
            Ui.Type(Ui.Get<TextBox>(neu, "txtNummer"), "9" + nummer);
            Assert.Equal(nummer, Ui.Get<TextBox>(neu, "txtNummer").Text);
            Ui.Type(Ui.Get<TextBox>(neu, "txtPIN1"), "4711");
            Ui.Type(Ui.Get<TextBox>(neu, "txtPIN2"), "4711");
            Ui.Get<TextBox>(neu, "txtName").Text = "Test Benutzer";
            ComboBox cmbGroup = Ui.Get<ComboBox>(neu, "cmbGroup");
            cmbGroup.SelectedItem = cmbGroup.Items.Cast<BenutzerDetailForm.EditUserGroupItem>().Single(g => g.Id == gruppe);
            Ui.Get<Button>(neu, "btnSave").PerformClick();
            Ui.Pump();

            User benutzer = User.ByNummer(nummer);
            Assert.True(benutzer.VerifyPin("4711"));
            Assert.Equal(gruppe, benutzer.GroupId);
            Assert.Contains(Ui.Get<ListView>(admin.CurrentBenutzerForm, "lstBenutzer").Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == nummer);

            // lock and rename through the main menu's save; the PIN stays as it was
            BenutzerDetailForm bearbeiten = new BenutzerDetailForm(benutzer) { MdiParent = admin };
            bearbeiten.Show();
            Ui.Pump();
            Ui.Get<CheckBox>(bearbeiten, "chkDisabled").Checked = true;
            Ui.Get<TextBox>(bearbeiten, "txtName").Text = "Gesperrt";
            admin.saveToolStripMenuItem.PerformClick();
            Ui.Pump();

            Assert.Equal(1L, Convert.ToInt64(Ui.Scalar(false, "SELECT disabled FROM users WHERE id = @p0 AND name = 'Gesperrt'", benutzer.Id)));
            Assert.Equal("4711", Ui.Scalar(false, "SELECT pin FROM users WHERE id = @p0", benutzer.Id));
            Assert.True(bearbeiten.IsDisposed);
        }

        [Fact]
        public void Benutzer_PinWiederholungFalsch_WirdNichtGespeichert()
        {
            NeueGruppe();
            string nummer = Ui.FreeNummer();
            BenutzerDetailForm neu = new BenutzerDetailForm(null) { MdiParent = admin };
            neu.Show();
            Ui.Pump();
            Ui.Type(Ui.Get<TextBox>(neu, "txtNummer"), nummer);
            Ui.Type(Ui.Get<TextBox>(neu, "txtPIN1"), "1234");
            Ui.Type(Ui.Get<TextBox>(neu, "txtPIN2"), "4321");

            var boxes = Ui.AnswerMessageBoxes(() => Ui.Get<Button>(neu, "btnSave").PerformClick());

            Assert.Equal(new[] { "Warnung" }, boxes);
            Assert.Null(User.ByNummer(nummer));
            Assert.False(neu.IsDisposed);
        }

        [Fact]
        public void Benutzer_OhnePin_BekommtPin0000()
        {
            NeueGruppe();
            string nummer = Ui.FreeNummer();
            BenutzerDetailForm neu = new BenutzerDetailForm(null) { MdiParent = admin };
            neu.Show();
            Ui.Pump();
            Ui.Type(Ui.Get<TextBox>(neu, "txtNummer"), nummer);
            Ui.Get<Button>(neu, "btnSave").PerformClick();
            Ui.Pump();

            Assert.True(User.ByNummer(nummer).VerifyPin("0000"));
        }

        [Fact]
        public void Benutzer_DoppelteNummer_WirdNichtAngelegt()
        {
            uint gruppe = NeueGruppe();
            string nummer = Ui.FreeNummer();
            User.Create(nummer, "1111", "Erster", gruppe, false);
            BenutzerDetailForm neu = new BenutzerDetailForm(null) { MdiParent = admin };
            neu.Show();
            Ui.Pump();
            Ui.Type(Ui.Get<TextBox>(neu, "txtNummer"), nummer);
            Ui.Type(Ui.Get<TextBox>(neu, "txtPIN1"), "2222");
            Ui.Type(Ui.Get<TextBox>(neu, "txtPIN2"), "2222");

            var boxes = Ui.AnswerMessageBoxes(() => Ui.Get<Button>(neu, "btnSave").PerformClick());

            Assert.Equal(new[] { "Fehler" }, boxes);
            Assert.Equal(1L, Convert.ToInt64(Ui.Scalar(false, "SELECT COUNT(*) FROM users WHERE nummer = @p0", nummer)));
        }

        [Fact]
        public void Gruppe_AnlegenUndRechteAendern()
        {
            string name = "Gruppe " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Ui.Click(admin, "benutzergruppenToolStripMenuItem");
            admin.newToolStripMenuItem.PerformClick();
            Ui.Pump();
            BenutzergruppenDetailForm neu = admin.MdiChildren.OfType<BenutzergruppenDetailForm>().Single();
            Ui.Get<TextBox>(neu, "txtName").Text = name;
            Ui.Get<CheckBox>(neu, "chkKasse").Checked = true;
            Ui.Get<CheckBox>(neu, "chkKunden").Checked = true;
            Ui.Get<Button>(neu, "btnSave").PerformClick();
            Ui.Pump();

            Group gruppe = Group.All(true).Values.Single(g => g.Name == name);
            Assert.Equal(new[] { false, true, true, false }, new[] { gruppe.CanEinstellungen, gruppe.CanKasse, gruppe.CanKunden, gruppe.CanProdukte });
            Assert.Contains(Ui.Get<ListView>(admin.CurrentBenutzergruppenForm, "lstGruppen").Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == name);

            BenutzergruppenDetailForm bearbeiten = new BenutzergruppenDetailForm(gruppe) { MdiParent = admin };
            bearbeiten.Show();
            Ui.Pump();
            Ui.Get<CheckBox>(bearbeiten, "chkEinstellungen").Checked = true;
            Ui.Get<CheckBox>(bearbeiten, "chkKunden").Checked = false;
            Ui.Get<CheckBox>(bearbeiten, "chkProdukte").Checked = true;
            admin.saveToolStripMenuItem.PerformClick();
            Ui.Pump();

            Assert.Equal("1110", Ui.Scalar(false, "SELECT CONCAT(canEinstellungen, canKasse, canProdukte, canKunden) FROM `groups` WHERE id = @p0", gruppe.Id));
        }

        [Fact]
        public void Drucker_SpeichertEinstellungenUndTexteAmTerminal()
        {
            uint terminal = NeuesTerminal();
            Configuration.Terminal.terminalId = (int)terminal;
            Ui.Click(admin, "druckerToolStripMenuItem");
            PrinterForm form = admin.CurrentPrinterForm;
            Ui.Get<CheckBox>(form, "chkBondruck").Checked = true;
            Ui.Get<ComboBox>(form, "cmbPrintName").SelectedIndex = 2;
            Ui.Get<TextBox>(form, "txtOfflineHead").Text = "Kopf " + terminal;
            Ui.Get<TextBox>(form, "txtOfflineFoot").Text = "Fuss";
            Ui.Get<Button>(form, "btnSave").PerformClick();
            Ui.Pump();

            Assert.True(Configuration.Print.printBon);
            Assert.Equal(2, Configuration.Print.printName);
            Assert.Equal("Kopf " + terminal, Configuration.Print.kopftext);
            Assert.Equal("Kopf " + terminal, Ui.Scalar(true, "SELECT header_text FROM terminal WHERE id = @p0", terminal));
            Assert.Null(admin.CurrentPrinterForm);
        }

        [Fact]
        public void Drucker_KopienAbgewaehlt_SpeichertKeineKopien()
        {
            Configuration.Terminal.terminalId = (int)NeuesTerminal();
            Configuration.License.features_copy_count = Configuration.License.featuresLieferschein = true;
            Configuration.Print.printBon = Configuration.Print.printLieferschein = true;
            Configuration.Print.bonCopies = 2;
            Configuration.Print.lieferscheinCopies = 3;
            Ui.Click(admin, "druckerToolStripMenuItem");
            PrinterForm form = admin.CurrentPrinterForm;
            Ui.Get<CheckBox>(form, "chkBonCopies").Checked = false;
            Ui.Get<CheckBox>(form, "chkLieferscheinCopies").Checked = false;
            Ui.Get<Button>(form, "btnSave").PerformClick();
            Ui.Pump();

            Assert.Equal(new[] { 0, 0 }, new[] { Configuration.Print.bonCopies, Configuration.Print.lieferscheinCopies });
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Standort_ZeigtUnternehmenStandortUndModell(bool modellVorhanden)
        {
            uint modell = modellVorhanden
                ? (uint)(long)Ui.Scalar(false, "INSERT INTO models SET name = @p0", "Testmodell")
                : Convert.ToUInt32(Ui.Scalar(false, "SELECT IFNULL(MAX(id), 0) + 1000 FROM models"));
            Configuration.Terminal.modelId = (int)modell;
            Configuration.Terminal.companyName = "Testfirma";
            Ui.Click(admin, "standortToolStripMenuItem");

            Assert.Equal("Testfirma", Ui.Get<TextBox>(admin.CurrentStandortForm, "txtUnternehmen").Text);
            Assert.Equal(modellVorhanden ? "Testmodell" : "n/a", Ui.Get<TextBox>(admin.CurrentStandortForm, "txtModel").Text);
        }

        [Fact]
        public void Standort_ZuordnungAufheben_SchreibtSofortUndSchliesstDieKasseNeustartend()
        {
            Configuration.Terminal.terminalId = 7;
            Configuration.Terminal.companyId = 3;
            Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Valnezo\Quasimix\Standort").Flush();
            using (AdminForm modal = new AdminForm())
            {
                // opened from the register, the window is modal and hands the restart to the register
                modal.Shown += (o, e) =>
                {
                    Ui.Click(modal, "standortToolStripMenuItem");
                    Ui.Get<Button>(modal.CurrentStandortForm, "btnResetRegistration").PerformClick();
                };
                Assert.Equal(DialogResult.Retry, modal.ShowDialog());
            }

            // the process that starts next reads the file Mono keeps the values in
            string werte = System.IO.File.ReadAllText(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mono/registry/CurrentUser/software/valnezo/quasimix/standort/values.xml"));
            Assert.Matches("name=\"terminalId\"\\s+type=\"int\">0<", werte);
            Assert.Matches("name=\"companyId\"\\s+type=\"int\">0<", werte);
        }

        [Fact]
        public void Anlage_ImportiertSchluesseldateiUndSpeichertAmTerminal()
        {
            uint terminal = NeuesTerminal();
            Configuration.Terminal.terminalId = (int)terminal;
            Configuration.Terminal.keyFile = new byte[] { 1, 2, 3 };
            string datei = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllBytes(datei, new byte[] { 9, 8, 7, 6 });
            Ui.Click(admin, "anlageToolStripMenuItem");
            AnlagenForm form = admin.CurrentAnlagenForm;
            Assert.Equal("3 Bytes", Ui.Get<Label>(form, "lblKeyfileSize").Text);

            var boxes = Ui.AnswerFileDialog(datei, () => Ui.Get<Button>(form, "btnImportKeyFile").PerformClick());
            Assert.Equal(new[] { "Import" }, boxes);
            Assert.Equal("4 Bytes", Ui.Get<Label>(form, "lblKeyfileSize").Text);
            Ui.Get<NumericUpDown>(form, "numTerminalNumber").Value = 1234;
            Ui.Get<Button>(form, "btnSave").PerformClick();
            Ui.Pump();

            Assert.Equal(new byte[] { 9, 8, 7, 6 }, Ui.Scalar(true, "SELECT keyfile FROM terminal WHERE id = @p0", terminal));
            Assert.Equal(1234, Convert.ToInt32(Ui.Scalar(true, "SELECT terminal_number FROM terminal WHERE id = @p0", terminal)));
            Assert.Equal(new byte[] { 9, 8, 7, 6 }, Configuration.Terminal.keyFile);
            Assert.Equal(1234, Configuration.Terminal.standortnummer);
            System.IO.File.Delete(datei);
        }

        [Fact]
        public void Anlage_LeereSchluesseldatei_Zeigt0Bytes()
        {
            // a newly registered terminal stores an empty key file, which Mono reads back on the next start as missing
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Valnezo\Quasimix\Standort"))
                key.DeleteValue("keyFile", false);
            Ui.Click(admin, "anlageToolStripMenuItem");

            Assert.Equal("0 Bytes", Ui.Get<Label>(admin.CurrentAnlagenForm, "lblKeyfileSize").Text);
        }

        [Fact]
        public void Sync_OhneLizenzLeer_SpeichertAuswahl()
        {
            Configuration.Sync.syncBills = true;
            Configuration.Sync.syncUsers = true;
            bool lizenz = Configuration.License.featuresSync = false;
            Ui.Click(admin, "syncToolStripMenuItem");
            SyncForm form = admin.CurrentSyncForm;
            Assert.Equal(lizenz, Ui.Get<CheckBox>(form, "chkSyncBills").Checked);
            Ui.Get<CheckBox>(form, "chkSyncBills").Checked = false;
            Ui.Get<CheckBox>(form, "chkSyncOrders").Checked = true;
            Ui.Get<Button>(form, "btnSave").PerformClick();
            Ui.Pump();

            Assert.Equal(new[] { false, true, lizenz }, new[] { Configuration.Sync.syncBills, Configuration.Sync.syncOrders, Configuration.Sync.syncUsers });
            Assert.Null(admin.CurrentSyncForm);
        }
    }
}
