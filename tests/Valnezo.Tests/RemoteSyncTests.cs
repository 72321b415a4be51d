using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Valnezo.Api;
using Valnezo.LocalDatabase;
using Valnezo.LocalDatabase.Tables;
using Valnezo.RemoteDatabase.Terminal;
using Xunit;

namespace Valnezo.Tests
{
    /// <summary>
    /// The remote side: the background sync of the terminal row, customers, orders, bills and
    /// products against the remote database, and the company API (the stand-in of stubs/CompanyApi,
    /// started by .ci/test) for the sign-in and the bill mail.
    /// </summary>
    public class RemoteSyncTests : IDisposable
    {
        const string MailFolder = "/tmp/company-api-mail";

        readonly RegistrySnapshot standort = new RegistrySnapshot("Standort");
        readonly RegistrySnapshot sync = new RegistrySnapshot("Synchronisation");
        readonly RegistrySnapshot druck = new RegistrySnapshot("Druck");
        readonly DateTime lastTerminalVersion = Configuration.Core.lastTerminalVersion;
        readonly string apiDomain = Configuration.Core.apiDomain;

        public RemoteSyncTests()
        {
            TestDb.Init();
            Configuration.Core.apiDomain = "customers.register-vendor.example";
            // Bill ids repeat once the databases are made anew; mails of earlier runs must not count.
            if (Directory.Exists(MailFolder)) Directory.Delete(MailFolder, true);
        }

        public void Dispose()
        {
            Configuration.Core.lastTerminalVersion = lastTerminalVersion;
            Configuration.Core.apiDomain = apiDomain;
            Configuration.Core.remoteDatabaseString = TestDb.Remote;
            TestDb.EndBilling();
            standort.Dispose();
            sync.Dispose();
            druck.Dispose();
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TerminalSettings_ComeFromTheServerOnlyWhenItsRowIsNewer(bool serverNewer)
        {
            DateTime applied = new DateTime(2024, 5, 1, 8, 0, 0);
            Configuration.Core.lastTerminalVersion = applied;
            Configuration.Terminal.terminalName = "Lokaler Standort";
            Configuration.Print.kopftext = "Lokaler Kopf";
            Configuration.Terminal.orderNumberFormat = "L%6";
            byte[] logo;
            using (var bitmap = new Bitmap(2, 2))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                logo = stream.ToArray();
            }
            TestDb.Exec(TestDb.Remote, "INSERT INTO terminal SET company_id = 1, name = 'Werk Nord', header_text = 'Kopf Nord', footer_text = 'Fuss Nord', logo = @p0, keyfile = @p1, number_format = 'N%Y-%4', terminal_number = 17, tstamp = @p2",
                logo, new byte[] { 1, 2, 3 }, serverNewer ? applied.AddHours(1) : applied.AddHours(-1));
            Configuration.Terminal.terminalId = Convert.ToInt32(TestDb.Scalar(TestDb.Remote, "SELECT MAX(id) FROM terminal"));

            Settings.Sync();

            if (serverNewer)
            {
                Assert.Equal(new object[] { "Werk Nord", "Kopf Nord", "Fuss Nord", "N%Y-%4", 17 },
                    new object[] { Configuration.Terminal.terminalName, Configuration.Print.kopftext, Configuration.Print.fusstext, Configuration.Terminal.orderNumberFormat, Configuration.Terminal.standortnummer });
                Assert.Equal(new byte[] { 1, 2, 3 }, Configuration.Terminal.keyFile);
                Assert.NotEmpty(Configuration.Print.logo);
            }
            else
            {
                // The local settings stay and are written to the older row instead.
                Assert.Equal("Lokaler Standort", Configuration.Terminal.terminalName);
                Assert.Equal("Lokaler Kopf", Configuration.Print.kopftext);
                Assert.Equal("Lokaler Standort", TestDb.Scalar(TestDb.Remote, "SELECT name FROM terminal WHERE id = @p0", Configuration.Terminal.terminalId));
                Assert.Equal("L%6", TestDb.Scalar(TestDb.Remote, "SELECT number_format FROM terminal WHERE id = @p0", Configuration.Terminal.terminalId));
            }
        }

