/*
 * Declares an empty internal static class, so it has no members, state or behavior.
 */
namespace AlleNo.Extensions;

internal static class ValidationStep1
{
}
