using System;
using System.Linq;
using System.Windows.Forms;
using BRANELOR.Kasse;
using BRANELOR.Kasse.Forms;
using MySql.Data.MySqlClient;
using Valnezo;
using Xunit;
using static Valnezo.Configuration;

namespace BRANELORKasse.Tests
{
    /// <summary>
    /// Product management on the main window. Product 9792 is created here with an image.
    /// </summary>
    [Collection("Kasse")]
    public class ProductTests : IDisposable
    {
        private const string Db = "Server=localhost;Database=betontankstelle;Uid=betontankstelle;Pwd=<LOCAL_DB_PASSWORD>;CharacterSet=utf8";
        private static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4//8/AAX+Av4N70a4AAAAAElFTkSuQmCC");

        private readonly string apiDomain = Core.apiDomain;
        private readonly DateTime lastBillCheck = Core.lastBillCheck;
        private readonly MainForm form;
        private readonly ProduktePanel produkte;

        public ProductTests()
        {
            Core.apiDomain = "localhost";
            Core.lastBillCheck = DateTime.Now;

            SaleFixture.Sql("REPLACE INTO `products` SET `id`=9792, `number`='T-92', `name`='Testbeton Verwaltung', `description`='', `uvp`=110, `price`=100, `weight`=2300, `in_use`=0, `image`=@p0, `code`='', `component_count`=1", null, Png);

            form = new MainForm();
            typeof(Program).GetProperty("MainForm").SetValue(null, form);
            Global.ProgressForm = form;
            form.Show();
            produkte = form.Controls.Find("pnlProdukte", true).OfType<ProduktePanel>().First();
            produkte.Visible = true;
            produkte.Reset();
        }

        public void Dispose()
        {
            Core.apiDomain = apiDomain;
            Core.lastBillCheck = lastBillCheck;
            form.Dispose();
        }

        private T Find<T>(string name) where T : Control
        {
            return (T)produkte.Controls.Find(name, true).First();
        }

        [Fact]
        public void EditProduct_SavesNamePriceInUseAndImage()
        {
            Find<ListView>("lstProdukte").Items.Cast<ListViewItem>().First(i => i.Text == "T-92").Selected = true;
            Assert.Equal("Testbeton Verwaltung", Find<TextBox>("txtName").Text);
            Assert.NotNull(Find<PictureBox>("picBild").Image);

            Find<TextBox>("txtName").Text = "Testbeton geändert";
            Find<NumericUpDown>("numPreis").Value = 129.5M;
            Find<CheckBox>("chkInUse").Checked = true;
            Find<Button>("btnBildEntfernen").PerformClick();
            Find<Button>("btnSpeichern").PerformClick();

            using (var connection = new MySqlConnection(Db))
            {
                connection.Open();
                using (var command = new MySqlCommand("SELECT `name`, `price`, `in_use`, LENGTH(`image`) FROM `products` WHERE `id`=9792", connection))
                using (var reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal("Testbeton geändert", reader.GetString(0));
                    Assert.Equal(129.5M, reader.GetDecimal(1));
                    Assert.Equal(1, reader.GetInt32(2));
                    Assert.Equal(0, reader.GetInt32(3));
                }
            }
            Assert.Equal("ja", Find<ListView>("lstProdukte").Items.Cast<ListViewItem>().First(i => i.Text == "T-92").SubItems[3].Text);
        }
    }
}
