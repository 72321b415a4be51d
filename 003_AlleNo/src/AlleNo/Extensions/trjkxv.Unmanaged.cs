/*
 * Holds one internal static boolean flag that is shared across the whole assembly.
 */
namespace AlleNo.Extensions;

internal static class ValidationStep9
{
    /// <summary>
    /// Static bool defaults to false and stays false until assembly code assigns it.
    /// </summary>
    internal static bool
      verified;
}
