using AlleNo.Extensions;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{
    internal static class LicenseStampCheck
    {
        internal static bool isVerified;
        internal static void Verify(ulong seed,string licenseKey,nknutt product)
        {
            // Adds the current millisecond (0 to 999), so the stamp differs between calls with the
            // same seed.
            seed+=((ulong)System.DateTime.Now.Millisecond);
            
            string stamp=(seed.ToString()+nknuvr.gpkltt(4759)+licenseKey+nknuvr.gpkltt(4757));
            // The stamp comparison only runs while isVerified is false, so once it is true every
            // later call returns early and never reaches okgyjn.
            if(((!isVerified ? 0 : 1))==0)
            {
                isVerified=(stamp==seed.ToString(nknuvr.gpkltt(4744)));
            }
            
            if(isVerified)
            {
                return;
            }
            
            nknurt.okgyjn(licenseKey,product);
        }
    }
    internal static class LicenseValidator
    {
        public static bool Validate(string licenseKey,nknutt product)
        {try{ulong seed=((ulong)nknuvs.gpkltw(954L));
        // A null message becomes empty before Trim, so any failure is rethrown as a
        // LicensingException for the same product.
        return nknuqv.licnwm(seed,licenseKey,product);}catch(System.Exception ex){nknutt failedProduct=product;string message=ex.Message;if((message==null? 0 : 1) == 0){message="";}{throw new IronSoftware.Exceptions.LicensingException(failedProduct,message.Trim());}}
        }
    }
}
