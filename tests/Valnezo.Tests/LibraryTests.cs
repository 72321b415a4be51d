using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using Valnezo.Bills;
using Valnezo.LocalDatabase;
using Valnezo.LocalDatabase.Tables;
using Xunit;
using BillManager = Valnezo.Bills.Manager;

namespace Valnezo.Tests
{
    /// <summary>
    /// One test a job of the library, against the local and remote MariaDB databases.
    /// </summary>
    public class LibraryTests : IDisposable
    {
        readonly RegistrySnapshot standort = new RegistrySnapshot("Standort");
        readonly RegistrySnapshot sync = new RegistrySnapshot("Synchronisation");

        public LibraryTests()
        {
            TestDb.Init();
            Configuration.Terminal.orderNumberOffset = 0;
            Configuration.Terminal.companyId = 0;
            using (var key = Registry.CurrentUser.CreateSubKey(@"Software\Valnezo\Quasimix\Standort")) key.DeleteValue("keyFile", false);
            TestDb.UseModel(2);
        }

        public void Dispose()
        {
            TestDb.EndBilling();
            standort.Dispose();
            sync.Dispose();
        }

        [Theory]
        [InlineData("4711", false, "4711", true)]
        [InlineData("4711", false, "4712", false)]
        [InlineData("4711", true, "4711", false)]
        [InlineData("", false, "", false)]
        public void VerifyPin_AcceptsOnlyTheStoredPinOfAnEnabledUser(string storedPin, bool disabled, string enteredPin, bool expected)
        {
            Assert.Equal(expected, TestDb.NewUser(storedPin, disabled).VerifyPin(enteredPin));
        }

        [Fact]
        public void CreatedCustomer_GetsTheNextNumberAndItsFormattedNumber()
        {
            Configuration.Terminal.customerNumberFormat = "K%Y-%6";
            uint expected = Customer.NextCustomerNumber;

            Customer first = TestDb.NewCustomer();
            Customer second = TestDb.NewCustomer();

            Assert.Equal(expected, first.Number);
            Assert.Equal(first.Number, first.Id);
            Assert.Equal(first.Number + 1, second.Number);
            ulong firstOffset = Convert.ToUInt64(TestDb.Scalar(TestDb.Local, "SELECT number_offset FROM customer WHERE id = @p0", first.Id));
            Assert.Equal("K" + DateTime.Now.Year + "-" + (firstOffset + 1).ToString("D6"), second.NumberFormatted);
        }

        [Fact]
        public void CreatedCustomer_KeepsItsLocalReference()
        {
            Assert.Equal("Baustelle Nord", TestDb.NewCustomer(localReference: "Baustelle Nord").LocalReference);
        }

        [Fact]
        public void BestellungCreate_GivesTheOrderItsNumberCodeAndPrices()
        {
            Configuration.Terminal.deliveryNumberFormat = "L%5";
            ulong expected = Bestellung.NextOrderNumber;
            Customer customer = TestDb.NewCustomer();

            Bestellung order = TestDb.NewOrder(customer, TestDb.NewProduct(100), "Baustelle 1");

            Assert.Equal(expected, order.OrderNumber);
            Assert.Equal(expected, order.Id);
            Assert.Matches(@"^L\d{5,}$", order.NumberFormatted);
            Assert.NotEmpty(order.Code);
            Assert.Equal(0x20, order.Code[0] & 0x20);
            Assert.Equal(customer.Id, order.Customer.Id);
            Assert.False(order.Paid);
            Assert.Equal(new[] { 200m, 19m, 38m, 238m }, new[] { order.Price, order.Vat, order.VatPrice, order.Sum });
        }

        [Fact]
        public void BillFromOrders_SumsAndLinksTheOrders()
        {
            Customer customer = TestDb.NewCustomer();
            Produkt produkt = TestDb.NewProduct(100);
            var orders = new LargeRecordCollection<Bestellung>();
            foreach (Bestellung order in new[] { TestDb.NewOrder(customer, produkt, "A"), TestDb.NewOrder(customer, produkt, "B") })
                orders.Add(order.Id.Value, order);

            Rechnung bill = Rechnung.CreateFromBestellung(orders, customer);

            Assert.Equal(476m, bill.Sum);
            Assert.Equal(customer.Id, bill.Customer.Id);
            Assert.Equal(orders.Keys.OrderBy(k => k), Bestellung.ByBill(bill.Id).Keys.OrderBy(k => k));
            Assert.Same(bill, orders.Values.First().Rechnung);
        }

