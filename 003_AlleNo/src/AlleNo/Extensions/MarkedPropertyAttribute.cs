/*
 * Marker attribute for properties only; it carries no data, so only its presence matters.
 */
namespace AlleNo.Extensions
{
    [System.AttributeUsage(System.AttributeTargets.Property)]
    internal class MarkedPropertyAttribute : System.Attribute
    {
    }
}