        [Fact]
        public void TerminalSettings_ForcedPushWritesHeaderAndFooterToTheServer()
        {
            DateTime applied = new DateTime(2024, 5, 1, 8, 0, 0);
            Configuration.Core.lastTerminalVersion = applied;
            Configuration.Print.kopftext = "Kopftext B";
            Configuration.Print.fusstext = "Fusstext B";
            TestDb.Exec(TestDb.Remote, "INSERT INTO terminal SET company_id = 1, name = 'Werk Nord', header_text = 'Kopftext A', footer_text = 'Fusstext A', tstamp = @p0", applied);
            Configuration.Terminal.terminalId = Convert.ToInt32(TestDb.Scalar(TestDb.Remote, "SELECT MAX(id) FROM terminal"));

            Settings.SyncToServer(true);

            Assert.Equal("Kopftext B|Fusstext B", TestDb.Scalar(TestDb.Remote, "SELECT CONCAT(header_text, '|', footer_text) FROM terminal WHERE id = @p0", Configuration.Terminal.terminalId));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CustomerSync_TakesTheNewerSideOfAChangedCustomer(bool changedLocally)
        {
            Configuration.Sync.syncUsers = true;
            Customer customer = TestDb.NewCustomer();
            Customer.Sync();
            TestDb.Exec(TestDb.Local, "UPDATE customer SET last_name = 'Lokal', tstamp = NOW() - INTERVAL @p1 HOUR WHERE id = @p0", customer.Id, changedLocally ? 0 : 2);
            TestDb.Exec(TestDb.Remote, "UPDATE customer SET last_name = 'Fern', tstamp = NOW() - INTERVAL @p1 HOUR WHERE id = @p0", customer.Id, changedLocally ? 2 : 0);

            Customer.Sync();

            string expected = changedLocally ? "Lokal" : "Fern";
            Assert.Equal(expected, TestDb.Scalar(TestDb.Remote, "SELECT last_name FROM customer WHERE id = @p0", customer.Id));
            Assert.Equal(expected, TestDb.Scalar(TestDb.Local, "SELECT last_name FROM customer WHERE id = @p0", customer.Id));
        }

        [Fact]
        public void OrderSync_CopiesNewOrdersBothWays()
        {
            Configuration.Sync.syncOrders = true;
            Customer customer = TestDb.NewCustomer();
            Bestellung local = TestDb.NewOrder(customer, TestDb.NewProduct(100), "Baustelle Sued");
            ulong remoteId = TestDb.NextId("orders");
            TestDb.Exec(TestDb.Remote, "INSERT INTO orders SET id = @p0, number = @p0, number_formatted = @p1, customer = @p2, customer_string = 'Muster Bau GmbH', product = @p3, product_string = 'Beton fern', user = 1, user_string = 'Kassierer', terminal = 2, terminal_string = 'Werk Sued', payment = 'LOCAL', menge = 1, sum = 119, reference = 'Fern'",
                remoteId, "F" + remoteId, customer.Id, local.Product.Id);

            Bestellung.Sync();

            Assert.Equal(local.NumberFormatted, TestDb.Scalar(TestDb.Remote, "SELECT number_formatted FROM orders WHERE id = @p0", local.Id));
            Assert.Equal("Baustelle Sued", TestDb.Scalar(TestDb.Remote, "SELECT reference FROM orders WHERE id = @p0", local.Id));
            Assert.Equal("F" + remoteId, TestDb.Scalar(TestDb.Local, "SELECT number_formatted FROM orders WHERE id = @p0", remoteId));
        }

        [Fact]
        public void OrderSync_PushesALocalCancellation()
        {
            Configuration.Sync.syncOrders = true;
            Bestellung order = TestDb.NewOrder(TestDb.NewCustomer(), TestDb.NewProduct(100), "Storno");
            Bestellung.Sync();
            TestDb.Exec(TestDb.Remote, "UPDATE orders SET tstamp = NOW() - INTERVAL 1 HOUR WHERE id = @p0", order.Id);

            Assert.True(order.DoStorno());
            Bestellung.Sync();

            Assert.Equal("1|" + Global.CurrentUser.Name, TestDb.Scalar(TestDb.Remote, "SELECT CONCAT(storno, '|', storno_user) FROM orders WHERE id = @p0", order.Id));
        }

        [Fact]
        public void BillSync_CopiesALocalBillWithItsOrdersToTheServer()
        {
            Configuration.Sync.syncBills = true;
            Rechnung bill = NewBill(out var orders);

            Rechnung.Sync();

            Assert.Equal(bill.NumberFormatted, TestDb.Scalar(TestDb.Remote, "SELECT number_formatted FROM bills WHERE id = @p0", bill.Id));
            Assert.Equal(bill.Sum, TestDb.Scalar(TestDb.Remote, "SELECT sum FROM bills WHERE id = @p0", bill.Id));
            Assert.Equal(orders.Keys.OrderBy(k => k), LinkedOrders(bill.Id.Value).OrderBy(k => k));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void BillSync_DropsAnOrderLinkTheNewerSideNoLongerHas(bool changedLocally)
        {
            Configuration.Sync.syncBills = true;
            Rechnung bill = NewBill(out var orders);
            Rechnung.Sync();
            ulong dropped = orders.Keys.First();
            string newer = changedLocally ? TestDb.Local : TestDb.Remote;
            TestDb.Exec(newer, "DELETE FROM bills2orders WHERE bills_id = @p0 AND orders_id = @p1", bill.Id, dropped);
            TestDb.Exec(newer, "UPDATE bills SET tstamp = NOW() + INTERVAL 1 HOUR WHERE id = @p0", bill.Id);

            Rechnung.Sync();

            Assert.Equal(orders.Keys.Skip(1), LinkedOrders(bill.Id.Value).OrderBy(k => k));
            Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar(TestDb.Local, "SELECT COUNT(*) FROM bills2orders WHERE bills_id = @p0 AND orders_id = @p1", bill.Id, dropped)));
        }

