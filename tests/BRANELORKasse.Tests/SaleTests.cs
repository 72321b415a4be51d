using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRANELOR.Kasse;
using BRANELOR.Kasse.Controls;
using BRANELOR.Kasse.Forms;
using MySql.Data.MySqlClient;
using Valnezo;
using Valnezo.LocalDatabase.Tables;
using Xunit;
using static Valnezo.Configuration;

namespace BRANELORKasse.Tests
{
    /// <summary>
    /// Main window, test products, model and operator for the sale tests. Terminal, print and
    /// licence settings the tests change are put back afterwards.
    /// </summary>
    public class SaleFixture : IDisposable
    {
        public const uint ModelId = 9701;
        public const uint ProduktA = 9701;
        public const uint ProduktB = 9702;
        public const uint ProduktC = 9703;
        public const uint ProduktD = 9704;

        private readonly int modelId = Terminal.modelId;
        private readonly float maxVolume = Terminal.maxVolume;
        private readonly bool printBon = Print.printBon;
        private readonly bool printLieferschein = Print.printLieferschein;
        private readonly int signPadMode = Print.signPadMode;
        private readonly string apiDomain = Core.apiDomain;
        private readonly byte volumeDecimals = Core.volumeDecimals;
        private readonly bool[] licence = { License.featuresSammelrechnung, License.featuresCardPayment, License.featuresSignpad, License.featuresLieferschein };

        public MainForm Form { get; }

        public SaleFixture()
        {
            Terminal.modelId = (int)ModelId;
            Terminal.maxVolume = 5;
            Core.volumeDecimals = 2;
            Print.printBon = true;
            // Switched on here to show that the steps stay hidden while their licence is off.
            Print.printLieferschein = true;
            Print.signPadMode = 2;
            License.featuresSammelrechnung = License.featuresCardPayment = License.featuresSignpad = License.featuresLieferschein = false;
            // The licence update at start-up goes to this machine.
            Core.apiDomain = "localhost";

            Sql("REPLACE INTO `models` SET `id`=@id, `name`='Testmodell', `minimum_portion`=0.25, `maximum_portion`=1.0, `qrcode_version`=2", ModelId);
            Sql("REPLACE INTO `products` SET `id`=@id, `number`='T-1', `name`='Testbeton A', `price`=100, `weight`=2300, `in_use`=1, `component1`=100, `component_count`=1", ProduktA);
            Sql("REPLACE INTO `products` SET `id`=@id, `number`='T-2', `name`='Testbeton B', `price`=120, `weight`=2300, `in_use`=1, `component1`=120, `component_count`=1", ProduktB);
            Sql("REPLACE INTO `products` SET `id`=@id, `number`='T-3', `name`='Testbeton C', `price`=45.50, `weight`=2300, `in_use`=1, `component1`=100, `component_count`=1", ProduktC);
            Sql("REPLACE INTO `products` SET `id`=@id, `number`='T-4', `name`='Testbeton D', `price`=118.50, `weight`=2300, `in_use`=1, `component1`=100, `component_count`=1", ProduktD);
            if (User.ByNummer("7701") == null)
                User.Create("7701", "7701", "Testkassierer", 0, false);
            Global.CurrentUser = User.ByNummer("7701");

            // The sync started when the window is shown would mirror the remote models and
            // products over the test rows.
            Valnezo.LocalDatabase.Manager.PauseSync = true;
            Form = new MainForm();
            typeof(Program).GetProperty("MainForm").SetValue(null, Form);
            Global.ProgressForm = Form;
            // Shown, so that Visible tells whether a step or button is shown.
            Form.Show();
        }

        private const string ConnectionString = "Server=localhost;Database=betontankstelle;Uid=betontankstelle;Pwd=<LOCAL_DB_PASSWORD>;CharacterSet=utf8";

        /// <summary>
        /// Runs the statement with @id and, in order, @p0, @p1, … bound to the given values.
        /// </summary>
        public static object Sql(string sql, object id, params object[] values)
        {
            using (var connection = new MySqlConnection(ConnectionString))
            {
                connection.Open();
                using (var command = new MySqlCommand(sql, connection))
                {
                    command.Parameters.AddWithValue("@id", id);
                    for (int i = 0; i < values.Length; i++)
                        command.Parameters.AddWithValue("@p" + i, values[i]);
                    return command.ExecuteScalar();
                }
            }
        }

