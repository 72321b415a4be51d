/*
 * Declares an empty, sealed, internal marker attribute that has no members or behavior.
 */
namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
}
