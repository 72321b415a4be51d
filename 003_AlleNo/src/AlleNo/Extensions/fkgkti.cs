using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Entry point for the license check. It seeds the chain of step classes and turns any
    /// exception from the chain into a licensing error for the given product.
    /// </summary>
    internal static class fkgkti
    {
        public static bool dfhpxx(string key, fkgkrl product, out string message)
        {
            // The message must be empty before the chain starts. Each step may overwrite it
            // through the ref parameter, and the catch block reads whatever value it holds at that
            // point.
            message = "";
            try
            {
                // The seed comes from the same constant table the steps use, so changing that
                // table changes the path through the chain.
                ulong seed = (ulong) fkgozg.fmodpn(3724);
                return fkgktj.Loop(seed, key, product, ref message);
            }
            catch (System.Exception ex)
            {
                // The exception's message is appended to whatever text the chain had written
                // before it threw. Trim keeps an empty message from leaving stray whitespace
                // around the joined text.
                throw new LicensingException(product, (message + fkgozf.fmodpk(519451) + ex.Message).Trim());
            }
        }
    }
}
