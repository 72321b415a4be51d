/*
 * Passes a seed from aetypt.alufbp(476) to aetygc.ceiorn and returns its result.
 */
using System.Data.Common;
using IronSoftware.Drawing;
using System;
using IronSoftware.Exceptions;

namespace  AlleNo.Extensions  {
    internal static  class  LicenseValidator  {
        public static  bool Validate (string licenseKey, aetynu product) {
            try {ulong seed =(  ulong) aetypt.alufbp( 476);
                 // Any exception is rethrown as a LicensingException for the product with its
                 // trimmed message; a null message becomes empty so Trim cannot throw.
                 return  aetygc.ceiorn(  seed,licenseKey ,product);} catch (Exception ex) {
                      {aetynu owner=product ;string
            message=ex .Message;if (((message==null) ?0 :1) == 0) {message ="";}throw new IronSoftware.Exceptions.LicensingException (owner ,message .Trim ());}}
        }
    }
}
