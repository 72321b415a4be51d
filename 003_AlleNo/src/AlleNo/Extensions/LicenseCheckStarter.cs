/*
 * Starts a license check by passing a seed, the key and the product to udrluk.cnbvoh.
 */
namespace AlleNo.Extensions;
#nullable disable
internal static class LicenseCheckStarter
{
  public static void Start(string licenseKey, udrmcw product)
  {
    ulong seed = (ulong) udrmes.kmpgxu(268);
    udrluk.cnbvoh(seed, licenseKey, product);
  }
}
