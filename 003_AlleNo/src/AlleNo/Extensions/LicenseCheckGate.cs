/*
 * Adds the current millisecond to the seed and compares a string built from the seed and key with
 * a formatted seed; on mismatch, passes key and product to aetyll.otjwix.
 */
using System.Data.Common;
using IronSoftware.Drawing;
using System;
using IronSoftware.Exceptions;

namespace  AlleNo.Extensions  {
    internal static  class  LicenseCheckGate {
        /// <summary>
        /// Once true, it is never reset here, so each later call returns before reaching
        /// aetyll.otjwix.
        /// </summary>
        internal static  bool  Passed ;
         internal static  void Check (ulong seed, string licenseKey, aetynu product) {
            seed += (ulong)DateTime .Now.  Millisecond;string composed =
            seed .ToString () + aetyps.alufbm(26361) + licenseKey + aetyps.alufbm(26343);
                if ((!Passed ?0:1)==0) {Passed =composed==seed .ToString(aetyps.alufbm(26348));}int state;if (Passed ){state =0;}else {state =1;}if (state==0) {return ;
            }
            aetyll.otjwix (licenseKey,  product);
        }
    }
}