        [Fact]
        public void CustomerSync_CopiesNewRecordsBothWays()
        {
            Configuration.Sync.syncUsers = true;
            Customer local = TestDb.NewCustomer();
            uint remoteId = TestDb.NextId("customer");
            TestDb.Exec(TestDb.Remote, "INSERT INTO customer SET id = @p0, number = @p0, number_formatted = @p1, last_name = 'Fern'", remoteId, "R" + remoteId);

            Customer.Sync();

            Assert.Equal(local.NumberFormatted, TestDb.Scalar(TestDb.Remote, "SELECT number_formatted FROM customer WHERE id = @p0", local.Id));
            Assert.Equal("R" + remoteId, Customer.ById(remoteId, true).NumberFormatted);
        }

        [Theory]
        [InlineData(false, false, 1)]
        [InlineData(false, true, 2)]
        [InlineData(true, true, 3)]
        public void OpenOrderCollections_GroupUnpaidOrdersAsTheCustomerSays(bool byMonth, bool byReference, int expected)
        {
            Customer customer = TestDb.NewCustomer(billingInterval: 1, byMonth: byMonth, byReference: byReference);
            Produkt produkt = TestDb.NewProduct(100);
            Bestellung older = TestDb.NewOrder(customer, produkt, "A");
            TestDb.Exec(TestDb.Local, "UPDATE orders SET crdate = crdate - INTERVAL 1 MONTH WHERE id = @p0", older.Id);
            Bestellung.ById(older.Id.Value, true);
            TestDb.NewOrder(customer, produkt, "A");
            TestDb.NewOrder(customer, produkt, "B");
            TestDb.NewOrder(customer, produkt, "B").DoStorno();

            var collections = BillManager.OpenOrderCollections().Where(c => c.Customer.Id == customer.Id).ToList();

            Assert.Equal(expected, collections.Count);
            Assert.Equal(3, collections.Sum(c => c.Orders.Count()));
            Assert.Equal(3 * 238m, collections.Sum(c => c.Sum));
            Assert.All(collections, c => Assert.StartsWith("Rechnung ", c.TagName));
        }

        [Fact]
        public void InvoiceHtml_ListsEveryOrderUnderTheBillNumber()
        {
            Customer customer = TestDb.NewCustomer(billingInterval: 1);
            Produkt produkt = TestDb.NewProduct(100);
            Bestellung first = TestDb.NewOrder(customer, produkt, "A");
            Bestellung second = TestDb.NewOrder(customer, produkt, "B");
            BillManager.OrderCollection collection = BillManager.OpenOrderCollections().Single(c => c.Customer.Id == customer.Id);

            string html = collection.HTML("R-0815", collection.TagName.Replace("Rechnung ", ""));

            Assert.Contains("Rechnung R-0815", html);
            Assert.Contains(customer.NumberFormatted, html);
            Assert.Contains(first.NumberFormatted, html);
            Assert.Contains(second.NumberFormatted, html);
            Assert.Contains(476m.ToString("C2"), html);
        }

        [Fact]
        public void BonAndDeliveryNote_OfAnOrder_ShowItsNumberCustomerAndQrCode()
        {
            Customer customer = TestDb.NewCustomer();
            Bestellung order = TestDb.NewOrder(customer, TestDb.NewProduct(100), "Baustelle 7");

            foreach (string html in new[] { BonGenerator.Generate(order), LieferscheinGenerator.Generate(order) })
            {
                Assert.Contains(order.NumberFormatted + " (Kopie)", html);
                Assert.Contains(customer.NumberFormatted, html);
                Assert.Contains("Baustelle 7", html);
                Assert.Contains("<img src=\"data:image/png;base64,", html);
            }
        }

        [Fact]
        public void LogManager_WritesEntriesToItsFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "valnezo-log-" + Guid.NewGuid().ToString("N"));
            // Under MONO_IOMAP=all the logger's path C:\Users\demo\Desktop\Beton.log is a folder path.
            Directory.CreateDirectory(Path.Combine(dir, "C:", "Users", "demo", "Desktop"));
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            Log.FileLogger logger;
            try { logger = new Log.FileLogger(); } finally { Environment.CurrentDirectory = cwd; }

            Log.Manager.AttachChannel(logger);
            Log.Manager.Add("Tests", "Kasse gestartet", Log.Type.Info);
            Log.Manager.Add("Tests", "Druck fehlgeschlagen", new Exception("Kein Papier"), Log.Type.Error);
            Log.Manager.DetachChannel(logger);

            string text;
            using (var stream = new FileStream(Directory.GetFiles(dir, "*.log", SearchOption.AllDirectories).Single(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
                text = reader.ReadToEnd();
            Assert.Contains("[Info] Kasse gestartet", text);
            Assert.Contains("[Error] Druck fehlgeschlagen", text);
            Assert.Contains("< Kein Papier", text);
        }
    }
}
