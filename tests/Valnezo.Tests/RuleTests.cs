using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using Valnezo.LocalDatabase.Tables;
using Xunit;
using BillManager = Valnezo.Bills.Manager;

namespace Valnezo.Tests
{
    /// <summary>
    /// The rules the jobs rest on: number formats and offsets, due billing periods, VAT and
    /// discounts of a sale, and the layout of the generated code.
    /// </summary>
    public class RuleTests : IDisposable
    {
        readonly RegistrySnapshot standort = new RegistrySnapshot("Standort");

        public RuleTests()
        {
            TestDb.Init();
            Configuration.Terminal.orderNumberOffset = 0;
        }

        public void Dispose()
        {
            TestDb.EndBilling();
            standort.Dispose();
        }

        // {0} year, {1} month abbreviation, {2} month, {3} day, {4} counter
        [Theory]
        [InlineData("%8", "{4:D8}")]
        [InlineData("R%Y-%5", "R{0}-{4:D5}")]
        [InlineData("%MM/%3", "{1}/{4:D3}")]
        [InlineData("%D.%M.%Y/%1", "{3:D2}.{2:D2}.{0}/{4}")]
        public void NumberFormat_FillsDateAndCounterTokens(string format, string expected)
        {
            Configuration.Terminal.orderNumberFormat = format;
            NumberGenerator.NumberScheme scheme = NumberGenerator.GenerateNewOrder();
            DateTime now = DateTime.Now;

            Assert.Equal(string.Format(expected, now.Year, now.ToString("MMM").ToUpper(), now.Month, now.Day, scheme.Offset), scheme.Formatted);
        }

        [Fact]
        public void Counters_StartAboveTheConfiguredOffset()
        {
            ulong offset = Convert.ToUInt64(TestDb.Scalar(TestDb.Local, "SELECT GREATEST(IFNULL(MAX(number), 0), (SELECT IFNULL(MAX(number_offset), 0) FROM bills)) FROM orders")) + 1000;
            uint customerOffset = Convert.ToUInt32(TestDb.Scalar(TestDb.Local, "SELECT IFNULL(MAX(number), 0) FROM customer")) + 1000;
            Configuration.Terminal.orderNumberOffset = offset;
            Configuration.Terminal.customerNumberOffset = customerOffset;

            Assert.Equal(offset + 1, Bestellung.NextOrderNumber);
            Assert.Equal((long)offset + 1, NumberGenerator.GenerateNewOrder().Offset);
            Assert.Equal(customerOffset + 1, Customer.NextCustomerNumber);
        }

        [Fact]
        public void CustomerAndDeliveryNumbers_StartAboveTheirOwnOffsets()
        {
            Configuration.Terminal.customerNumberFormat = Configuration.Terminal.deliveryNumberFormat = "%8";
            uint customerOffset = Convert.ToUInt32(TestDb.Scalar(TestDb.Local, "SELECT IFNULL(MAX(number_offset), 0) FROM customer")) + 1000;
            uint deliveryOffset = Convert.ToUInt32(TestDb.Scalar(TestDb.Local, "SELECT IFNULL(MAX(number_offset), 0) FROM orders")) + 1000;
            Configuration.Terminal.customerNumberOffset = customerOffset;
            Configuration.Terminal.deliveryNumberOffset = deliveryOffset;

            Customer customer = TestDb.NewCustomer();
            Bestellung order = TestDb.NewOrder(customer, TestDb.NewProduct(100), "");

            Assert.Equal((customerOffset + 1).ToString("D8"), customer.NumberFormatted);
            Assert.Equal((deliveryOffset + 1).ToString("D8"), order.NumberFormatted);
        }

        public static IEnumerable<object[]> BillingPeriods()
        {
            DateTime now = DateTime.Now;
            yield return new object[] { 0u, 1u, false };
            yield return new object[] { 1u, 5u, true };
            yield return new object[] { 2u, (uint)now.DayOfWeek, true };
            yield return new object[] { 2u, ((uint)now.DayOfWeek + 1) % 7, false };
            yield return new object[] { 3u, (uint)now.Day - 1, true };
            yield return new object[] { 3u, (uint)now.Day, false };
        }

        [Theory]
        [MemberData(nameof(BillingPeriods))]
        public void OpenOrders_AreCollectedOnlyWhenTheBillingPeriodIsDue(uint interval, uint day, bool due)
        {
            Customer customer = TestDb.NewCustomer(billingInterval: interval, billingDay: day);
            TestDb.NewOrder(customer, TestDb.NewProduct(100), "");

            Assert.Equal(due, BillManager.OpenOrderCollections().Any(c => c.Customer.Id == customer.Id));
        }

        [Fact]
        public void Sale_Uses19PercentVatOutsideTheReducedPeriod()
        {
            var kauf = new KaufProzess { Produkt = TestDb.NewProduct(100), Menge = 2 };

            Assert.Equal(19m, KaufProzess.Steuersatz);
            Assert.Equal(38m, kauf.Steuer);
            Assert.Equal(238m, kauf.Gesamtpreis);
        }

        [Fact]
        public void Sale_TakesTheDiscountOfTheTopCustomer()
        {
            Customer parent = TestDb.NewCustomer(discount: 10);
            Customer child = TestDb.NewCustomer(parent: parent.Id.Value, discount: 50);
            var kauf = new KaufProzess { Customer = child, Produkt = TestDb.NewProduct(100), Menge = 2 };

            Assert.Equal(10m, kauf.Discount);
            Assert.Equal(34.20m, kauf.Steuer);
            Assert.Equal(20m, kauf.DiscountValue);
            Assert.Equal(214.20m, kauf.Gesamtpreis);
        }

        [Theory]
        [InlineData(CodeGenerator.CodeGeneration.Default, false)]
        [InlineData(CodeGenerator.CodeGeneration.Extended, false)]
        [InlineData(CodeGenerator.CodeGeneration.Extended, true)]
        public void GeneratedCode_CarriesItsHeaderUnderRotationAndKeyFile(CodeGenerator.CodeGeneration type, bool withKeyFile)
        {
            byte[] keyFile = { 0x5A, 0xC3, 0x17 };
            if (withKeyFile) Configuration.Terminal.keyFile = keyFile;
            else using (var key = Registry.CurrentUser.CreateSubKey(@"Software\Valnezo\Quasimix\Standort")) key.DeleteValue("keyFile", false);
            Configuration.Terminal.standortnummer = 42;
            var date = new DateTime(2024, 3, 1, 12, 0, 0);

            byte[] code = CodeGenerator.GenerateCode(type, TestDb.NewProduct(100), 2, 0.5m, 4711, date, "L-00001", "K-000001", false);

            if (withKeyFile)
                for (int i = 0; i < code.Length; i++) code[i] ^= keyFile[i % keyFile.Length];
            byte rotation = (byte)(code[0] & 0x07);
            for (int i = 1; i < code.Length; i++) code[i] = code[i].ROR(rotation);
            Assert.Equal(0x80, code[0] & 0x80);
            Assert.Equal(type == CodeGenerator.CodeGeneration.Extended ? 0x20 : 0, code[0] & 0x20);
            Assert.Equal(42, BitConverter.ToUInt16(code, 1));
            Assert.Equal((uint)(date - new DateTime(1970, 1, 1)).TotalSeconds, BitConverter.ToUInt32(code, 3));
            Assert.Equal(4711, BitConverter.ToUInt16(code, 7));
            Assert.Equal(4, code[9]);
        }
    }
}
