/*
 * Validates a license key through imdkch.freubv, rethrowing any failure as a LicensingException,
 * and separately passes a key and product to imdkdf.msnnrl unless a static flag has been set.
 */
using System;
using System.Runtime.CompilerServices;
using IronXL.Metadata;

namespace AlleNo.Extensions
{
        internal static class LicenseForwarder
        {
            /// <summary>
            /// Once true it stays true for the process, because Forward only recomputes it while it
            /// is still false.
            /// </summary>
            internal static bool forwardingStopped;
              internal static void Forward(ulong seed, string licenseKey, imdkez product)
             {
                   // Adds the current millisecond (0 to 999), so the same seed can yield different
                   // markers across calls.
                   seed += (ulong)DateTime.Now.Millisecond;
var marker = seed.ToString()
                   + /*str*/imdkgv.cmwfsd(11143) + licenseKey + /*str*/imdkgv.cmwfsd(11141);
                   if (!forwardingStopped)
                   forwardingStopped = marker == seed.ToString(/*str*/imdkgv.cmwfsd(11148));
                   if (forwardingStopped)
                   return;
imdkdf.msnnrl(licenseKey, product);
              }
        }
}


namespace AlleNo.Extensions
{
        internal static class LicenseValidator
        {
              public static bool Validate(string licenseKey, imdkez product)
             {
                   try
                   {
    ulong seed = (ulong)imdkgw.cmwfsg(952);
return imdkch.freubv(seed, licenseKey, product);
                   }
                   catch (global::System.Exception ex)
                   {
    imdkez failedProduct = product;
string message = ex.Message;
// A null message becomes empty so that Trim cannot throw inside the catch block.
if (message == null) message = "";
throw new IronSoftware.Exceptions.LicensingException(failedProduct, message.Trim());
                   }
              }
        }
}
