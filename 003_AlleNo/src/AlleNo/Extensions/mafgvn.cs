/*
 * Starts the BuildTime-based Loop chain at mafgvo, using a seed from maflmq.lhgaqa, and turns any
 * exception into a LicensingException for Product.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class mafgvn
    {
        public static bool lgauau(string Key, mafgsj Product)
        {
            try
            {
                return (mafgvo.Loop((ulong)maflmq.lhgaqa(3900), Key, Product.BuildTime));
            }
            catch (Exception ex)
            {
                // A null exception message becomes an empty string before it is trimmed.
                throw new LicensingException(Product, (ex.Message != null ? ex.Message : "").Trim());
            }
        }
    }
}
