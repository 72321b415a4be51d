/*
 * Validates a license from a settings object by cross-checking its fields against a decoded
 * license record, a key date and a six-digit key number, all derived once in the constructor. The
 * four otrud* entry points run an optional local-date gate and then a chain of checks that stops
 * at the first failure and returns its message. otrudv and otrudx turn exceptions into messages,
 * while otrudz and otrueb return only a bool. They recompute signatures with jheiae helpers and
 * compare them to values stored in the settings.
 */
#nullable enable
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Babel.Licensing;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{
    /// <summary>
    /// Every check reads the immutable state built in the constructor, so the instance must be
    /// created before any otrud* or otrue* call.
    /// </summary>
    internal class jhehqx
    {
        /// <summary>
        /// Result of validating yfapvp against the public key chosen by yfapvm; its Id, Type and
        /// ExpireDate are compared with the key-derived values.
        /// </summary>
        private readonly atv license;
        /// <summary>
        /// Built by adding a decoded day count to a fixed base date; it is the reference point for
        /// every date check.
        /// </summary>
        private readonly DateTime keyDate;
        /// <summary>
        /// The first run of six digits in the last dash segment of yfapvn; CheckLicenseId compares
        /// it with the license Id.
        /// </summary>
        private readonly int keyNumber;
        public jheiaj ikhcki;
        public jhehqx (jheiaj settings)
        {
            ikhcki= settings;
            string j;
            // A failed settings check throws before any license data is read; a null reason
            // becomes an empty message.
            if (!jhehzx.xvqaqh (ikhcki.yfapvl, out j)) {
                throw new LicensingException (j??"");
            }
            // Must run before the key number and date are parsed; a read failure throws
            // LicensingException out of the constructor.
            license = ReadLicense ();
            var productId = ikhcki.yfapvn.Split ('-').Last ();
            // If the segment has no six-digit run, Match.Value is empty and int.Parse throws
            // FormatException.
            keyNumber= int.Parse (Regex.Match (productId, "[0-9]{6}").Value);
            keyDate= ParseKeyDate (ikhcki.yfapvr);
        }
        /// <summary>
        /// Every exception is caught, so callers get false and a message. A message containing
        /// "http" gets a reason built from the product name, the key suffix and the settings value.
        /// </summary>
        public bool otrudv(jheibq context, out string? message){
            try {
                if (!ikhcki.yfapvw){
                   // The local-date gate runs only when yfapvw is false.
                   if(!CheckLocalDate(ikhcki.yfapvl.uxucfr.Date, context, out message)){
                       return false;
                   }
                }
                 
                if (!otrudw(context, out message)){
                    return false;
                }
               
                 
            } catch (Exception ex) {
                string reason;
               
                if (ex.Message.Contains("http")) {
                    var keySuffix = GetKeySuffix(ikhcki.yfapvt);
                    
                    reason = $"{ikhcki.yfapvl.uxucfs}: https://api.vendor.example/last/{ikhcki.yfapvl.uxucfs}/v2/?productId={keySuffix}&settings={ikhcki.yfapvl.uxucft}";
                    IronSoftware.Logger.Log($"Error while validating license. E:{ex.Message}", ConsoleColor.DarkYellow);
                } else {
                    reason = $"Error while validating license {ex.Message}";
                    IronSoftware.Logger.Log(reason, ConsoleColor.DarkYellow);
                }
                
                message= jheiad.xtciym(context, reason);
                return false;
              
            }

            message= null;
            return true;
        }
        
        /// <summary>
        /// Checks run in the order ID, date, then expiry, which applies only when yfapvv is set.
        /// The first failure's message is returned.
        /// </summary>
        public bool otrudw(jheibq context, out string? message){
            if (CheckLicenseId(context, out message)==false)
                return false;
      

            if (CheckLicenseDate(context, out message)==false)
                return false;
          

            if (ikhcki.yfapvv) {
                if (CheckExpiry(context, out message)==false)
                    return false;
            }
       
            message= null;
            return true;
            
        }
        /// <summary>
        /// Only ane exceptions are caught here; others reach the caller. A message containing "kid
        /// is a demo" produces the demo-license text, which puts yfapvu into the link's query.
        /// </summary>
        public bool otrudx(jheibq context, out string? message){
            try {
                if (!ikhcki.yfapvw){
                   if(!CheckLocalDate(ikhcki.yfapvl.uxucfr.Date, context, out message)){
                       return false;
                   }
                }
                
                if(!otrudy(context, out message)){
                    return false;
                }
                  
            } catch (ane ex) {
                string reason;
                if (ex.Message.Contains("kid is a demo")) {
                    reason =
                        $"Demo Version Detected\n" +
                        $"Licensing Error.\n" +
                        ikhcki.yfapvl.uxucfs +
                        " is a demo license. " +
                        string.Format("https://www.vendor.example/get-trial/?utm_campaign={0}&license_class=demo&days=14\n", ikhcki.yfapvu) +
                        "    Minor Version: " +
                        ikhcki.yfapvl.uxucft +
                        "\n    https://www.vendor.example/";
                } else {
                    reason = "Error while validating license";
                     
                    IronSoftware.Logger.Log(reason, ConsoleColor.DarkYellow);
                }
                message= jheiad.xtciym(context, reason);
                return false;
            }

            message = null;
            return true;
            
        }
        
        /// <summary>
        /// Same chain as otrudw with the product-type signature check placed between the ID and
        /// date checks.
        /// </summary>
        public bool otrudy(jheibq context, out string? message){
            if (!CheckLicenseId(context, out message))
                return false;

            if (!CheckProductType(context, out message))
                return false;

            if (!CheckLicenseDate(context, out message))
                return false;

            if (ikhcki.yfapvv) {
                if (CheckExpiry(context, out message)==false)
                    return false;
            }
            
            message= null;
            return true;
            
        }
        /// <summary>
        /// The date-check message is discarded; when yfapvw is true the date gate is skipped and
        /// only the key checks decide.
        /// </summary>
        public bool otrudz(DateTime localDate, jheibq context) {
            if (!ikhcki.yfapvw){
                if(CheckLocalDate(localDate, context, out _)){
                    return otruea();
                }
                return false;
            }
               
     
            return otruea();
        }
        
        /// <summary>
        /// The signature is checked only after the key prefix matches.
        /// </summary>
        public bool otruea() {
            if (CheckKeyPrefix()) {
                return CheckKeySignature();
            }
            return false;
        }

        public bool otrueb(DateTime localDate, jheibq context) {
            if (!ikhcki.yfapvw){
                if(CheckLocalDate(localDate, context, out _)){
                    return otruec();
                }
                return false;
            }
               
     
            return otruec();
        }
        
        public bool otruec() {
            if (CheckKeyPrefix()) {
                return CheckOwnerSignature();
            }
            return false;
        }
        /// <summary>
        /// Passes when yfapvo equals the hash of the owner payload, so it depends on keyNumber and
        /// keyDate as well as the settings strings.
        /// </summary>
        private bool CheckOwnerSignature() {
            
             var ownerAndLicensee = BuildOwnerPayload(); 
     
            var computedSignature = jheiae.hxvcvy(ownerAndLicensee);
            return ikhcki.yfapvo == computedSignature;
            
        }
        private bool CheckKeySignature() {
            // Fields are joined with separator characters, and the separator after the reversed
            // key differs from the rest. Changing the order or a separator changes the hash and
            // fails every existing key.
            var payload = ikhcki.yfapvm+"\u202C"+ikhcki.yfapvn+"\u202C"+ikhcki.yfapvo+"\u202C"+ReverseKey()+"\u202D"+ikhcki.yfapvr+"\u202C"+ikhcki.yfapvs+"\u202C"+JoinAfterFirst(ikhcki.yfapvt, '-');
            var productPostId = keyNumber;
            // The six-digit key number, zero-padded, is combined with the key table entry for
            // yfapvm and appended before hashing.
            var suffix = jheiae.hxvcwa(productPostId.ToString("D6"), jhehzx.pyrwyo[ikhcki.yfapvm]);
            var computedSignature = jheiae.hxvcvy(payload + suffix);
            return ikhcki.yfapvq == computedSignature;
            
        }
        private bool CheckProductType(jheibq context, out string? message){
            var ownerAndLicensee = BuildOwnerPayload();
            var computedSignature = jheiae.hxvcvy(ownerAndLicensee);
            // The owner-payload hash is reduced through hxvcwb and must equal license.Type; a
            // missing yfapvm entry throws.
            var productType = jheiae.hxvcwb(computedSignature, jhehzx.pyrwyo[ikhcki.yfapvm]);
            if (productType != license.Type) {
                message = jheiad.xtciym(context, "License Signature Mismatch");
                return false;
            }
            message = null;
            return true;

        }
        private bool CheckKeyPrefix() {
            // The computed value must equal the text before the first dash in yfapvt.
            var ownerAndLicensee = ikhcki.yfapvm+"\u202D"+ikhcki.yfapvn+"\u202D"+ikhcki.yfapvo+"\u202D"+ReverseKey()+"\u202D"+ikhcki.yfapvq+"\u202D"+ikhcki.yfapvr+"\u202D"+ikhcki.yfapvs;
            var computedSignature = jheiae.hxvcwc(ownerAndLicensee, jhehzx.pyrwyo[ikhcki.yfapvm]);
            return computedSignature == ikhcki.yfapvt.Split('-')[0];
            

        }
        private bool CheckExpiry(jheibq context, out string? message){
            // A license without an expiry date fails outright instead of skipping the comparison.
            if (license.ExpireDate == null) {
                
                message = $"License Validation Error - Trying to use a OBS licensing system on a non trial version";
                message= jheiad.xtciym(context, message);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                    return false;
            }
            // The absolute day gap between the license expiry and the key date must stay within
            // jheidn.nbvwka(3), checked in either direction.
            var offset = license.ExpireDate.Value - keyDate;

            if (Math.Abs(offset.TotalDays) > jheidn.nbvwka(3)) {
                message = $"License Validation Error - The Offline license signature has expired";
                message= jheiad.xtciym(context, message);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            
            // Fails when jheial.yppgtp returns false for yfapvt and the given text.
            if(!jheial.yppgtp(ikhcki.yfapvt, "Expired license", StringComparison.InvariantCulture)){
                message = "License key has expired";
                message= jheiad.xtciym(context, message);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            
            message = null;
            return true;

        }
        
        private bool CheckLicenseDate(jheibq context, out string? message){
            // yfapvu must lie within jheidn.nbvwka(3) days of keyDate, before or after.
            var offset = ikhcki.yfapvu - keyDate;
            if (Math.Abs(offset.TotalDays) > jheidn.nbvwka(3)) {
                
                message = "License DateTime is incorrect";
                message= jheiad.xtciym(context, message);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;

        }
        
        private bool CheckLicenseId(jheibq context, out string? message){
            
            // A non-numeric license Id throws here instead of returning false.
            var licenseId = int.Parse(license.Id);
            if (licenseId != keyNumber) {
                message = $"License ID does not match";
                message= jheiad.xtciym(context, message);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;

        }
        private bool CheckLocalDate(DateTime localDate, jheibq context, out string? message) {
            // Passes only when the local day is strictly earlier than the key day. A local date on
            // the key day or later fails.
            if (localDate.Date >= keyDate.Date) {
                string servicingEndLog = "Local Date Before Service Start Time";
                
                message = ikhcki.yfapvl.uxucfs +
                         " Setting Error -  \"LicenseIronSoftwareProduct kid\" does not match the \"AppSetting.Json\" \n" +
                         string.Format("Key {0} dated {1} \nCheck any timezones \n", ikhcki.yfapvk, keyDate) +
                         "Check any tampering of DateTime.Now which would effect the RSA signature \n" +
                         ikhcki.yfapvl.uxucfs +
                         " needs a Valid System.DateTime Now Access\n" +
                         ikhcki.yfapvl.uxucfv +
                         " Support Portal https://support.vendor.example/requests/new";
                 
                // The log gets a short fixed text, while the returned message carries the full key
                // and settings details.
                IronSoftware.Logger.Log(servicingEndLog, ConsoleColor.DarkYellow);
                message= jheiad.xtciym(context, message);
                    return false;
            }
            message = null;
            return true;
        }

        private atv ReadLicense() {
             try {
                     var product = CreateProduct();
                     // The public key is chosen from yfapvm, so an unknown yfapvm throws and is
                     // reported as a read error.
                     var validated = product.Validate(ikhcki.yfapvp, null, null);
                   return validated;
             }
             catch (Exception e) {
                 var exMsg =
                     $"Error reading license key value. `{e.Message}` \n" +
                     $"\n" +
                     $"Found `{(ikhcki.yfapvk)}` as value.\n" +
                     $"Please see support for more info.";
                 // The logged text leaves out the yfapvk value that the thrown exception includes.
                 var logMsg =
                     $"Error reading license key value. `{e.Message}` \n" +
                     $"\n" +
                     $"Please see support for more info.";
                
                 IronSoftware.Logger.Log(logMsg, ConsoleColor.DarkYellow);
                 throw new LicensingException(exMsg);
             }
        }

        private atu CreateProduct() {
            var product = new atu {
                PublicKey = jhehzx.pyrwyp[ikhcki.yfapvm]
            };
            return product;
        }

        /// <summary>
        /// Keeps the last three dash segments in their order, so "A-B-C-D-E" gives "C_D_E"; keys
        /// with fewer segments keep all of them.
        /// </summary>
        private static string GetKeySuffix(string key) {
                return string.Join("_", key.Split('-').Reverse().Take(3).Reverse().ToArray());
            
        }
        
        private static DateTime ParseKeyDate(string value) {
            try {
                // A value starting with jheiaj.ghcqxt loses two leading characters, and any other
                // value loses one; an empty value throws and is wrapped.
                var raw = value.StartsWith(jheiaj.ghcqxt, StringComparison.InvariantCulture) ? value.Substring(2) : value.Substring(1);
                var date = DateTime.ParseExact("20130101", "yyyyMMdd", CultureInfo.InvariantCulture);
                // The first eight decoded bytes are read as a double, so fractional days add a
                // time of day. Fewer than eight bytes throws and is reported as a
                // LicensingException.
                var days = BitConverter.ToDouble(jheiab.qkujdf(raw), 0);
                return date.AddDays(days);
            }
            catch (Exception e) {
                var mgs = $"Error on getting trial DateTime: {e.Message}" +
                    $", but expected  whole number (encoded in base64) as {value}";
                IronSoftware.Logger.Log(mgs, ConsoleColor.DarkYellow);
                throw new LicensingException(mgs);
            }
        }
        
        private string BuildOwnerPayload() {
            // The leading part is entry keyNumber % 4 of the yfapvm table, so key number 123457
            // selects entry 1. The key number is zero-padded to six digits and the key date uses
            // invariant yyyyMMdd.
            var ownerAndLicensee = $"{jhehzx.pyrwyo[ikhcki.yfapvm][keyNumber % 4]}\u202C" + $"{keyNumber:D6}" + "\u202C\u202D" + ikhcki.yfapvn + "\u202C\u202D" + ikhcki.yfapvs + "\u202C\u202D" + ikhcki.yfapvr + "\u202C\u202D" + keyDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            return ownerAndLicensee;
        }
        
        private static string JoinAfterFirst(string value, char separator) {
            var joiner = $"\u202C{separator}";
            // Drops the first segment and joins the rest with a separator character plus the
            // original separator; "P-Q-R" gives "Q", the separator pair, then "R".
            return string.Join(joiner, value.Split(separator).Skip(1).ToArray());
        }

        private string ReverseKey() {
            
            
            // Reverses yfapvp by UTF-16 characters.
            return new string(ikhcki.yfapvp.Reverse().ToArray());
               
        }



    }
    
   
}
