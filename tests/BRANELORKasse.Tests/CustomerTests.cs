using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRANELOR.Kasse;
using BRANELOR.Kasse.Forms;
using Valnezo;
using Valnezo.LocalDatabase.Tables;
using Xunit;
using static Valnezo.Configuration;

namespace BRANELORKasse.Tests
{
    /// <summary>
    /// Customer management on the main window: the list with its search, the create/edit wizard
    /// with the service-PIN lock, and a customer's orders (history, open items, reprint, cancel).
    /// Customers get a fresh name per run; orders, product 9791 and user 7791 are created here.
    /// </summary>
    [Collection("Kasse")]
    public class CustomerTests : IDisposable
    {
        private readonly string apiDomain = Core.apiDomain;
        private readonly DateTime lastBillCheck = Core.lastBillCheck;
        private readonly string suffix = Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly MainForm form;
        private readonly KundenPanel kunden;

        public CustomerTests()
        {
            // The licence update at start-up goes to this machine, and the daily bill check is
            // already done for today.
            Core.apiDomain = "localhost";
            Core.lastBillCheck = DateTime.Now;

            Sql("REPLACE INTO `products` SET `id`=9791, `number`='T-91', `name`='Testbeton Kunden', `price`=100, `weight`=2300, `in_use`=1, `component1`=100, `component_count`=1");
            if (User.ByNummer("7791") == null)
                User.Create("7791", "7791", "Testkassierer Kunden", 0, false);
            Global.CurrentUser = User.ByNummer("7791");

            form = new MainForm();
            typeof(Program).GetProperty("MainForm").SetValue(null, form);
            Global.ProgressForm = form;
            form.Show();
            kunden = Find<KundenPanel>(form, "pnlKunden");
            kunden.Visible = true;
            kunden.Reset();
        }

        public void Dispose()
        {
            Core.apiDomain = apiDomain;
            Core.lastBillCheck = lastBillCheck;
            form.Dispose();
        }

        private static void Sql(string sql, params object[] values) => Scalar(sql, values);

        private static object Scalar(string sql, params object[] values) => SaleFixture.Sql(sql, null, values);

        private static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First();
        }

        private Customer NewCustomer(string lastName)
        {
            return Customer.Create("", "Erika", lastName + suffix, "", "Weg 1", "", "Deutschland", "12345", "Musterstadt", "", "", false, false, 0, 0, 0, 0, "", false, false);
        }

        /// <summary>
        /// An order of the customer as a finished sale leaves it: paid for cash, unpaid on account.
        /// </summary>
        private Bestellung NewOrder(Customer customer, bool paid, string reference)
        {
            ulong id = Convert.ToUInt64(Scalar("SELECT COALESCE(MAX(`id`), 0) + 1 FROM `orders`"));
            Sql("INSERT INTO `orders` SET `id`=@p0, `number`=@p0, `number_formatted`=@p1, `customer`=@p2, `customer_string`='Test', `product`=9791, `product_string`='Testbeton Kunden', " +
                "`user`=0, `user_string`='Test', `terminal`=0, `terminal_string`='Test', `payment`='LOCAL', `menge`=2, `portion`=1, `price`=200, `vat`=19, `vat_price`=38, `sum`=238, " +
                "`code`=@p3, `paid`=@p4, `storno`=0, `storno_user`='', `reference`=@p5, `crdate`=NOW(), `tstamp`=NOW()",
                id, "B-" + id, customer.Id.Value, new byte[] { 1, 2, 3, 4 }, paid ? 1 : 0, reference);
            return Bestellung.ById(id, true);
        }

        private KundenListePanel Liste => Find<KundenListePanel>(kunden, "benutzerListePanel1");
        private KundenFormPanel Formular => kunden.Controls.OfType<KundenFormPanel>().First();
        private KundenOrderPanel Bestellungen => kunden.Controls.OfType<KundenOrderPanel>().First();

        [Fact]
        public void Wizard_CreatesCustomer_ThatTheListFinds()
        {
            Find<Button>(Liste, "btnNeu").PerformClick();
            Assert.True(Formular.Visible);

            Find<TextBox>(Formular, "txtVorname").Text = "Runa";
            Find<TextBox>(Formular, "txtNachname").Text = "Neukunde" + suffix;
            Find<TextBox>(Formular, "txtOrt").Text = "Berlin";
            Find<Button>(Formular, "btnNext2").PerformClick();
            Find<TextBox>(Formular, "txtEmail").Text = "runa@example.org";
            Find<Button>(Formular, "btnNext3").PerformClick();
            Find<Button>(Formular, "btnSave4").PerformClick();

            Assert.True(Liste.Visible);
            Assert.Equal("Berlin", Scalar("SELECT `city` FROM `customer` WHERE `last_name`=@p0 AND `email`='runa@example.org'", "Neukunde" + suffix));

            Find<TextBox>(Liste, "txtSuche").Text = "neukunde" + suffix;
            var treffer = Find<ListBox>(Liste, "lstKunden").Items.Cast<Customer>().ToList();
            Assert.Single(treffer);
            Assert.Equal("Runa", treffer[0].FirstName);
        }

