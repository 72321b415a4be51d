using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    /// <summary>
    /// A fixed copy of another product description, taken once when it is built.
    /// </summary>
    internal class nknusg : nknutt
    {
        private readonly Assembly assembly;
        private readonly DateTime timestamp;
        private readonly string fullName;
        private readonly string productName;
        private readonly string version;
        private readonly string licenseKey;
        private readonly string repository;
        private readonly string receiver;
        private readonly string recipient;
        private readonly string productInfo;
        private readonly string headquarters;
        private readonly string patchPage;
        private readonly string licensingPage;

        /// <summary>
        /// Gets executing assembly
        /// </summary>
        public Assembly xobmmi
        {
            get { return assembly; }
        }

        /// <summary>
        /// Gets current datetime
        /// </summary>
        public DateTime xobmmj
        {
            get { return timestamp; }
        }

        public string xobmmk
        {
            get { return fullName; }
        }

        public string xobmmt
        {
            get { return productName; }
        }

        public string vljgfx
        {
            get { return version; }
        }

        public string xobmms
        {
            get { return licenseKey; }
        }

        public string xobmml
        {
            get { return repository; }
        }

        public string xobmmm
        {
            get { return receiver; }
        }

        public string xobmmn
        {
            get { return recipient; }
        }

        public string xobmmo
        {
            get { return productInfo; }
        }

        public string xobmmp
        {
            get { return headquarters; }
        }

        public string xobmmq
        {
            get { return patchPage; }
        }

        public string xobmmr
        {
            get { return licensingPage; }
        }

        /// <summary>
        /// Values are read once, so later changes to source do not show here.
        /// </summary>
        public nknusg(nknutt source)
        {
            assembly = source.xobmmi;
            productName = source.xobmmt;
            productInfo = source.xobmmo;
            // xobmmk returns a fixed text, while the source's xobmmk is stored as vljgfx.
            fullName = nknuvr.gpkltt(31682);
            licensingPage = source.xobmmr;
            version = source.xobmmk;
            repository = source.xobmml;
            licenseKey = source.xobmms;
            recipient = source.xobmmn;
            patchPage = source.xobmmq;
            receiver = source.xobmmm;
            // The source's time is frozen here, whereas nknush gives a fresh time on each read.
            timestamp = source.xobmmj;
            headquarters = source.xobmmp;
        }
    }
}
