/*
 * Empty internal sealed attribute class with no members or usage restrictions.
 */
namespace Microsoft.CodeAnalysis
{
	internal sealed class EmbeddedAttribute : global::System.Attribute
	{
	}
}
