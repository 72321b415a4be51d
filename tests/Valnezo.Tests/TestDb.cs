using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using Valnezo;
using Valnezo.Forms;
using Valnezo.LocalDatabase.Tables;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Valnezo.Tests
{
    /// <summary>
    /// Direct access to the two databases of this machine and the records the tests need.
    /// </summary>
    static class TestDb
    {
        public const string Local = "Server=localhost;Database=betontankstelle;Uid=betontankstelle;Pwd=<LOCAL_DB_PASSWORD>;CharacterSet=utf8";
        public const string Remote = "Server=localhost;Database=betontankstelle_remote;Uid=betontankstelle_remote;Pwd=remote;CharacterSet=utf8";

        static TestDb()
        {
            Configuration.Core.remoteDatabaseString = Remote;
            Global.ProgressForm = new NoProgress();
        }

        public static void Init() { }

        public static object Scalar(string connectionString, string sql, params object[] args)
        {
            using (var con = new MySqlConnection(connectionString))
            using (var cmd = new MySqlCommand(sql, con))
            {
                con.Open();
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                return cmd.ExecuteScalar();
            }
        }

        public static void Exec(string connectionString, string sql, params object[] args) => Scalar(connectionString, sql, args);

        /// <summary>An id above those of the table in both databases.</summary>
        public static uint NextId(string table)
        {
            return 1 + Math.Max(Convert.ToUInt32(Scalar(Local, "SELECT IFNULL(MAX(id), 0) FROM " + table)), Convert.ToUInt32(Scalar(Remote, "SELECT IFNULL(MAX(id), 0) FROM " + table)));
        }

        public static Produkt NewProduct(decimal price)
        {
            uint id = Convert.ToUInt32(Scalar(Local, "SELECT IFNULL(MAX(id), 0) + 1 FROM products"));
            Exec(Local, "INSERT INTO products SET id = @p0, number = @p1, name = @p2, price = @p3, uvp = @p3, weight = 2300, in_use = 1, component_count = 2, component1 = 3000, component1_name = 'Zement', component2 = 1500, component2_name = 'Wasser'", id, "P" + id, "Beton C" + id, price);
            return Produkt.ById(id);
        }

        public static void UseModel(uint qrcodeVersion)
        {
            uint id = Convert.ToUInt32(Scalar(Local, "SELECT IFNULL(MAX(id), 0) + 1 FROM models"));
            Exec(Local, "INSERT INTO models SET id = @p0, name = 'Testmodell', qrcode_version = @p1", id, qrcodeVersion);
            Configuration.Terminal.modelId = (int)id;
        }

        public static User NewUser(string pin, bool disabled)
        {
            string nummer = "T" + Scalar(Local, "SELECT IFNULL(MAX(id), 0) + 1 FROM users");
            Exec(Local, "INSERT INTO users SET nummer = @p0, pin = @p1, name = 'Test Kassierer', group_id = 1, disabled = @p2", nummer, pin, disabled ? 1 : 0);
            return User.ByNummer(nummer);
        }

        static readonly List<uint> billedCustomers = new List<uint>();

        public static Customer NewCustomer(uint billingInterval = 0, uint billingDay = 1, bool byMonth = false, bool byReference = false, uint parent = 0, decimal discount = 0, string localReference = "")
        {
            if (billingInterval > 0) billedCustomers.Add(Customer.NextCustomerNumber);
            return Customer.Create("", "Erika", "Muster", "Muster Bau GmbH", "Baustraße 1", "", "Deutschland", "12345", "Musterstadt", "0123", "bau@example.org", false, true, parent, discount, (int)billingInterval, (int)billingDay, localReference, byMonth, byReference);
        }

        /// <summary>
        /// Turns automatic billing off again for the customers the tests made, so no later run of
        /// the program or of other tests opens the collective invoice window for them.
        /// </summary>
        public static void EndBilling()
        {
            foreach (uint id in billedCustomers) Exec(Local, "UPDATE customer SET automatic_billing = 0 WHERE id = @p0", id);
            billedCustomers.Clear();
        }

        /// <summary>A sale of 2 units on account, stored through Bestellung.Create.</summary>
        public static Bestellung NewOrder(Customer customer, Produkt produkt, string reference)
        {
            Global.CurrentUser = Global.CurrentUser ?? NewUser("1234", false);
            Global.CurrentKaufProzess = new KaufProzess { Customer = customer, Produkt = produkt, Menge = 2, Portion = 0.5m, BuyOnCredit = customer != null, Referenz = reference };
            return Bestellung.Create();
        }

        class NoProgress : ProgressHandlingFormInterface
        {
            public void ProgressCallback(string name, uint total, uint progress) { }
            public void ProgressCallback(string name, uint total, uint progress, bool finished) { }
        }
    }
}
