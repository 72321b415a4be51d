/*
 * Declares a sealed subclass of gfvgtu whose constructor passes the base constructor the result of
 * gfviii.cnjjhw(213).
 */
namespace AlleNo.Extensions
{
    internal sealed class ExtensionsEntry : gfvgtu
    {
        public ExtensionsEntry()
            : base(gfviii.cnjjhw(213))
        {
        }
    }
}
