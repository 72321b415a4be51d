using System;
using System.Linq;
using System.Reflection;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Internal class to represent a License Context.
    /// </summary>
    internal class LicenseContext : aetynu
    {
        #region Properties

        /// <summary>
        /// Gets the assembly.
        /// </summary>
        /// <value>
        /// The assembly.
        /// </value>
        public Assembly Assembly => typeof(LicenseContext).Assembly;

        /// <summary>
        /// Gets the time.
        /// </summary>
        /// <value>
        /// The time.
        /// </value>
        public DateTime Time => DateTime.UtcNow;

        /// <summary>
        /// Gets or sets the licence.
        /// </summary>
        /// <value>
        /// The licence.
        /// </value>
        public string License { get { return license; } set { license = value; } }

        /// <summary>
        /// Gets or sets the name of the customer.
        /// </summary>
        /// <value>
        /// The name of the customer.
        /// </value>
        public string CustomerName { get { return customerName; } set { customerName = value; } }

        /// <summary>
        /// Gets or sets the owner.
        /// </summary>
        /// <value>
        /// The owner.
        /// </value>
        public string Owner { get { return owner; } set { owner = value; } }

        /// <summary>
        /// Gets or sets the expire date.
        /// </summary>
        /// <value>
        /// The expire date.
        /// </value>
        public string ExpireDate { get { return expireDate; } set { expireDate = value; } }

        /// <summary>
        /// Gets or sets the expire time.
        /// </summary>
        /// <value>
        /// The expire time.
        /// </value>
        public string ExpireTime { get { return expireTime; } set { expireTime = value; } }

        /// <summary>
        /// Gets or sets the casualty.
        /// </summary>
        /// <value>
        /// The casualty.
        /// </value>
        public string Casualty { get { return casualty; } set { casualty = value; } }

        /// <summary>
        /// Gets the issued date.
        /// </summary>
        /// <value>
        /// The issued date.
        /// </value>
        public string IssuedDate => issuedDate;

        /// <summary>
        /// Gets the license id.
        /// </summary>
        /// <value>
        /// The license id.
        /// </value>
        public string LicenseId => licenseId;

        /// <summary>
        /// Gets the license version.
        /// </summary>
        /// <value>
        /// The license version.
        /// </value>
        public string LicenseVersion => licenseVersion;

        /// <summary>
        /// Gets or sets additional license data.
        /// </summary>
        /// <value>
        /// The additional license data.
        /// </value>
        public string Data { get { return data; } set { data = value; } }

        /// <summary>
        /// license and customerName have no initializer and stay null until the constructor assigns
        /// them; the other four start from aetyps.alufbm lookups and keep those values unless a
        /// setter replaces them.
        /// </summary>
        private string license, customerName, owner = aetyps.alufbm(4531), expireDate = aetyps.alufbm(4516), expireTime = aetyps.alufbm(4561), casualty = aetyps.alufbm(4552);
        /// <summary>
        /// Issued date, license id and version are readonly, so the values set here are the only
        /// ones any instance ever exposes; no constructor or setter can replace them.
        /// </summary>
        private readonly string issuedDate = aetyps.alufbm(4607), licenseId = aetyps.alufbm(4589), licenseVersion = aetyps.alufbm(4623);
        /// <summary>
        /// Data starts from its own aetyps.alufbm lookup and, unlike the fields above, can be
        /// overwritten through its setter.
        /// </summary>
        private string data = aetyps.alufbm(4668);

        #endregion

        #region Constructors

        /// Instantiates a license using a string (key) from the exact match license text.
        /// 
        /// @param license Exact license text.
        public LicenseContext(string license)
        {
            // The text is stored as given, with no null or empty check, so callers that read
            // License must handle whatever was passed, including null.
            License = license;
            // Every new instance gets the same customer name from this lookup, whatever license
            // text is passed; a caller must set CustomerName afterwards to change it.
            CustomerName = aetyps.alufbm(4693);
        }

        #endregion
    }
}
