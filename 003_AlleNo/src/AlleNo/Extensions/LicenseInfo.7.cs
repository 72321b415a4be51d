using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Copy of license fields.
    /// </summary>
    internal class LicenseInfo : koirkf
    {
        private readonly Assembly assembly;
        private readonly DateTime date;
        private readonly string title;
        private readonly string owner;
        private readonly string expiry;
        private readonly string extra;
        private readonly string kind;

        public Assembly txeksw { get { return assembly; } }
        public DateTime txeksx { get { return date; } }
        public String txeksy { get { return title; } }
        public String tvqgmm { get { return owner; } }
        public String txeksz { get { return expiry; } }
        public String txekta { get { return extra; } }
        public string txektb { get { return kind; } }

        /// <summary>
        /// Creates a license info object from the given license fields.
        /// </summary>
        /// <param name="licInfoFileds">Fields of the license.</param>
        public LicenseInfo(koirkf licInfoFileds)
        {
            // The values are copied once here, so later changes to the source object are not
            // reflected.
            assembly = licInfoFileds.txeksw;

            date = licInfoFileds.txeksx;
            title = "License for 5 developers";
            owner = licInfoFileds.txeksy;
            expiry = licInfoFileds.txeksz;
            extra = licInfoFileds.txekta;

            kind = licInfoFileds.txektb;
        }
    }
}
