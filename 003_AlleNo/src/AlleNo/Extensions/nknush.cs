using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    /// <summary>
    /// A changeable product description. Most fields start with fixed texts and xobmmk comes from
    /// the constructor.
    /// </summary>
    internal class nknush : nknutt
    {
        /// <summary>
        /// Gets executing assembly
        /// </summary>
        public Assembly xobmmi => typeof(nknush).Assembly;

        /// <summary>
        /// Gets current datetime
        /// </summary>
        public DateTime xobmmj => DateTime.UtcNow;

        public string xobmmk
        {
            get => fullName;
            set => fullName = value;
        }

        public string xobmmt
        {
            get => productName;
            set => productName = value;
        }

        public string xobmml
        {
            get => repository;
            set => repository = value;
        }

        public string xobmms
        {
            get => licenseKey;
            set => licenseKey = value;
        }

        public string xobmmm
        {
            get => receiver;
            set => receiver = value;
        }

        public string xobmmn
        {
            get => recipient;
            set => recipient = value;
        }

        public string xobmmo
        {
            get => productInfo;
            set => productInfo = value;
        }

        /// <summary>
        /// Read-only: these three values stay at their defaults.
        /// </summary>
        public string xobmmp => headquarters;

        public string xobmmq => patchPage;

        public string xobmmr => licensingPage;

        private string fullName, productName;

        private string repository = nknuvr.gpkltt(31688);

        private string receiver = nknuvr.gpkltt(31541);
        private string recipient = nknuvr.gpkltt(31534);
        private string productInfo = nknuvr.gpkltt(31489);

        private readonly string headquarters = nknuvr.gpkltt(31500);

        private readonly string patchPage = nknuvr.gpkltt(31586);

        private readonly string licensingPage = nknuvr.gpkltt(31580);

        private string licenseKey = nknuvr.gpkltt(31565);

        /// <summary>
        /// name is stored as given, and a null name is not rejected; xobmmt always starts with a
        /// fixed text.
        /// </summary>
        public nknush(string name)
        {
            xobmmk = name;
            xobmmt = nknuvr.gpkltt(30890);
        }
    }
}
