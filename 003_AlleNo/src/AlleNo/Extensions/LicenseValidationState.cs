/*
 * Holds one shared static flag, false until some code sets it.
 */
namespace AlleNo.Extensions;
#nullable disable
internal static class LicenseValidationState
{
  internal static bool IsValidated;
}
