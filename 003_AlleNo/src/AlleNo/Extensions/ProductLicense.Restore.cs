namespace AlleNo.Extensions
{
    internal abstract partial class ProductLicense<T>
    {
        /// <summary>
        /// Returns the checksum for the license
        /// </summary>
        public abstract string GetChecksum();
    }
}