        [Fact]
        public void ProductSync_BringsServerProductsWithThisTerminalsPrice()
        {
            Configuration.Terminal.terminalId = 9900;
            Configuration.Terminal.companyId = 9900;
            uint priced = TestDb.NextId("products"), unpriced = priced + 1;
            TestDb.Exec(TestDb.Remote, "INSERT INTO products SET id = @p0, company = 9901, number = 'S-1', name = 'Serverbeton', description = '', uvp = 150, weight = 2300", priced);
            TestDb.Exec(TestDb.Remote, "INSERT INTO products SET id = @p0, company = 9901, number = 'S-2', name = 'Listenbeton', description = '', uvp = 90, weight = 2300", unpriced);
            TestDb.Exec(TestDb.Remote, "INSERT INTO custom_prices SET product_id = @p0, terminal_id = 9900, price = 135, in_use = 1", priced);

            Produkt.Sync();

            Produkt server = Produkt.ById(priced, true), list = Produkt.ById(unpriced, true);
            Assert.Equal(new object[] { "Serverbeton", 135m, true }, new object[] { server.Name, server.Price, server.InUse });
            Assert.Equal(new object[] { "Listenbeton", 90m, false }, new object[] { list.Name, list.Price, list.InUse });
        }

        [Theory]
        [InlineData("geheim", true)]
        [InlineData("falsch", false)]
        public void CompanySignIn_GivesTheDatabaseOnlyForTheRightPassword(string password, bool accepted)
        {
            if (accepted)
            {
                var data = Companies.Get("1", password);
                Assert.True(RemoteDatabase.Setup.TryAndSaveCredentials(data["db_server"], data["db_user"], data["db_pass"], data["db_name"]));
                Assert.Contains("database=betontankstelle_remote", Configuration.Core.remoteDatabaseString.ToLower());
            }
            else
            {
                Assert.Throws<Companies.WrongPasswordException>(() => Companies.Get("1", password));
            }
        }

