/*
 * Splits a license line at the first separator into a product key and a remainder, and hands the
 * remainder to LicenseDetails.Parse. The product key setter and the LicenseInfo setter both clear
 * cachedText.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class LicenseKey
    {
        public string ProductKey
        {
            set
            {
                this.productKey = value;
                this.cachedText = null;
            }
        }

        public LicenseDetails LicenseInfo
        {
            get
            {
                return this.licenseInfo;
            }
            set
            {
                this.licenseInfo = value;
                this.cachedText = null;
            }
        }

        public static LicenseKey Parse(string A_0)
        {
            if (A_0 == null)
            {
                throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(96775), qqytdz.bvtfwh(1856)));
            }
            if (string.IsNullOrEmpty(A_0))
            {
                throw new ArgumentException(qqyoen.nqiuyv(qqytdy.bvtfwe(96839), qqytdz.bvtfwh(1922)));
            }
            LicenseKey licenseKey = new LicenseKey();
            // Only the first separator is located. Everything after it, including further
            // separators, goes to LicenseDetails.Parse, which can throw its own exceptions.
            int num = A_0.IndexOf((char)qqytdz.bvtfwh(1785));
            if (num == -1)
            {
                throw new ArgumentException(qqyoen.nqiuyv(qqytdy.bvtfwe(96966), qqytdz.bvtfwh(1923)));
            }
            // The substring length passed here is the separator's index. The result is trimmed
            // before it is stored.
            licenseKey.ProductKey = A_0.Substring(qqytdz.bvtfwh(1), num).Trim();
            licenseKey.LicenseInfo = LicenseDetails.Parse(A_0.Substring(num + qqytdz.bvtfwh(0)));
            return licenseKey;
        }

        internal LicenseKey()
        {
        }

        private string productKey;

        private LicenseDetails licenseInfo;

        private string cachedText;
    }
}
