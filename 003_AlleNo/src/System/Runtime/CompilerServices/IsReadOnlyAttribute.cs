/*
 * Empty marker attribute type with no members.
 */
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices;

internal sealed class IsReadOnlyAttribute : global::System.Attribute
{
}
