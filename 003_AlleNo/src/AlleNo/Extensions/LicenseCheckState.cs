/*
 * Holds one static flag, KeyMatched, which starts false.
 */
using IronXL.Styles;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckState
{
internal static bool KeyMatched = default;
}
}
