/*
 * Holds the state of one purchase: the optional customer, the product, quantity and portion size,
 * and the related order and bill. It derives the discount, tax and total from these on every read.
 * A null Customer means a guest, which both CustomerType and IsGuest report and which makes the
 * discount 0. Derived amounts are rounded with decimal.Round's default banker's rounding.
 */
using Valnezo.LocalDatabase.Tables;
using System;
using System.Drawing;

namespace Valnezo
{
    public class KaufProzess
    {
        public enum CustomerTypes
        {
            Guest = 0,
            Registered = 1,
        }

        private DateTime start;

        public Customer Customer { get; set; }

        public CustomerTypes CustomerType {
            get
            {
                return Customer == null ? CustomerTypes.Guest : CustomerTypes.Registered;
            }
        }

        public Bestellung Order { get; set; }
        public Rechnung Bill { get; set; }

        public bool AtOnce { get; set; }

        public bool IsGuest
        {
            get
            {
                return Customer == null;
            }
        }

        public bool BuyOnCredit { get; set; }

        public Produkt Produkt { get; set; }

        public DateTime Date { get; set; }

        public UInt64 Number { get; set; }

        public decimal Menge { get; set; }

        public decimal Portion { get; set; }

        public Byte[] Code { get; set; }

        public int AnzahlPortionen
        {
            get
            {
                // Banker's rounding: Menge 5 with Portion 2 gives 2.5, which rounds to 2. A
                // Portion of 0 throws DivideByZeroException.
                return (int)decimal.Round(this.Menge / this.Portion);
            }
        }

        public decimal Discount
        {
            get
            {
                if (this.IsGuest) return 0;
                var customer = this.Customer;
                // Follows Parent links until one is 0, so the discount comes from the top-most
                // ancestor account rather than the customer itself.
                while(customer.Parent != 0)
                {
                    customer = Customer.ById(customer.Parent);
                }
                return customer.Discount;
            }
        }

        public decimal DiscountValue
        {
            get
            {
                // (quantity * price) * (discount / 100)
                return decimal.Round(this.Menge * this.Produkt.Price * this.Discount / 100, 2);
            }
        }

        public decimal Gesamtpreis
        {
            get
            {
                // (quantity * price) * ((100 - discount) / 100) + taxes
                return decimal.Round((this.Menge * this.Produkt.Price) * (100 - this.Discount) / 100 + this.Steuer, 2);
            }
        }

        public string Referenz { get; set; }

        /// <summary>
        /// Returns 16 inside the window between the two fixed dates and 19 otherwise, checked
        /// against the current clock on every read.
        /// </summary>
        public static decimal Steuersatz {
            get
            {
                var beginning = new DateTime(2020, 7, 1);
                var end = new DateTime(2021, 1, 1);

                return (DateTime.Now > beginning && DateTime.Now < end) ? 16 : 19;
            }
        }

        /// <summary>
        /// Tax is applied to the discounted net amount. Example with Menge 2, Price 10, Discount 5
        /// and rate 19: the net is 2*10*95/100 = 19 and the tax is 19*19/100 = 3.61, so Gesamtpreis
        /// is 22.61 and DiscountValue is 1.00.
        /// </summary>
        public decimal Steuer
        {
            get
            {
                return decimal.Round(this.Menge * this.Produkt.Price * (100 - this.Discount) / 100 * Steuersatz / 100, 2);
            }
        }

        public KaufProzess()
        {
            this.start = DateTime.Now;
        }

        public Image Signature { get; set; }
    }
}