        [Fact]
        public void BillMail_IsRefusedForABillTheServerDoesNotKnow()
        {
            Configuration.Terminal.companyId = 1;
            Rechnung bill = NewBill(out _);

            Assert.False(Api.Bills.SendMail(bill));
            Assert.Empty(Directory.Exists(MailFolder) ? Directory.GetFiles(MailFolder, "bill-" + bill.Id + "-*.eml") : new string[0]);
        }

        [Fact]
        public void CollectiveInvoiceWindow_BillsTheOpenOrdersAndMailsTheBill()
        {
            Configuration.Terminal.companyId = 1;
            Configuration.Print.lieferscheinPrinter = "";
            Configuration.Sync.syncUsers = Configuration.Sync.syncBills = true;
            Customer customer = TestDb.NewCustomer(billingInterval: 1);
            Produkt produkt = TestDb.NewProduct(100);
            Bestellung first = TestDb.NewOrder(customer, produkt, "A"), second = TestDb.NewOrder(customer, produkt, "B");
            Customer.Sync();
            var collection = Bills.Manager.OpenOrderCollections().Single(c => c.Customer.Id == customer.Id);
            NextBillIdUnknownToTheServer();

            using (var form = new Forms.RechnungForm(new System.Collections.Generic.List<Bills.Manager.OrderCollection> { collection }))
            {
                form.Show();
                Invoke(form, "DgvRechnungen_SelectionChanged");
                Invoke(form, "Abrechnen");
                Invoke(form, "Email");
            }

            Rechnung bill = collection.Bill;
            Assert.Equal(476m, TestDb.Scalar(TestDb.Remote, "SELECT sum FROM bills WHERE id = @p0", bill.Id));
            Assert.True(Bestellung.ById(first.Id.Value, true).Paid && Bestellung.ById(second.Id.Value, true).Paid);
            string mail = File.ReadAllText(Directory.GetFiles(MailFolder, "bill-" + bill.Id + "-*.eml").Single());
            Assert.Contains("To: bau@example.org", mail);
            Assert.Contains("Rechnung " + bill.NumberFormatted, mail);
        }

        static void Invoke(Forms.RechnungForm form, string handler)
        {
            typeof(Forms.RechnungForm).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        static System.Collections.Generic.IEnumerable<ulong> LinkedOrders(ulong billId)
        {
            return ((string)TestDb.Scalar(TestDb.Remote, "SELECT CAST(GROUP_CONCAT(orders_id) AS CHAR) FROM bills2orders WHERE bills_id = @p0", billId)).Split(',').Select(ulong.Parse);
        }

        static Rechnung NewBill(out LargeRecordCollection<Bestellung> orders)
        {
            Customer customer = TestDb.NewCustomer(billingInterval: 1);
            Produkt produkt = TestDb.NewProduct(100);
            orders = new LargeRecordCollection<Bestellung>();
            foreach (Bestellung order in new[] { TestDb.NewOrder(customer, produkt, "A"), TestDb.NewOrder(customer, produkt, "B") })
                orders.Add(order.Id.Value, order);
            NextBillIdUnknownToTheServer();
            return Rechnung.CreateFromBestellung(orders, customer);
        }

        /// <summary>The server may hold bills of other terminals; the next local bill gets an id above them.</summary>
        static void NextBillIdUnknownToTheServer()
        {
            uint next = TestDb.NextId("bills");
            TestDb.Exec(TestDb.Local, "INSERT INTO bills SET id = @p0", next);
            TestDb.Exec(TestDb.Local, "DELETE FROM bills WHERE id = @p0", next);
        }
    }
}