        [Fact]
        public void NewCustomer_StartsWithoutTheLocalReferenceOfTheLastOne()
        {
            Customer customer = NewCustomer("Referenz");
            Sql("UPDATE `customer` SET `local_reference`='R-77' WHERE `id`=@p0", customer.Id.Value);
            kunden.ShowEditForm(Customer.ById(customer.Id.Value, true));
            TextBox referenz = Find<TextBox>(Formular, "txtLocalReference");
            Assert.Equal("R-77", referenz.Text);

            kunden.ShowCreateForm();

            Assert.Equal("", referenz.Text);
        }

        [Fact]
        public void EditForm_SavesChangedCustomer()
        {
            Customer customer = NewCustomer("Bearbeitet");
            kunden.Reset();
            Find<TextBox>(Liste, "txtSuche").Text = "Bearbeitet" + suffix;
            Find<Button>(Liste, "btnBearbeiten").PerformClick();
            Assert.True(Formular.Visible);

            Find<TextBox>(Formular, "txtOrt").Text = "Potsdam";
            Find<Button>(Formular, "btnSave2").PerformClick();

            Assert.True(Liste.Visible);
            Assert.Equal("Potsdam", Scalar("SELECT `city` FROM `customer` WHERE `id`=@p0", customer.Id.Value));
        }

        [Theory]
        [InlineData("erika gesucht{0}", 1)]
        [InlineData("Gesucht{0} Niemand", 0)]
        public void Search_ShowsMatchingCustomers_OrTheEmptyNote(string text, int count)
        {
            NewCustomer("Gesucht");
            kunden.Reset();

            Find<TextBox>(Liste, "txtSuche").Text = string.Format(text, suffix);

            Assert.Equal(count, Find<ListBox>(Liste, "lstKunden").Items.Count);
            Assert.Equal(count == 0, Find<Label>(Liste, "lblLeer").Visible);
            Assert.Equal(count > 0, Find<Button>(Liste, "btnBearbeiten").Enabled);
        }

        [Fact]
        public void ServicePin_LocksOutLongerOnEachWrongPin_AndTheRightPinUnlocks()
        {
            Customer customer = NewCustomer("Pin");
            Sql("UPDATE `customer` SET `service_pin`='4711', `service_pin_required`=1 WHERE `id`=@p0", customer.Id.Value);
            customer = Customer.ById(customer.Id.Value, true);
            kunden.ShowEditForm(customer);

            TextBox pin = Find<TextBox>(Formular, "txtPIN1");
            Button save = Find<Button>(Formular, "btnSave2");
            Label error = Find<Label>(Formular, "lblError");
            MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            Action<string> enter = p =>
            {
                pin.Text = p.Substring(0, 3);
                pin.SelectionStart = 3;
                keyPress.Invoke(pin, new object[] { new KeyPressEventArgs(p[3]) });
            };

            Assert.False(save.Enabled);
            enter("1111");
            Assert.Contains("Bitte 2 Sekunden", error.Text);
            Assert.True(pin.ReadOnly);
            enter("2222");
            Assert.Contains("Bitte 4 Sekunden", error.Text);
            Assert.False(save.Enabled);

            enter("4711");
            Assert.True(save.Enabled);
            Assert.False(pin.Visible);
        }

        [Fact]
        public void OrderHistory_ListsAllOrders_OpenItemsOnlyUnpaid()
        {
            Customer customer = NewCustomer("Bestellungen");
            NewOrder(customer, true, "Bar");
            NewOrder(customer, false, "Auf Rechnung");

            kunden.ShowOrders(customer);
            Assert.True(Bestellungen.Visible);
            Assert.Equal(2, Find<ListView>(Bestellungen, "lstOrders").Items.Count);

            kunden.ShowOpen(customer);
            Assert.Equal(new[] { "Auf Rechnung" }, Bestellungen.Orders.Select(o => o.Reference));

            Find<Button>(Bestellungen, "btnZurueck").PerformClick();
            Assert.True(Formular.Visible);
        }

        [Fact]
        public void CancelledOrder_LeavesTheOpenItems()
        {
            Customer customer = NewCustomer("Storno");
            Bestellung order = NewOrder(customer, false, "Storno");
            kunden.ShowOpen(customer);

            ListView list = Find<ListView>(Bestellungen, "lstOrders");
            list.Items[0].Selected = true;
            Find<Button>(Bestellungen, "btnStorno").PerformClick();

            Assert.Empty(list.Items);
            Assert.Equal("Testkassierer Kunden", Scalar("SELECT `storno_user` FROM `orders` WHERE `id`=@p0 AND `storno`=1", order.Id.Value));

            kunden.ShowOrders(customer);
            Assert.Equal("storniert", list.Items[0].SubItems[6].Text);
            list.Items[0].Selected = true;
            Assert.False(Find<Button>(Bestellungen, "btnStorno").Enabled);
        }

        [Theory]
        [InlineData("btnBon")]
        [InlineData("btnLieferschein")]
        public void Reprint_MarksTheDocumentAsCopy(string button)
        {
            Customer customer = NewCustomer("Kopie");
            Bestellung order = NewOrder(customer, true, "Kopie");
            kunden.ShowOrders(customer);

            Find<ListView>(Bestellungen, "lstOrders").Items[0].Selected = true;
            Find<Button>(Bestellungen, button).PerformClick();

            Assert.Contains(order.NumberFormatted + " (Kopie)", Bestellungen.Html);
        }
    }
}
