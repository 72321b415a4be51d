using System;
using System.Linq;
using System.Windows.Forms;
using BRANELOR.Kasse;
using BRANELOR.Kasse.Forms;
using Valnezo;
using Xunit;
using static Valnezo.Configuration;

namespace BRANELORKasse.Tests
{
    /// <summary>
    /// Log in on the main window as Program.Main opens it, and the side menu that follows the
    /// group rights. Groups 9401/9402 and users 8801-8802 are created here; the settings changed
    /// are put back afterwards.
    /// </summary>
    [Collection("Kasse")]
    public class LoginTests : IDisposable
    {
        private readonly string apiDomain = Core.apiDomain;
        private readonly int waitTime = Core.FailedLoginWaitTime;
        private readonly DateTime lastBillCheck = Core.lastBillCheck;
        private readonly MainForm form;
        private readonly LoginPanel login;
        private LoginPerformedEventArgs performed;

        public LoginTests()
        {
            // The licence update at start-up goes to this machine, and the daily bill check is
            // already done for today.
            Core.apiDomain = "localhost";
            Core.lastBillCheck = DateTime.Now;
            Core.FailedLoginWaitTime = 1;

            Sql("REPLACE INTO `groups` SET `id`=9401, `name`='Test Admins 004', `canEinstellungen`=1, `canKunden`=1, `canKasse`=1, `canProdukte`=1");
            Sql("REPLACE INTO `groups` SET `id`=9402, `name`='Test Kassierer 004', `canEinstellungen`=0, `canKunden`=1, `canKasse`=1, `canProdukte`=0");
            Sql("REPLACE INTO `users` SET `id`=9401, `nummer`='8801', `pin`='4321', `name`='Test Admin 004', `group_id`=9401, `disabled`=0");
            Sql("REPLACE INTO `users` SET `id`=9402, `nummer`='8802', `pin`='4321', `name`='Test Kassierer 004', `group_id`=9402, `disabled`=0");
            Global.CurrentUser = null;

            form = new MainForm();
            typeof(Program).GetProperty("MainForm").SetValue(null, form);
            Global.ProgressForm = form;
            form.Show();
            login = Find<LoginPanel>("pnlLogin");
            login.OnLoginPerformed += (sender, args) => performed = args;
            // As the main window does when it is shown: nobody is logged in yet.
            Find<MainMenuPanel>("mainMenuPanel1").ApplyRights(null);
        }

        public void Dispose()
        {
            Core.apiDomain = apiDomain;
            Core.FailedLoginWaitTime = waitTime;
            Core.lastBillCheck = lastBillCheck;
            form.Dispose();
        }

        private static void Sql(string sql) => SaleFixture.Sql(sql, null);

        private T Find<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).First();
        }

        private void Login(string nummer, string pin)
        {
            Find<TextBox>("txtNummer").Text = nummer;
            Find<TextBox>("txtPin").Text = pin;
            Find<Button>("btnLogin").PerformClick();
        }

        [Fact]
        public void Login_is_accepted_and_the_menu_follows_the_group_rights()
        {
            Login("8802", "4321");

            Assert.True(performed.State);
            Assert.Equal("8802", Global.CurrentUser.Nummer);
            Assert.NotNull(Global.CurrentUser.LastLogin);
            Assert.Contains(Global.CurrentUser.Name, Find<Label>("lblStatus").Text);
            Assert.False(Find<Button>("btnMainNavLogin").Visible);
            Assert.True(Find<Button>("btnMainNavAbmelden").Visible);
            Assert.True(Find<Button>("btnMainNavKasse").Visible);
            Assert.True(Find<Button>("btnMainNavKunden").Visible);
            Assert.False(Find<Button>("btnMainNavProdukte").Visible);
            Assert.False(Find<MainMenuPanel>("mainMenuPanel1").Controls.Find("btnMainNavAdministration", true).First().Visible);
        }

        [Theory]
        [InlineData("8801", "0000")]
        [InlineData("8899", "4321")]
        public void Wrong_pin_or_unknown_user_is_refused_and_locks_the_login(string nummer, string pin)
        {
            Login(nummer, pin);

            Assert.False(performed.State);
            Assert.Null(performed.User);
            Assert.Null(Global.CurrentUser);
            Assert.True(Find<Button>("btnMainNavLogin").Visible);
            Assert.False(Find<Button>("btnMainNavKasse").Visible);
            Assert.False(Find<Button>("btnLogin").Enabled);
            Assert.Equal("", Find<TextBox>("txtPin").Text);
        }

        [Fact]
        public void Login_is_possible_again_after_FailedLoginWaitTime()
        {
            Login("8801", "0000");
            DateTime until = DateTime.Now.AddSeconds(3);
            while (!Find<Button>("btnLogin").Enabled && DateTime.Now < until)
                Application.DoEvents();

            Login("8801", "4321");

            Assert.True(performed.State);
        }

        [Fact]
        public void Empty_field_asks_for_both_and_checks_nothing()
        {
            Login("8801", "");

            Assert.Null(performed);
            Assert.True(Find<Label>("lblError").Visible);
            Assert.True(Find<Button>("btnLogin").Enabled);
        }
    }
}