        public void Dispose()
        {
            Terminal.modelId = modelId;
            Terminal.maxVolume = maxVolume;
            Print.printBon = printBon;
            Print.printLieferschein = printLieferschein;
            Print.signPadMode = signPadMode;
            Core.apiDomain = apiDomain;
            Core.volumeDecimals = volumeDecimals;
            License.featuresSammelrechnung = licence[0];
            License.featuresCardPayment = licence[1];
            License.featuresSignpad = licence[2];
            License.featuresLieferschein = licence[3];
            Form.Dispose();
            Valnezo.LocalDatabase.Manager.PauseSync = false;
        }
    }

    [Collection("Kasse")]
    public class SaleTests : IClassFixture<SaleFixture>
    {
        private readonly SaleFixture fixture;
        private readonly KassenPanel kasse;
        private readonly KasseMenuPanel menu;

        public SaleTests(SaleFixture fixture)
        {
            this.fixture = fixture;
            this.kasse = Find<KassenPanel>(fixture.Form, "pnlKasse");
            this.menu = fixture.Form.KasseMenuPanel;
            // Menu entry Kasse shows the sale panel at its Kaufart choice.
            Click(Find<Control>(fixture.Form, "btnMainNavKasse"));
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First();
        }

        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private void ChooseProduct(uint id)
        {
            var button = kasse.Controls.Find("pnlProdukte", true).First().Controls.OfType<ProductButton>().First(b => b.Produkt.Id == id);
            Click(button);
        }

        private void EnterMenge(string menge, int portionen)
        {
            Find<TextBox>(kasse, "txtMenge").Text = menge;
            Find<NumericUpDown>(kasse, "numPortionen").Value = portionen;
            Click(Find<Control>(kasse, "btnWeiter"));
        }

        private static Customer NewCustomer(uint id, string lastName, bool mayBuyOnCredit, bool disabled)
        {
            SaleFixture.Sql("REPLACE INTO `customer` SET `id`=@id, `number`=@id, `number_formatted`=CONCAT('T', @id), `first_name`='Erika', `last_name`=@p0, `may_buy_on_credit`=@p1, `disabled`=@p2", id, lastName, mayBuyOnCredit ? 1 : 0, disabled ? 1 : 0);
            return Customer.ById(id, true);
        }

        [Fact]
        public void GuestSale_CreatesOnePaidOrderWithBillAndReceipt()
        {
            Click(Find<Control>(kasse, "btnAsGuest"));
            Assert.Same(menu.Produkt, menu.ActiveItem);

            ChooseProduct(SaleFixture.ProduktA);
            EnterMenge("2", 2);
            Assert.Same(menu.Zahlung, menu.ActiveItem);

            Click(Find<Control>(kasse, "btnBar"));

            var order = Global.CurrentKaufProzess.Order;
            Assert.True(order.Paid);
            Assert.Equal(1L, Convert.ToInt64(SaleFixture.Sql("SELECT COUNT(*) FROM `orders` WHERE `id`=@id AND `paid`=1 AND `customer` IS NULL", order.Id)));
            Assert.Equal((ushort)SaleFixture.ProduktA, order.ProductId);
            Assert.Equal(2m, order.Menge);
            Assert.Equal(1m, order.Portion);
            Assert.Equal(Convert.ToUInt64(Global.CurrentKaufProzess.Bill.Id), Convert.ToUInt64(SaleFixture.Sql("SELECT `bills_id` FROM `bills2orders` WHERE `orders_id`=@id", order.Id)));

            // The receipt step is next; its printout carries the order's delivery number.
            Assert.Same(menu.Bestätigung, menu.ActiveItem);
            Assert.Contains(order.NumberFormatted, Find<KassenBelegPanel>(kasse, "kassenBestätigungsPanel1").Html);
        }

        [Fact]
        public void Zahlung_ShowsTheSumsAsTheOrderStoresThem()
        {
            // 0.75 x 45.50 = 34.125 net: the order stores 34.12 (40.60 with 6.48 VAT).
            Click(Find<Control>(kasse, "btnAsGuest"));
            ChooseProduct(SaleFixture.ProduktC);
            EnterMenge("0.75", 1);
            string[] shown = { Find<Label>(kasse, "lblNetto").Text, Find<Label>(kasse, "lblSteuer").Text, Find<Label>(kasse, "lblGesamt").Text };

            Click(Find<Control>(kasse, "btnBar"));

            var order = Global.CurrentKaufProzess.Order;
            Assert.EndsWith(string.Format(" {0:C2}", order.Price), shown[0]);
            Assert.EndsWith(string.Format(" {0:C2}", order.VatPrice), shown[1]);
            Assert.EndsWith(string.Format(" {0:C2}", order.Sum), shown[2]);
        }

