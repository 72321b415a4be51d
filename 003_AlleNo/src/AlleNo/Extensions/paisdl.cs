/*
 * Defines two class-level attributes that StoredLicense reads from its TLicense type. One supplies
 * the product name used in license file names and messages; the other chooses encoded or plain
 * file storage.
 */
namespace AlleNo.Extensions
{
    [System.AttributeUsage(System.AttributeTargets.Class)]
    internal class LicenseProductAttribute : System.Attribute
    {
        private readonly string productName;

        public LicenseProductAttribute(string productName)
        {
            this.productName = productName;
        }

        public string ProductName
        {
            get { return productName; }
        }
    }
    /// <summary>
    /// Without this attribute, IsEncoded reports false.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    internal sealed class EncodedLicenseAttribute : System.Attribute
    {
        private readonly bool isEncoded;

        public EncodedLicenseAttribute(bool isEncoded)
        {
            this.isEncoded = isEncoded;
        }

        public bool IsEncoded
        {
            get { return isEncoded; }
        }
    }
}
