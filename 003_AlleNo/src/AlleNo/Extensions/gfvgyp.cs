namespace AlleNo.Extensions
{
    /// <summary>
    /// Final stage of the license validation for this product.
    /// </summary>
    /// <typeparam name="TLicenseContext">Refers to the license class of a product</typeparam>
    internal static class gfvgyp<TLicenseContext>
        where TLicenseContext : gfvgww, new()
    {
        internal static bool _also_pointless;

        /// <summary>
        /// Entry point to the license validation for this product.
        /// </summary>
        /// <param name="Key">The license key string</param>
        /// <param name="Product">The name of the product</param>
        /// <param name="AssemblyBeingLicensed">The product assembly</param>
        /// <param name="Message">An error message associated with any key validation failure</param>
        internal static bool Exit(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            pointless_number = (ulong)((long)pointless_number + System.DateTime.Now.Millisecond);

            string[] parts = new string[gfviii.cnjjhw(3)];
            parts[gfviii.cnjjhw(1)] = pointless_number.ToString();
            parts[gfviii.cnjjhw(0)] = gfviil.cnjjig("", 59910);
            parts[gfviii.cnjjhw(4)] = Key;
            parts[gfviii.cnjjhw(5)] = Product;
            parts[gfviii.cnjjhw(6)] = gfviil.cnjjig("", 59682);
            string licenseLongString = string.Concat(parts);

            if (!_also_pointless)
            {
                _also_pointless = licenseLongString == pointless_number.ToString(gfviil.cnjjig("", 60072));
            }
            if (!_also_pointless)
            {
                return gfvhci<TLicenseContext>.ValidateA(Key, Product, AssemblyBeingLicensed, out Message);
            }
            Message = Product + gfviil.cnjjig("", 62207);
            return gfviii.cnjjhw(0) != 0;
        }
    }
}