        [Fact]
        public void ProductTile_ShowsGrossPriceRoundedToTheCent()
        {
            // 118.50 net at 19 % is 141.015 gross: the tile shows 141.02.
            Click(Find<Control>(kasse, "btnAsGuest"));
            var button = kasse.Controls.Find("pnlProdukte", true).First().Controls.OfType<ProductButton>().First(b => b.Produkt.Id == SaleFixture.ProduktD);

            Assert.StartsWith(string.Format("{0} €/", 141.02), Find<Label>(button, "lblPrice").Text);
        }

        [Fact]
        public void CustomerSale_FindsCustomerByNumberAndStoresOrderForIt()
        {
            var customer = NewCustomer(9701, "Kundenkauf", false, false);
            Click(Find<Control>(kasse, "btnAsCustomer"));
            Find<TextBox>(kasse, "txtSuche").Text = customer.Number.ToString();
            Click(Find<Control>(kasse, "btnSuchen"));
            Click(Find<Control>(kasse, "btnAuswaehlen"));
            Assert.Equal(customer.Id, Global.CurrentKaufProzess.Customer.Id);
            Assert.Equal(KasseMenuItemState.Done, menu.KaufArt.State);

            ChooseProduct(SaleFixture.ProduktB);
            EnterMenge("1.5", 2);
            Click(Find<Control>(kasse, "btnBar"));

            var order = Global.CurrentKaufProzess.Order;
            Assert.Equal(customer.Id, order.CustomerId);
            Assert.Equal((ushort)SaleFixture.ProduktB, order.ProductId);
            Assert.Equal(1.5m, order.Menge);
            Assert.True(order.Paid);
        }

        [Theory]
        [InlineData(9702, "Suchkunde", false, true)]
        [InlineData(9703, "Gesperrtkunde", true, false)]
        public void CustomerSearch_FindsByNameButNotDisabled(uint id, string lastName, bool disabled, bool found)
        {
            var customer = NewCustomer(id, lastName, false, disabled);
            var search = Find<KassenCustomerSearchPanel>(kasse, "kassenCustomerSearchPanel1");
            Find<TextBox>(search, "txtSuche").Text = customer.LastName.ToLower();
            search.Suchen();
            Assert.Equal(found, Find<ListBox>(search, "lstKunden").Items.Cast<Customer>().Any(c => c.Id == customer.Id));
        }

        [Fact]
        public void QuantityAboveMaxVolume_IsRefusedAndStepStays()
        {
            Click(Find<Control>(kasse, "btnAsGuest"));
            ChooseProduct(SaleFixture.ProduktA);
            EnterMenge("6", 6);

            Assert.Same(menu.Menge, menu.ActiveItem);
            Assert.NotEqual("", Find<Label>(kasse, "lblFehler").Text);
            Assert.Equal(0m, Global.CurrentKaufProzess.Menge);
        }

        [Theory]
        [InlineData("2", "1", true)]
        [InlineData("0", "0", false)]        // no quantity
        [InlineData("1.234", "0.617", false)] // more decimals than configured (2)
        [InlineData("0.2", "0.2", false)]    // portion below the model's minimum of 0.25
        [InlineData("2.4", "1.2", false)]    // portion above the model's maximum of 1.0
        public void MengeRules(string menge, string portion, bool allowed)
        {
            var result = KassenMengenPanel.Pruefen(decimal.Parse(menge, System.Globalization.CultureInfo.InvariantCulture), decimal.Parse(portion, System.Globalization.CultureInfo.InvariantCulture), Model.ById(SaleFixture.ModelId, true));
            Assert.Equal(allowed, result == null);
        }

        [Fact]
        public void Abbrechen_ReturnsToMainMenuWithoutOrder()
        {
            Click(Find<Control>(kasse, "btnAsGuest"));
            ChooseProduct(SaleFixture.ProduktA);
            Click(Find<Control>(menu, "btnAbbrechen"));

            Assert.False(menu.Visible);
            Assert.Null(Global.CurrentKaufProzess.Order);
        }

        [Fact]
        public void OnAccountAndCard_HiddenWhileLicenceOff()
        {
            Click(Find<Control>(kasse, "btnAsGuest"));
            Global.CurrentKaufProzess.Customer = NewCustomer(9704, "Rechnungskauf", true, false);
            ChooseProduct(SaleFixture.ProduktA);
            EnterMenge("1", 1);

            Assert.False(Find<Control>(kasse, "btnRechnung").Visible);
            Assert.False(Find<Control>(kasse, "btnKarte").Visible);
        }

        [Fact]
        public void SignatureAndDeliveryNoteSteps_HiddenWhileLicenceOff()
        {
            Click(Find<Control>(kasse, "btnAsGuest"));

            Assert.Equal("Start,Products,Menge,Zahlung,Bestätigung", string.Join(",", menu.steps.Select(s => s.Type)));
        }
    }
}
