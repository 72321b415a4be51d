namespace AlleNo.Extensions
{
    /// <summary>
    /// Entry point of the chained license key checks.
    /// </summary>
    /// <typeparam name="TLicenseContext">Refers to the license class of a product</typeparam>
    internal static class gfvgyq<TLicenseContext>
        where TLicenseContext : gfvgww, new()
    {
        /// <summary>
        /// Validates a license key by running it through the chained checks.
        /// </summary>
        public static bool jodawz(string key, string product, System.Reflection.Assembly assembly)
        {
            try
            {
                return gfvgyr<TLicenseContext>.Loop((ulong)gfviii.cnjjhw(3005), key);
            }
            catch (System.Exception ex)
            {
                string str = ex.Message;
                if (str == null)
                {
                    str = "";
                }
                TorteNo.Exceptions.LicensingException.Throw(str.Trim());
                throw new System.Exception(gfviil.cnjjig("", 60352));
            }
        }
    }
}
