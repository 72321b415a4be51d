/*
 * Declares an empty internal marker attribute that carries no data or logic of its own.
 */
namespace System.Runtime.CompilerServices
{
    internal sealed class IsReadOnlyAttribute : Attribute
    {
    }
}
