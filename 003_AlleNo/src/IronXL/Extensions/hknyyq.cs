/*
 * Builds license text from its own settable fields and checks license XML against a stored pair of
 * key strings. Keys come either from crihmt, which fills them from a new hknyuy, or from setting
 * lnlhoe and lnlhod directly. Both crihmr and crihms pass those two strings through hknyuy.yajcoc
 * to build an hknyyt, so the keys must be set before either is called. crihmr copies the id, name
 * and expiry into an hknyys, adds up to three constraint entries, and hands the result to the
 * writer. The format field then picks the text template.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class hknyyq
    {

        private string privateKey;
        public string lnlhod
        {
            get
            {
                return privateKey;
            }
            set
            {
                privateKey = value;
            }
        }

        private string publicKey;
        public string lnlhoe
        {
            get
            {
                return publicKey;
            }
            set
            {
                publicKey = value;
            }
        }

        private int licenseId;
        public int lnlhof
        {
            get
            {
                return licenseId;
            }
            set
            {
                licenseId = value;
            }
        }

        private string licenseeName;
        public string lnlhog
        {
            get
            {
                return licenseeName;
            }
            set
            {
                licenseeName = value;
            }
        }

        /// <summary>
        /// Null means the license gets no expiry.
        /// </summary>
        private DateTime? expirationDate;
        public DateTime? lnlhoh
        {
            get
            {
                return expirationDate;
            }
            // Only the date part is kept: a value at 15:30 is stored as midnight of that same day,
            // and null clears the expiry.
            set
            {
                bool flag = value != null;
                if (flag)
                {
                    expirationDate = new DateTime?(value.Value.Date);
                    return;
                }

                expirationDate = null;
            }
        }

        /// <summary>
        /// lowerLimit and upperLimit are optional bounds, and null means that bound is not set.
        /// crihmr adds a range entry only if at least one of them has a value.
        /// </summary>
        private int? lowerLimit;
        public int? lnlhoi
        {
            get
            {
                return lowerLimit;
            }
            set
            {
                lowerLimit = value;
            }
        }

        private int? upperLimit;
        public int? lnlhoj
        {
            get
            {
                return upperLimit;
            }
            set
            {
                upperLimit = value;
            }
        }

        private string firstConstraint;
        public string lnlhok
        {
            get
            {
                return firstConstraint;
            }
            set
            {
                firstConstraint = value;
            }
        }

        private string secondConstraint;
        public string lnlhol
        {
            get
            {
                return secondConstraint;
            }
            set
            {
                secondConstraint = value;
            }
        }
        
        /// <summary>
        /// Read only in crihmr, where eodguc selects the first of two template strings and any
        /// other value selects the second.
        /// </summary>
        private hknyyp format;

        public hknyyp lnlhoc
        {
            get
            {
                return format;
            }
            set
            {
                format = value;
            }
        }

        public hknyyq()
        {
        }

        /// <summary>
        /// lineWidth defaults to -1. Zero or a negative width returns the text unwrapped, and a
        /// positive width passes it through hknywf.mlpegj.
        /// </summary>
        public string crihmr(int lineWidth = -1)
        {
            // lnlhoe goes first and lnlhod second. crihms builds its writer the same way, so both
            // methods work from identical key material.
            hknyyt writer = new hknyyt((hknywc)hknyuy.yajcoc(this.lnlhoe, this.lnlhod));
            hknyys license = new hknyys();
            // The numeric id is stored as its decimal string, so 42 becomes "42".
            license.xdhnxu = this.lnlhof.ToString();
            license.xdhnxv = this.lnlhog;
            // The expiry is assigned only when set, so a license without one keeps whatever
            // default hknyys gives it.
            bool flag = this.lnlhoh != null;
            if (flag)
            {
                license.xdhnxx = this.lnlhoh;
            }

            // The range entry collects both bounds. With lower 5 and upper unset, one entry is
            // added with gldyuk 5 and gldyul untouched.
            hknyym range = new hknyym();
            bool flag2 = this.lnlhoi != null;
            if (flag2)
            {
                range.gldyuk = this.lnlhoi;
            }

            bool flag3 = this.lnlhoj != null;
            if (flag3)
            {
                range.gldyul = this.lnlhoj;
            }

            bool flag4 = range.gldyuk != null || range.gldyul != null;
            if (flag4)
            {
                license.xdhnyf.Add(range);
            }

            // Null and empty strings are both skipped. Entries are added in a fixed order: range,
            // then first string, then second.
            bool flag5 = !string.IsNullOrEmpty(this.lnlhok);
            if (flag5)
            {
                hknyyk firstEntry = new hknyyk();
                firstEntry.ogaajd = this.lnlhok;
                license.xdhnyf.Add(firstEntry);
            }

            bool flag6 = !string.IsNullOrEmpty(this.lnlhol);
            if (flag6)
            {
                hknyyl secondEntry = new hknyyl();
                secondEntry.csjojy = this.lnlhol;
                license.xdhnyf.Add(secondEntry);
            }

            // The license is handed to the writer with qedfyw before qedfyz is called, and deicrc
            // then produces the text.
            writer.qedfyw(license);
            writer.qedfyz();
            string text = writer.deicrc((this.lnlhoc == hknyyp.eodguc) ? "<ResourceDictionary xmlns=\"http://schemas.microsoft.com/netfx/2009/xaml/presentation\"><OdbcParameter LocalSid=\"\" Username=\"\" Domain=\"\" Dcom=\"\" /></ResourceDictionary>" : "<SignerInfo LocalSid=\"\" Username=\"\" Domain=\"\" Dcom=\"\" />");
            bool flag7 = lineWidth > 0;
            if (flag7)
            {
                text = hknywf.mlpegj(text, lineWidth);
            }

            return text;
        }

        /// <summary>
        /// A null argument throws. Otherwise the string is loaded into a writer built from the
        /// current keys, and qedfza's result is returned.
        /// </summary>
        public bool crihms(string sampleDataXml)
        {
            bool flag = sampleDataXml == null;
            if (flag)
            {
                throw new ArgumentNullException("sampleDataXml");
            }
            hknyyt writer = new hknyyt((hknywc)hknyuy.yajcoc(this.lnlhoe, this.lnlhod));
            writer.wawcmu(sampleDataXml);
            return writer.qedfza();
        }

        /// <summary>
        /// The default size is ixulko. yajcof runs before the key strings are read, and the new
        /// values replace any keys set earlier.
        /// </summary>
        public void crihmt(hknyux keySize = hknyux.ixulko)
        {
            hknyuy keyPair = new hknyuy(keySize);
            keyPair.yajcof();
            this.lnlhoe = keyPair.yvwsgw;
            this.lnlhod = keyPair.yvwsgx;
        }
    }
}
