/*
 * Adds the current millisecond to seed and builds a token from seed and the key. It then calls
 * vnhuzn.vqsapb unless the static flag is set.
 */
namespace AlleNo.Extensions {
  internal static class LicenseKeyVerifier {
    /// <summary>
    /// This field is static, so once it is set to true it stays true for the process; nothing here
    /// resets it.
    /// </summary>
    internal static bool verificationSkipped = false;
    internal static void Verify(ulong seed, string licenseKey, vnhvbw product) {
      seed += (ulong)System.DateTime.Now.Millisecond;
    var
    token = seed.ToString() + vnhvdu.yspvfh(6370) + licenseKey + vnhvdu.yspvfh(6368);
    if (verificationSkipped == false)
       
       verificationSkipped = token == seed.ToString(vnhvdu.yspvfh(6391));

    var
    outcome = 0;
    if (verificationSkipped == true)
       outcome = 0; else 
       outcome = 1;
    if (outcome == 0)
       return;
    vnhuzn.vqsapb(licenseKey, product);

    }
  }

}
