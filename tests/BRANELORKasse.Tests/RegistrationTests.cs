using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRANELOR.Kasse.Forms;
using MySql.Data.MySqlClient;
using Valnezo;
using Xunit;
using static Valnezo.Configuration;

namespace BRANELORKasse.Tests
{
    /// <summary>
    /// The registration wizard, against the company API stand-in (stubs/CompanyApi, company 1 with
    /// password "geheim") and the remote database. The settings changed are put back afterwards;
    /// licence flags stay off.
    /// </summary>
    [Collection("Kasse")]
    public class RegistrationTests : IDisposable
    {
        const string Remote = "Server=localhost;Database=betontankstelle_remote;Uid=betontankstelle_remote;Pwd=remote;CharacterSet=utf8";

        private readonly int terminalId = Terminal.terminalId, companyId = Terminal.companyId, modelId = Terminal.modelId;
        private readonly string companyPassword = Terminal.companyPassword, terminalName = Terminal.terminalName, terminalModel = Terminal.terminalModel, kopftext = Print.kopftext;
        private readonly string apiDomain = Core.apiDomain, remoteDatabaseString = Core.remoteDatabaseString;
        private readonly DateTime lastTerminalVersion = Core.lastTerminalVersion;

        public RegistrationTests()
        {
            Core.apiDomain = "customers.register-vendor.example";
            Core.remoteDatabaseString = "";
        }

        public void Dispose()
        {
            Terminal.terminalId = terminalId;
            Terminal.companyId = companyId;
            Terminal.modelId = modelId;
            Terminal.companyPassword = companyPassword;
            Terminal.terminalName = terminalName;
            Terminal.terminalModel = terminalModel;
            Print.kopftext = kopftext;
            Core.apiDomain = apiDomain;
            Core.remoteDatabaseString = remoteDatabaseString;
            Core.lastTerminalVersion = lastTerminalVersion;
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Wizard_StoresTheCompanyAndTheLocation(bool createLocation)
        {
            string name = "Standort " + Guid.NewGuid().ToString("N").Substring(0, 8);
            long modelId = (long)Scalar("INSERT INTO models SET name = @p0, qrcode_version = 2", "Modell " + name);
            long existing = (long)Scalar("INSERT INTO terminal SET company_id = 1, name = @p0, model_id = @p1, header_text = 'Kopf vom Server'", "Alt " + name, modelId);
            var form = new TerminalRegisterForm();

            Click(form, "btnGoOnline");
            Select(form, "cmbCompany", "Betonwerk Muster GmbH");
            Field<TextBox>(form, "txtPassword").Text = "geheim";
            Click(form, "btnCompanyConfirm");
            if (createLocation)
            {
                Click(form, "btnTerminalCreate");
                Field<TextBox>(form, "txtCreateTerminalName").Text = name;
                Select(form, "cmbCreateTerminalModel", "Modell " + name);
                Click(form, "btnCreateTerminalConfirm");
            }
            else
            {
                Select(form, "cmbTerminal", "Alt " + name);
                Click(form, "btnTerminalConfirm");
            }
            Click(form, "btnOfflineConfirm");

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(new object[] { 1, "geheim", (int)modelId }, new object[] { Terminal.companyId, Terminal.companyPassword, Terminal.modelId });
            Assert.Contains("database=betontankstelle_remote", Core.remoteDatabaseString.ToLower());
            if (createLocation)
            {
                Assert.NotEqual(existing, Terminal.terminalId);
                Assert.Equal(name, Terminal.terminalName);
                Assert.Equal(name, Scalar("SELECT name FROM terminal WHERE id = @p0 AND company_id = 1 AND model_id = @p1", Terminal.terminalId, modelId));
            }
            else
            {
                Assert.Equal(existing, Terminal.terminalId);
                Assert.Equal("Alt " + name, Terminal.terminalName);
                Assert.Equal("Kopf vom Server", Print.kopftext);
            }
        }

        static T Field<T>(Form form, string name)
        {
            return (T)typeof(TerminalRegisterForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Click(Form form, string button)
        {
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field<Button>(form, button), new object[] { EventArgs.Empty });
        }

        static void Select(Form form, string comboBox, string text)
        {
            ComboBox box = Field<ComboBox>(form, comboBox);
            box.SelectedItem = box.Items.Cast<object>().Single(i => i.ToString() == text);
        }

        static object Scalar(string sql, params object[] args)
        {
            using (var con = new MySqlConnection(Remote))
            using (var cmd = new MySqlCommand(sql, con))
            {
                con.Open();
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                object result = cmd.ExecuteScalar();
                return sql.StartsWith("INSERT") ? cmd.LastInsertedId : result;
            }
        }
    }
}
